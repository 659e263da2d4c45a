/*
 * Wraps an XML node as a simple type with four enumeration values coded 0 to 3 and Invalid as -1.
 */
using Altova.Xml;

namespace XmlV2Class
{
	namespace Purchase_Invoice
	{

		public class UpdateType : global::Altova.Xml.TypeBase
		{
				
			public enum EnumValues : int
			{
				eEXCEPTION = 0,
				eTRANSACTION = 1,
				eCOWORKERS = 2,
				eBUSINESS_NETWORK = 3,
				Invalid = -1		
			}

			/// <summary>
			/// Wraps the binder's entry for this type afresh on each call.
			/// </summary>
			public static new global::Altova.Xml.Meta.SimpleType StaticInfo { get { return new global::Altova.Xml.Meta.SimpleType(Purchase_Invoice_TypeInfo.binder.Types[Purchase_Invoice_TypeInfo._altova_ti_altova_UpdateType]); } }

			public UpdateType(System.Xml.XmlNode init)
			: base (init)
			{ instantiateMembers(); }

			void instantiateMembers()
			{
			}
		}
	}
}
