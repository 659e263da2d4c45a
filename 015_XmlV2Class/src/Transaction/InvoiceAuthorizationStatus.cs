/*
 * Wraps an XML node for a three-valued simple type, with its metadata taken from the binder table
 * entry that StaticInfo selects.
 */
namespace XmlV2Class {
	namespace Transaction {
		/// <summary>
		///  InvoiceAuthorizationStatus type.
		/// </summary>
		public class InvoiceAuthorizationStatus : Altova.Xml.TypeBase {
			public static Altova.Xml.Meta.SimpleType StaticInfo {
				// Every read creates a fresh SimpleType around the same binder entry.
				get { return new Altova.Xml.Meta.SimpleType (Transaction_TypeInfo.binder.Types[Transaction_TypeInfo._altova_ti_altova_InvoiceAuthorizationStatus]); }
			}

			public InvoiceAuthorizationStatus (System.Xml.XmlNode init): base (init) {
								instantiateMembers ();
			}
						private void instantiateMembers () {
							}


			public enum EnumValues {
				eAUTHORIZED = 0, 
				eREJECTED = 1, 
				ePENDING = 2, 
				Invalid = -1,
			}
		}
	}
}
