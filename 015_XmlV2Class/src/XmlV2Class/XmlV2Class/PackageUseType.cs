namespace XmlV2Class.Payment_Term {
	/// <summary>
	/// Represents the altova:PackageUseType element.
	/// </summary>
	public class PackageUseType : Altova.Xml.TypeBase {
		public enum EnumValues {
			/// <summary>
			/// Represents the "RESUABLE" value.
			/// </summary>
			eRESUABLE,
			/// <summary>
			/// Represents the "DISPOSABLE" value.
			/// </summary>
			eDISPOSABLE,
			Invalid = -1,
		};

		/// <summary>
		/// Returns the SimpleType information for the altova:PackageUseType schema type.
		/// </summary>
		new public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Payment_Term_TypeInfo.binder.Types[Payment_Term_TypeInfo._altova_ti_altova_PackageUseType]);
			}
		}


		public PackageUseType(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}

		private void instantiateMembers() {
		}

	}
}
