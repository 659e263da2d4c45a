/*
 * Wraps an XML node as a simple type with four enumeration values coded 0 to 3 and Invalid as -1.
 */
using Altova.Xml;

namespace XmlV2Class
{
	namespace Purchase_Invoice
	{

		public class UsageType : global::Altova.Xml.TypeBase
		{
				
			/// <summary>
			/// Backed by int so codes cast directly to facet indexes, as the attribute setters in
			/// TransportDocumentContainer do.
			/// </summary>
			public enum EnumValues : int
			{
				eDISTANCE = 0,
				eWEIGHT = 1,
				eFULL_EQUIPMENT = 2,
				eCHARTER = 3,
				Invalid = -1		
			}

			public static new global::Altova.Xml.Meta.SimpleType StaticInfo { get { return new global::Altova.Xml.Meta.SimpleType(Purchase_Invoice_TypeInfo.binder.Types[Purchase_Invoice_TypeInfo._altova_ti_altova_UsageType]); } }

			public UsageType(System.Xml.XmlNode init)
			: base (init)
			{ instantiateMembers(); }

			void instantiateMembers()
			{
			}
		}
	}
}
