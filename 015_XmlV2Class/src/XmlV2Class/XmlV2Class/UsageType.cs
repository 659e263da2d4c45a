namespace XmlV2Class.Payment_Term {
	/// <summary>
	/// Represents the altova:UsageType element.
	/// </summary>
	public class UsageType : Altova.Xml.TypeBase {
		public enum EnumValues {
			/// <summary>
			/// Represents the "DISTANCE" value.
			/// </summary>
			eDISTANCE,
			/// <summary>
			/// Represents the "WEIGHT" value.
			/// </summary>
			eWEIGHT,
			/// <summary>
			/// Represents the "FULL_EQUIPMENT" value.
			/// </summary>
			eFULL_EQUIPMENT,
			/// <summary>
			/// Represents the "CHARTER" value.
			/// </summary>
			eCHARTER,
			Invalid = -1,
		};

		/// <summary>
		/// Returns the SimpleType information for the altova:UsageType schema type.
		/// </summary>
		new public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Payment_Term_TypeInfo.binder.Types[Payment_Term_TypeInfo._altova_ti_altova_UsageType]);
			}
		}


		public UsageType(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}

		private void instantiateMembers() {
		}

	}
}
