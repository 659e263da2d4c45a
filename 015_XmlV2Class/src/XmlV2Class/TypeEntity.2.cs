/*
 * Wraps an XML node as a simple type with eight enumeration values coded 0 to 7 and Invalid as -1.
 */
using Altova.Xml;

namespace XmlV2Class
{
	namespace Purchase_Invoice
	{

		public class TypeEntity : global::Altova.Xml.TypeBase
		{
				
			public enum EnumValues : int
			{
				eCUSTOMS_BROKER = 0,
				eWAREHOUSE = 1,
				eSUPPLIER = 2,
				eCUSTOMER = 3,
				eCOMPANY = 4,
				eINSURANCE = 5,
				eCARRIER = 6,
				eSUPPLIER_CARRIER = 7,
				Invalid = -1		
			}

			public static new global::Altova.Xml.Meta.SimpleType StaticInfo { get { return new global::Altova.Xml.Meta.SimpleType(Purchase_Invoice_TypeInfo.binder.Types[Purchase_Invoice_TypeInfo._altova_ti_altova_TypeEntity]); } }

			/// <summary>
			/// The constructor passes the node to TypeBase and then runs instantiateMembers, which
			/// does nothing here.
			/// </summary>
			public TypeEntity(System.Xml.XmlNode init)
			: base (init)
			{ instantiateMembers(); }

			void instantiateMembers()
			{
			}
		}
	}
}
