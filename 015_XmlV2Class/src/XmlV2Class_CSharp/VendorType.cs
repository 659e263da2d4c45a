/*
 * Wraps an XmlNode as a two-value simple type. StaticInfo looks up this type in the binder and
 * returns a new SimpleType on each read. The constructor binds no members.
 */
using System.Xml;

namespace XmlV2Class.MaterialStructureActual
{
	public class VendorType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_VendorType]);
			}
		}

		public VendorType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		/// <summary>
		/// Only 0 and 1 are real values; Invalid is -1.
		/// </summary>
		public enum EnumValues
		{
			  eNational = 0
			, eInternational = 1
			, Invalid = -1
		}
	}
}
