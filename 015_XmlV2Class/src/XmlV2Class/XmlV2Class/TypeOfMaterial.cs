namespace XmlV2Class.Payment_Term {
	/// <summary>
	/// Represents the altova:TypeOfMaterial element.
	/// </summary>
	public class TypeOfMaterial : Altova.Xml.TypeBase {
		public enum EnumValues {
			/// <summary>
			/// Represents the "FERT" value.
			/// </summary>
			eFERT,
			/// <summary>
			/// Represents the "HALB" value.
			/// </summary>
			eHALB,
			/// <summary>
			/// Represents the "ZERS" value.
			/// </summary>
			eZERS,
			/// <summary>
			/// Represents the "ZFHM" value.
			/// </summary>
			eZFHM,
			/// <summary>
			/// Represents the "ZHIB" value.
			/// </summary>
			eZHIB,
			/// <summary>
			/// Represents the "ZROH" value.
			/// </summary>
			eZROH,
			Invalid = -1,
		};

		/// <summary>
		/// Returns the SimpleType information for the altova:TypeOfMaterial schema type.
		/// </summary>
		new public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Payment_Term_TypeInfo.binder.Types[Payment_Term_TypeInfo._altova_ti_altova_TypeOfMaterial]);
			}
		}


		public TypeOfMaterial(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}

		private void instantiateMembers() {
		}

	}
}
