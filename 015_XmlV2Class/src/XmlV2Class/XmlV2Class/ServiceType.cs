namespace XmlV2Class.Payment_Term {
	/// <summary>
	/// Represents the altova:ServiceType element.
	/// </summary>
	public class ServiceType : Altova.Xml.TypeBase {
		public enum EnumValues {
			/// <summary>
			/// Represents the "TRANSPORT" value.
			/// </summary>
			eTRANSPORT,
			/// <summary>
			/// Represents the "CUSTOMS" value.
			/// </summary>
			eCUSTOMS,
			/// <summary>
			/// Represents the "STORAGE" value.
			/// </summary>
			eSTORAGE,
			/// <summary>
			/// Represents the "INSURANCE" value.
			/// </summary>
			eINSURANCE,
			/// <summary>
			/// Represents the "FINANCIAL" value.
			/// </summary>
			eFINANCIAL,
			/// <summary>
			/// Represents the "OTHER" value.
			/// </summary>
			eOTHER,
			Invalid = -1,
		};

		/// <summary>
		/// Returns the SimpleType information for the altova:ServiceType schema type.
		/// </summary>
		new public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Payment_Term_TypeInfo.binder.Types[Payment_Term_TypeInfo._altova_ti_altova_ServiceType]);
			}
		}


		public ServiceType(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}

		private void instantiateMembers() {
		}

	}
}
