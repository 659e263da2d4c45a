/*
 * Wraps an XML node holding one of six string route codes and exposes this type's schema entry
 * through StaticInfo.
 */
using System.Xml;

namespace XmlV2Class.Purchase_Invoice
{
	/* simple type altova:RouteType/base type: xs:string */
	public class RouteType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get { return new Altova.Xml.Meta.SimpleType(
				Purchase_Invoice_TypeInfo.binder.Types[Purchase_Invoice_TypeInfo._altova_ti_altova_RouteType]); }
		}

		public RouteType(XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
		
		/// <summary>
		/// Codes are numbered 0 to 5 in listed order, for example eDTD is 0 and ePDTD is 5, and
		/// Invalid is -1.
		/// </summary>
		public enum EnumValues
		{
			eDTD,
			eDTPO,
			eDTPD,
			ePTP,
			ePOTD,
			ePDTD,
			Invalid = -1
		}
	} // RouteType
} // XmlV2Class.Purchase_Invoice
