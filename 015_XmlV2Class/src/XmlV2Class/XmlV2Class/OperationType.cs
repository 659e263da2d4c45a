namespace XmlV2Class.Payment_Term {
	/// <summary>
	/// Represents the altova:OperationType element.
	/// </summary>
	public class OperationType : Altova.Xml.TypeBase {
		public enum EnumValues {
			/// <summary>
			/// Represents the "I" value.
			/// </summary>
			eI,
			/// <summary>
			/// Represents the "E" value.
			/// </summary>
			eE,
			Invalid = -1,
		};

		/// <summary>
		/// Returns the SimpleType information for the altova:OperationType schema type.
		/// </summary>
		new public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Payment_Term_TypeInfo.binder.Types[Payment_Term_TypeInfo._altova_ti_altova_OperationType]);
			}
		}


		public OperationType(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}

		private void instantiateMembers() {
		}

	}
}
