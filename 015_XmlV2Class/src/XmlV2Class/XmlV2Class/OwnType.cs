namespace XmlV2Class.Payment_Term {
	/// <summary>
	/// Represents the altova:OwnType element.
	/// </summary>
	public class OwnType : Altova.Xml.TypeBase {
		public enum EnumValues {
			/// <summary>
			/// Represents the "OWN" value.
			/// </summary>
			eOWN,
			/// <summary>
			/// Represents the "THIRD-PARTIES" value.
			/// </summary>
			eTHIRD_PARTIES,
			Invalid = -1,
		};

		/// <summary>
		/// Returns the SimpleType information for the altova:OwnType schema type.
		/// </summary>
		new public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Payment_Term_TypeInfo.binder.Types[Payment_Term_TypeInfo._altova_ti_altova_OwnType]);
			}
		}


		public OwnType(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}

		private void instantiateMembers() {
		}

	}
}
