/*
 * Wraps an XML node as a schema simple type with six allowed values in EnumValues; StaticInfo
 * returns a new SimpleType descriptor from the binder's type table on every read.
 */
using System.Xml;
using Altova.Xml.Meta;
using Altova.Xml;

namespace XmlV2Class.Quotation
{
	public class RouteType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get {
				return new Altova.Xml.Meta.SimpleType(Quotation_TypeInfo.binder.Types[Quotation_TypeInfo._altova_ti_altova_RouteType]);
			}
		}

		public RouteType(System.Xml.XmlNode init) : base(init)
		{
			// instantiate members 
			instantiateMembers();
		}

 		/// <summary>
 		/// Empty because this type declares no attribute or element members.
 		/// </summary>
 		private void instantiateMembers()
		{
		}


		public enum EnumValues
		{
			eDTD = 0,	// DTD

			eDTPO = 1,	// DTPO

			eDTPD = 2,	// DTPD

			ePTP = 3,	// PTP

			ePOTD = 4,	// POTD

			ePDTD = 5,	// PDTD

			/// <summary>
			/// Invalid, at -1, lies outside the listed values numbered 0 to 5.
			/// </summary>
			Invalid = -1
		};
	}

}
