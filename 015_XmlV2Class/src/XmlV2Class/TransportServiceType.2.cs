/*
 * Wraps an XML node as a simple enumerated type with a fixed set of integer-coded values and
 * schema metadata.
 */
using Altova.Xml;

namespace XmlV2Class
{
	namespace Purchase_Invoice
	{

		public class TransportServiceType : global::Altova.Xml.TypeBase
		{
				
			/// <summary>
			/// The ServiceType2 setter in TransportDocumentContainer writes facets[code + 1], so
			/// eREG (2) maps to facet 3, and Invalid fails its 0..7 range check.
			/// </summary>
			public enum EnumValues : int
			{
				eCOA = 0,
				eCOB = 1,
				eREG = 2,
				eNOR = 3,
				eIAT = 4,
				eFLA = 5,
				eNOR2 = 6,
				eIMP = 7,
				Invalid = -1		
			}

			public static new global::Altova.Xml.Meta.SimpleType StaticInfo { get { return new global::Altova.Xml.Meta.SimpleType(Purchase_Invoice_TypeInfo.binder.Types[Purchase_Invoice_TypeInfo._altova_ti_altova_TransportServiceType]); } }

			public TransportServiceType(System.Xml.XmlNode init)
			: base (init)
			{ instantiateMembers(); }

			void instantiateMembers()
			{
			}
		}
	}
}
