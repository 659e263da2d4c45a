namespace XmlV2Class.Payment_Term {
	/// <summary>
	/// Represents the altova:TypeEntity element.
	/// </summary>
	public class TypeEntity : Altova.Xml.TypeBase {
		public enum EnumValues {
			/// <summary>
			/// Represents the "CUSTOMS_BROKER" value.
			/// </summary>
			eCUSTOMS_BROKER,
			/// <summary>
			/// Represents the "WAREHOUSE" value.
			/// </summary>
			eWAREHOUSE,
			/// <summary>
			/// Represents the "SUPPLIER" value.
			/// </summary>
			eSUPPLIER,
			/// <summary>
			/// Represents the "CUSTOMER" value.
			/// </summary>
			eCUSTOMER,
			/// <summary>
			/// Represents the "COMPANY" value.
			/// </summary>
			eCOMPANY,
			/// <summary>
			/// Represents the "INSURANCE" value.
			/// </summary>
			eINSURANCE,
			/// <summary>
			/// Represents the "CARRIER" value.
			/// </summary>
			eCARRIER,
			Invalid = -1,
		};

		/// <summary>
		/// Returns the SimpleType information for the altova:TypeEntity schema type.
		/// </summary>
		new public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Payment_Term_TypeInfo.binder.Types[Payment_Term_TypeInfo._altova_ti_altova_TypeEntity]);
			}
		}


		public TypeEntity(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}

		private void instantiateMembers() {
		}

	}
}
