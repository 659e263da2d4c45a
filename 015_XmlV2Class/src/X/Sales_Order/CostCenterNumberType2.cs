/*
 * Wraps an XML node as the simple type CostCenterNumberType2; StaticInfo builds a fresh SimpleType
 * descriptor from the binder's type table on every call, and construction adds nothing beyond the
 * base constructor.
 */
using Altova.Xml;

namespace XmlV2Class.Sales_Order
{
	/// <summary>
	/// Represents type "CostCenterNumberType2", derived from xs:string.
	/// </summary>
	public class CostCenterNumberType2 : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_CostCenterNumberType2]);
			}
		}

		public CostCenterNumberType2(System.Xml.XmlNode init) : base(init) 
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}	
	}
}
