namespace XmlV2Class.Payment_Term {
	/// <summary>
	/// Represents the altova:ReleaseOrderType element.
	/// </summary>
	public class ReleaseOrderType : Altova.Xml.TypeBase {
		public enum EnumValues {
			/// <summary>
			/// Represents the "PURCHASE" value.
			/// </summary>
			ePURCHASE,
			/// <summary>
			/// Represents the "SALES" value.
			/// </summary>
			eSALES,
			/// <summary>
			/// Represents the "RESHIPMENT" value.
			/// </summary>
			eRESHIPMENT,
			Invalid = -1,
		};

		/// <summary>
		/// Returns the SimpleType information for the altova:ReleaseOrderType schema type.
		/// </summary>
		new public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Payment_Term_TypeInfo.binder.Types[Payment_Term_TypeInfo._altova_ti_altova_ReleaseOrderType]);
			}
		}


		public ReleaseOrderType(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}

		private void instantiateMembers() {
		}

	}
}
