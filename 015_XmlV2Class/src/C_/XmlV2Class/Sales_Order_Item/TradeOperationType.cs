/*
 * Wraps an XML node for a simple schema type with two enumerated values. Each StaticInfo read
 * wraps this type's binder entry in a new SimpleType.
 */
using System.Xml;
using Altova.Xml;

namespace XmlV2Class.Sales_Order_Item
{	
	public class TradeOperationType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Sales_Order_Item_TypeInfo.binder.Types[Sales_Order_Item_TypeInfo._altova_ti_altova_TradeOperationType]);
			}
		}
	
		public TradeOperationType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
		
		/// <summary>
		/// Real values are 0 and 1, and Invalid at -1 marks anything else.
		/// </summary>
		public enum EnumValues {
			eImp = 0,
			eExp = 1,
			Invalid = -1,
		};
	}
}
