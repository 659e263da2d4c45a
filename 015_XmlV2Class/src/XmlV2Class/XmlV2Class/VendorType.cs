namespace XmlV2Class.Payment_Term {
	/// <summary>
	/// Represents the altova:VendorType element.
	/// </summary>
	public class VendorType : Altova.Xml.TypeBase {
		public enum EnumValues {
			/// <summary>
			/// Represents the "National" value.
			/// </summary>
			eNational,
			/// <summary>
			/// Represents the "International" value.
			/// </summary>
			eInternational,
			Invalid = -1,
		};

		/// <summary>
		/// Returns the SimpleType information for the altova:VendorType schema type.
		/// </summary>
		new public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Payment_Term_TypeInfo.binder.Types[Payment_Term_TypeInfo._altova_ti_altova_VendorType]);
			}
		}


		public VendorType(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}

		private void instantiateMembers() {
		}

	}
}
