/*
 * Wraps an XML node for a simple schema type and publishes its descriptor, built anew from the
 * shared binder's type table on each read of StaticInfo.
 */
using System.Xml;
using System.Xml.XPath;

namespace XmlV2Class.Sales_Invoice_Material_Item
{
	public class CompanyPartNumberType4 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo		{
			get			{
				return new Altova.Xml.Meta.SimpleType(Sales_Invoice_Material_Item_TypeInfo.binder.Types[Sales_Invoice_Material_Item_TypeInfo._altova_ti_altova_CompanyPartNumberType4]);
			}
		}
		public CompanyPartNumberType4(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
}
}
