/*
 * Wraps an XML node holding a company kind; StaticInfo builds a new schema type wrapper from the
 * shared binder on each read.
 */
using Altova.Xml;

namespace XmlV2Class.WMS_Reception_Item
{
	public class CompanyKind : TypeBase
	{
		new public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get {
				return new Altova.Xml.Meta.SimpleType(WMS_Reception_Item_TypeInfo.binder.Types[WMS_Reception_Item_TypeInfo._altova_ti_altova_CompanyKind]);
			}
		}
		public enum EnumValues
		{
			ePRODUCER,  // PRODUCER
			eSERVICES,  // SERVICES
			eTRADER,  // TRADER
			eTRADER___PRODUCER,  // TRADER / PRODUCER

			/// <summary>
			/// Invalid is -1, which lies outside the zero-based range the four listed values take.
			/// </summary>
			Invalid = -1
		}

		public CompanyKind(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
	}
}
