/*
 * Wraps an XML node for the TaxesType simple type, whose EnumValues holds eight members, e1
 * through e8, plus Invalid = -1.
 */
using System.Xml;
using System.Xml.Schema;
using Altova.Types;
using Altova;
using Altova.Xml;

namespace XmlV2Class.BillOfMaterialsActual
{
	public class TaxesType : Altova.Xml.TypeBase
	{
		public enum EnumValues // enumeration values
		{
			/// <summary>
			/// Numbering starts at 0, so e1 is 0 and e8 is 7, one less than the digit in each name.
			/// </summary>
			e1, // "1"
			e2, // "2"
			e3, // "3"
			e4, // "4"
			e5, // "5"
			e6, // "6"
			e7, // "7"
			e8, // "8"
			Invalid = -1
		}
	
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new	Altova.Xml.Meta.SimpleType(BillOfMaterialsActual_TypeInfo.binder.Types[BillOfMaterialsActual_TypeInfo._altova_ti_altova_TaxesType]);
			}
		}
	
		public TaxesType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
	
		private void instantiateMembers()
		{
		}
	}
}
