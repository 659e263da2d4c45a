/*
 * Wraps an XML node as the simple type LedgerAccountNumberType2; StaticInfo builds a fresh
 * SimpleType descriptor from the binder's type table on every call, and construction adds nothing
 * beyond the base constructor.
 */
using Altova.Xml;

namespace XmlV2Class.Sales_Order
{
	/// <summary>
	/// Represents type "LedgerAccountNumberType2", derived from xs:string.
	/// </summary>
	public class LedgerAccountNumberType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_LedgerAccountNumberType2]);
			}
		}

		public LedgerAccountNumberType2(System.Xml.XmlNode init) : base(init) 
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}	
	}
}
