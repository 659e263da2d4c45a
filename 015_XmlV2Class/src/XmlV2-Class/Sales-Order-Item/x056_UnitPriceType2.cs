/*
 * Holds just the node passed in; the only added member, StaticInfo, wraps this type's binder entry
 * as a SimpleType.
 */
using System.Xml;
using Altova.Xml;

namespace XmlV2Class.Sales_Order_Item
{
	public class UnitPriceType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType( Sales_Order_Item_TypeInfo.binder.Types[ Sales_Order_Item_TypeInfo._altova_ti_altova_UnitPriceType2 ] );
			}
		}

		public UnitPriceType2(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
			
		}
		
		
	}
}
