/*
 * Wraps an XML node as a simple type with no value accessor; StaticInfo yields a new SimpleType
 * from the shared binder table on each read.
 */
namespace XmlV2Class.Sales_Invoice_Material_Item
{
	using System.Xml;
	using Altova.Xml;
	
	public class AreaType2 : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Sales_Invoice_Material_Item_TypeInfo.binder.Types[Sales_Invoice_Material_Item_TypeInfo._altova_ti_altova_AreaType2]);
			}
		}
	
		public AreaType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
	}
}
