using Altova.Xml;
using System.Xml;

namespace XmlV2Class.Sales_Invoice_Service_Item
{
	public  class LogTextType2 : TypeBase
	{
		/// <summary>
		/// Provides access to static meta information that describes the XML type content defined by the schema.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Sales_Invoice_Service_Item_TypeInfo.binder.Types[Sales_Invoice_Service_Item_TypeInfo._altova_ti_altova_LogTextType2]);
			}
		}
		public LogTextType2(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
	}
}
