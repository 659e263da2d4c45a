/*
 * Wraps an XML node as a schema simple type whose values are listed in EnumValues; StaticInfo
 * fetches its metadata from the shared Transaction_TypeInfo binder table.
 */
namespace XmlV2Class {
	namespace Transaction {
		/// <summary>
		///  Incoterm type.
		/// </summary>
		public class Incoterm : Altova.Xml.TypeBase {
			public static Altova.Xml.Meta.SimpleType StaticInfo {
				get { return new Altova.Xml.Meta.SimpleType (Transaction_TypeInfo.binder.Types[Transaction_TypeInfo._altova_ti_altova_Incoterm]); }
			}

			public Incoterm (System.Xml.XmlNode init): base (init) {
								instantiateMembers ();
			}
						private void instantiateMembers () {
							}


			public enum EnumValues {
				eCFR = 0, 
				eCIF = 1, 
				eCIP = 2, 
				eCOL = 3, 
				eCPT = 4, 
				eDAF = 5, 
				eDAP = 6, 
				eDAT = 7, 
				eDDP = 8, 
				eDDU = 9, 
				eDEQ = 10, 
				eDES = 11, 
				eEXW = 12, 
				eFAS = 13, 
				eFCA = 14, 
				eFOB = 15, 
				eN_A = 16, 
				ePPA = 17, 
				ePPD = 18, 
				/// <summary>
				/// -1 lies outside the 0 to 18 range of the listed members, so it never collides
				/// with one.
				/// </summary>
				Invalid = -1,
			}
		}
	}
}
