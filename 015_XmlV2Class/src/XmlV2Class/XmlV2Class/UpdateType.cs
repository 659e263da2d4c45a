namespace XmlV2Class.Payment_Term {
	/// <summary>
	/// Represents the altova:UpdateType element.
	/// </summary>
	public class UpdateType : Altova.Xml.TypeBase {
		public enum EnumValues {
			/// <summary>
			/// Represents the "EXCEPTION" value.
			/// </summary>
			eEXCEPTION,
			/// <summary>
			/// Represents the "TRANSACTION" value.
			/// </summary>
			eTRANSACTION,
			/// <summary>
			/// Represents the "CO-WORKERS" value.
			/// </summary>
			eCOWORKERS,
			/// <summary>
			/// Represents the "BUSINESS_NETWORK" value.
			/// </summary>
			eBUSINESS_NETWORK,
			Invalid = -1,
		};

		/// <summary>
		/// Returns the SimpleType information for the altova:UpdateType schema type.
		/// </summary>
		new public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Payment_Term_TypeInfo.binder.Types[Payment_Term_TypeInfo._altova_ti_altova_UpdateType]);
			}
		}


		public UpdateType(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}

		private void instantiateMembers() {
		}

	}
}
