/*
 * Wraps an XML node for a simple schema type and produces a fresh SimpleType descriptor from the
 * shared binder whenever StaticInfo is read.
 */
using System.Xml;
using System.Xml.XPath;

namespace XmlV2Class.Sales_Invoice_Material_Item
{
	public class SerialNumberType2 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo		{
			get			{
				return new Altova.Xml.Meta.SimpleType(Sales_Invoice_Material_Item_TypeInfo.binder.Types[Sales_Invoice_Material_Item_TypeInfo._altova_ti_altova_SerialNumberType2]);
			}
		}
		public SerialNumberType2(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
}
}
