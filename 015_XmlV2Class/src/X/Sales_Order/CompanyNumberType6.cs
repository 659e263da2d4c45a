/*
 * Wraps an XML node as the simple type CompanyNumberType6; StaticInfo builds a fresh SimpleType
 * descriptor from the binder's type table on every call, and construction adds nothing beyond the
 * base.
 */
using Altova.Xml;

namespace XmlV2Class.Sales_Order
{
	/// <summary>
	/// Represents type "CompanyNumberType6", derived from xs:string.
	/// </summary>
	public class CompanyNumberType6 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_CompanyNumberType6]);
			}
		}

		public CompanyNumberType6(System.Xml.XmlNode init) : base(init) 
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}	
	}
}
