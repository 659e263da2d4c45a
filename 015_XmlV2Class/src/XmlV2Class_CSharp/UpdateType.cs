/*
 * Wraps an XmlNode as a four-value simple type. StaticInfo makes a new SimpleType from the
 * binder's entry for this type each time it is read. The constructor binds no members.
 */
using System.Xml;

namespace XmlV2Class.MaterialStructureActual
{
	public class UpdateType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_UpdateType]);
			}
		}

		public UpdateType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		/// <summary>
		/// The values run from 0 to 3, and Invalid is -1.
		/// </summary>
		public enum EnumValues
		{
			  eEXCEPTION = 0
			, eTRANSACTION = 1
			, eCOWORKERS = 2
			, eBUSINESS_NETWORK = 3
			, Invalid = -1
		}
	}
}
