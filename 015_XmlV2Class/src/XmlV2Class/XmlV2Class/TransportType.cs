namespace XmlV2Class.Payment_Term {
	/// <summary>
	/// Represents the altova:TransportType element.
	/// </summary>
	public class TransportType : Altova.Xml.TypeBase {
		public enum EnumValues {
			/// <summary>
			/// Represents the "AIR" value.
			/// </summary>
			eAIR,
			/// <summary>
			/// Represents the "SEA" value.
			/// </summary>
			eSEA,
			/// <summary>
			/// Represents the "TRUCK" value.
			/// </summary>
			eTRUCK,
			/// <summary>
			/// Represents the "RAILROADER" value.
			/// </summary>
			eRAILROADER,
			/// <summary>
			/// Represents the "RAILROADER-DBLR" value.
			/// </summary>
			eRAILROADER_DBLR,
			/// <summary>
			/// Represents the "OTHERS" value.
			/// </summary>
			eOTHERS,
			/// <summary>
			/// Represents the "MAIL" value.
			/// </summary>
			eMAIL,
			/// <summary>
			/// Represents the "MULTIMODAL" value.
			/// </summary>
			eMULTIMODAL,
			/// <summary>
			/// Represents the "WAGON-RAILROADER" value.
			/// </summary>
			eWAGON_RAILROADER,
			/// <summary>
			/// Represents the "PIPE" value.
			/// </summary>
			ePIPE,
			/// <summary>
			/// Represents the "CABLES" value.
			/// </summary>
			eCABLES,
			/// <summary>
			/// Represents the "PIPELINES" value.
			/// </summary>
			ePIPELINES,
			/// <summary>
			/// Represents the "UNDECLARED" value.
			/// </summary>
			eUNDECLARED,
			Invalid = -1,
		};

		/// <summary>
		/// Returns the SimpleType information for the altova:TransportType schema type.
		/// </summary>
		new public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Payment_Term_TypeInfo.binder.Types[Payment_Term_TypeInfo._altova_ti_altova_TransportType]);
			}
		}


		public TransportType(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}

		private void instantiateMembers() {
		}

	}
}
