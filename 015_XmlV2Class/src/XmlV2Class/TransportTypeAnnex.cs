/*
 * Wraps an XML node as a simple type with eight enumeration values numbered 0 to 7 and Invalid as
 * -1.
 */
using Altova.Xml;

namespace XmlV2Class
{
	namespace Purchase_Invoice
	{

		public class TransportTypeAnnex : global::Altova.Xml.TypeBase
		{
				
			public enum EnumValues : int
			{
				e1 = 0,
				e2 = 1,
				e3 = 2,
				e4 = 3,
				e5 = 4,
				e6 = 5,
				e7 = 6,
				e8 = 7,
				Invalid = -1		
			}

			public static new global::Altova.Xml.Meta.SimpleType StaticInfo { get { return new global::Altova.Xml.Meta.SimpleType(Purchase_Invoice_TypeInfo.binder.Types[Purchase_Invoice_TypeInfo._altova_ti_altova_TransportTypeAnnex]); } }

			public TransportTypeAnnex(System.Xml.XmlNode init)
			: base (init)
			{ instantiateMembers(); }

			/// <summary>
			/// Empty, because there are no attribute or element wrappers to create for this type.
			/// </summary>
			void instantiateMembers()
			{
			}
		}
	}
}
