namespace XmlV2Class.Payment_Term {
	/// <summary>
	/// Represents the altova:RelationType element.
	/// </summary>
	public class RelationType : Altova.Xml.TypeBase {
		public enum EnumValues {
			/// <summary>
			/// Represents the "CLIENT" value.
			/// </summary>
			eCLIENT,
			/// <summary>
			/// Represents the "SUPPLIER" value.
			/// </summary>
			eSUPPLIER,
			Invalid = -1,
		};

		/// <summary>
		/// Returns the SimpleType information for the altova:RelationType schema type.
		/// </summary>
		new public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Payment_Term_TypeInfo.binder.Types[Payment_Term_TypeInfo._altova_ti_altova_RelationType]);
			}
		}


		public RelationType(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}

		private void instantiateMembers() {
		}

	}
}
