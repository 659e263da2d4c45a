namespace XmlV2Class.Payment_Term {
	/// <summary>
	/// Represents the altova:ServiceClassification element.
	/// </summary>
	public class ServiceClassification : Altova.Xml.TypeBase {
		public enum EnumValues {
			/// <summary>
			/// Represents the "TAXES" value.
			/// </summary>
			eTAXES,
			/// <summary>
			/// Represents the "FEES" value.
			/// </summary>
			eFEES,
			/// <summary>
			/// Represents the "OTHER" value.
			/// </summary>
			eOTHER,
			Invalid = -1,
		};

		/// <summary>
		/// Returns the SimpleType information for the altova:ServiceClassification schema type.
		/// </summary>
		new public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Payment_Term_TypeInfo.binder.Types[Payment_Term_TypeInfo._altova_ti_altova_ServiceClassification]);
			}
		}


		public ServiceClassification(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}

		private void instantiateMembers() {
		}

	}
}
