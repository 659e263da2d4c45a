namespace XmlV2Class.Payment_Term {
	/// <summary>
	/// Represents the altova:OrderClassification element.
	/// </summary>
	public class OrderClassification : Altova.Xml.TypeBase {
		public enum EnumValues {
			/// <summary>
			/// Represents the "M" value.
			/// </summary>
			eM,
			/// <summary>
			/// Represents the "S" value.
			/// </summary>
			eS,
			Invalid = -1,
		};

		/// <summary>
		/// Returns the SimpleType information for the altova:OrderClassification schema type.
		/// </summary>
		new public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Payment_Term_TypeInfo.binder.Types[Payment_Term_TypeInfo._altova_ti_altova_OrderClassification]);
			}
		}


		public OrderClassification(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}

		private void instantiateMembers() {
		}

	}
}
