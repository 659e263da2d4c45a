/*
 * Wraps an XML node as a simple type with two enumeration values, eNational as 0 and
 * eInternational as 1, and Invalid as -1.
 */
using Altova.Xml;

namespace XmlV2Class
{
	namespace Purchase_Invoice
	{

		public class VendorType : global::Altova.Xml.TypeBase
		{
				
			public enum EnumValues : int
			{
				eNational = 0,
				eInternational = 1,
				Invalid = -1		
			}

			public static new global::Altova.Xml.Meta.SimpleType StaticInfo { get { return new global::Altova.Xml.Meta.SimpleType(Purchase_Invoice_TypeInfo.binder.Types[Purchase_Invoice_TypeInfo._altova_ti_altova_VendorType]); } }

			public VendorType(System.Xml.XmlNode init)
			: base (init)
			{ instantiateMembers(); }

			/// <summary>
			/// Empty, because no member wrappers exist for this type.
			/// </summary>
			void instantiateMembers()
			{
			}
		}
	}
}
