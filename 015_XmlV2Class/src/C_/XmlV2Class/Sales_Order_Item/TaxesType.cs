/*
 * Wraps an XML node for a simple schema type that carries an eight-value enumeration. Each read of
 * StaticInfo builds a new SimpleType from this type's entry in the shared
 * Sales_Order_Item_TypeInfo binder.
 */
using System.Xml;
using Altova.Xml;

namespace XmlV2Class.Sales_Order_Item
{	
	public class TaxesType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Sales_Order_Item_TypeInfo.binder.Types[Sales_Order_Item_TypeInfo._altova_ti_altova_TaxesType]);
			}
		}
	
		public TaxesType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
		
		/// <summary>
		/// Members run from 0 to 7 in declaration order, and Invalid at -1 lies outside that range.
		/// </summary>
		public enum EnumValues {
			e1 = 0,
			e2 = 1,
			e3 = 2,
			e4 = 3,
			e5 = 4,
			e6 = 5,
			e7 = 6,
			e8 = 7,
			Invalid = -1,
		};
	}
}
