/*
 * Wraps an XmlNode as a simple type with eight enumerated values. Each read of StaticInfo builds a
 * new SimpleType from the binder entry at this type's index. The constructor sets up no members.
 */
using System.Xml;

namespace XmlV2Class.MaterialStructureActual
{
	public class TypeEntity : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_TypeEntity]);
			}
		}

		public TypeEntity(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		/// <summary>
		/// The values run from 0 to 7, and Invalid is -1, outside the listed values.
		/// </summary>
		public enum EnumValues
		{
			  eCUSTOMS_BROKER = 0
			, eWAREHOUSE = 1
			, eSUPPLIER = 2
			, eCUSTOMER = 3
			, eCOMPANY = 4
			, eINSURANCE = 5
			, eCARRIER = 6
			, eSUPPLIER_CARRIER = 7
			, Invalid = -1
		}
	}
}
