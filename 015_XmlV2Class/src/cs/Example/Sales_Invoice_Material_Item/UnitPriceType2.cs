/*
 * Wraps an XML node as a simple type without value accessors; StaticInfo builds a new SimpleType
 * descriptor from the binder's type table entry on every access.
 */
using Altova.Types;

namespace XmlV2Class.Sales_Invoice_Material_Item
{
	public class UnitPriceType2 : Altova.Xml.TypeBase {
		private void instantiateMembers()
		{
		}

		public UnitPriceType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Sales_Invoice_Material_Item_TypeInfo.binder.Types[Sales_Invoice_Material_Item_TypeInfo._altova_ti_altova_UnitPriceType2]); }
		}
		
	}
}
