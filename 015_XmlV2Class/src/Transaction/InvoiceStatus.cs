/*
 * Wraps an XML node for a simple type with three permitted values and its binder metadata.
 */
namespace XmlV2Class {
	namespace Transaction {
		/// <summary>
		///  InvoiceStatus type.
		/// </summary>
		public class InvoiceStatus : Altova.Xml.TypeBase {
			public static Altova.Xml.Meta.SimpleType StaticInfo {
				get { return new Altova.Xml.Meta.SimpleType (Transaction_TypeInfo.binder.Types[Transaction_TypeInfo._altova_ti_altova_InvoiceStatus]); }
			}

			/// <summary>
			/// Construction only hands the node to the base class, since instantiateMembers has no
			/// body here.
			/// </summary>
			public InvoiceStatus (System.Xml.XmlNode init): base (init) {
								instantiateMembers ();
			}
						private void instantiateMembers () {
							}


			public enum EnumValues {
				eACTIVE = 0, 
				eCLOSED = 1, 
				eCANCELED = 2, 
				Invalid = -1,
			}
		}
	}
}
