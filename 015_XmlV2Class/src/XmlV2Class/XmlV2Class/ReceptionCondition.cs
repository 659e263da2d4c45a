namespace XmlV2Class.Payment_Term {
	/// <summary>
	/// Represents the altova:ReceptionCondition element.
	/// </summary>
	public class ReceptionCondition : Altova.Xml.TypeBase {
		public enum EnumValues {
			/// <summary>
			/// Represents the "GOOD" value.
			/// </summary>
			eGOOD,
			/// <summary>
			/// Represents the "BAD" value.
			/// </summary>
			eBAD,
			Invalid = -1,
		};

		/// <summary>
		/// Returns the SimpleType information for the altova:ReceptionCondition schema type.
		/// </summary>
		new public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Payment_Term_TypeInfo.binder.Types[Payment_Term_TypeInfo._altova_ti_altova_ReceptionCondition]);
			}
		}


		public ReceptionCondition(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}

		private void instantiateMembers() {
		}

	}
}
