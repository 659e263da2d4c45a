namespace XmlV2Class.Payment_Term {
	/// <summary>
	/// Represents the altova:RouteType element.
	/// </summary>
	public class RouteType : Altova.Xml.TypeBase {
		public enum EnumValues {
			/// <summary>
			/// Represents the "DTD" value.
			/// </summary>
			eDTD,
			/// <summary>
			/// Represents the "DTPO" value.
			/// </summary>
			eDTPO,
			/// <summary>
			/// Represents the "DTPD" value.
			/// </summary>
			eDTPD,
			/// <summary>
			/// Represents the "PTP" value.
			/// </summary>
			ePTP,
			/// <summary>
			/// Represents the "POTD" value.
			/// </summary>
			ePOTD,
			/// <summary>
			/// Represents the "PDTD" value.
			/// </summary>
			ePDTD,
			Invalid = -1,
		};

		/// <summary>
		/// Returns the SimpleType information for the altova:RouteType schema type.
		/// </summary>
		new public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Payment_Term_TypeInfo.binder.Types[Payment_Term_TypeInfo._altova_ti_altova_RouteType]);
			}
		}


		public RouteType(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}

		private void instantiateMembers() {
		}

	}
}
