namespace XmlV2Class.Payment_Term {
	/// <summary>
	/// Represents the altova:TransportServiceType element.
	/// </summary>
	public class TransportServiceType : Altova.Xml.TypeBase {
		public enum EnumValues {
			/// <summary>
			/// Represents the "COA" value.
			/// </summary>
			eCOA,
			/// <summary>
			/// Represents the "COB" value.
			/// </summary>
			eCOB,
			/// <summary>
			/// Represents the "REG" value.
			/// </summary>
			eREG,
			/// <summary>
			/// Represents the "NOR" value.
			/// </summary>
			eNOR,
			/// <summary>
			/// Represents the "IAT" value.
			/// </summary>
			eIAT,
			/// <summary>
			/// Represents the "FLA" value.
			/// </summary>
			eFLA,
			/// <summary>
			/// Represents the "NOR2" value.
			/// </summary>
			eNOR2,
			/// <summary>
			/// Represents the "IMP" value.
			/// </summary>
			eIMP,
			Invalid = -1,
		};

		/// <summary>
		/// Returns the SimpleType information for the altova:TransportServiceType schema type.
		/// </summary>
		new public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Payment_Term_TypeInfo.binder.Types[Payment_Term_TypeInfo._altova_ti_altova_TransportServiceType]);
			}
		}


		public TransportServiceType(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}

		private void instantiateMembers() {
		}

	}
}
