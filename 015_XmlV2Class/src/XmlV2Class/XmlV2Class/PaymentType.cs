namespace XmlV2Class.Payment_Term {
	/// <summary>
	/// Represents the altova:PaymentType element.
	/// </summary>
	public class PaymentType : Altova.Xml.TypeBase {
		public enum EnumValues {
			/// <summary>
			/// Represents the "P" value.
			/// </summary>
			eP,
			/// <summary>
			/// Represents the "C" value.
			/// </summary>
			eC,
			Invalid = -1,
		};

		/// <summary>
		/// Returns the SimpleType information for the altova:PaymentType schema type.
		/// </summary>
		new public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Payment_Term_TypeInfo.binder.Types[Payment_Term_TypeInfo._altova_ti_altova_PaymentType]);
			}
		}


		public PaymentType(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}

		private void instantiateMembers() {
		}

	}
}
