namespace XmlV2Class.Payment_Term {
	/// <summary>
	/// Represents the altova:OrderType element.
	/// </summary>
	public class OrderType : Altova.Xml.TypeBase {
		public enum EnumValues {
			/// <summary>
			/// Represents the "OPEN" value.
			/// </summary>
			eOPEN,
			/// <summary>
			/// Represents the "CLOSED" value.
			/// </summary>
			eCLOSED,
			Invalid = -1,
		};

		/// <summary>
		/// Returns the SimpleType information for the altova:OrderType schema type.
		/// </summary>
		new public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Payment_Term_TypeInfo.binder.Types[Payment_Term_TypeInfo._altova_ti_altova_OrderType]);
			}
		}


		public OrderType(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}

		private void instantiateMembers() {
		}

	}
}
