/*
 * Wraps an XML node for a simple type with ten permitted values, whose schema metadata StaticInfo
 * takes from the Transaction_TypeInfo binder.
 */
namespace XmlV2Class {
	namespace Transaction {
		/// <summary>
		///  MeasureType type.
		/// </summary>
		public class MeasureType : Altova.Xml.TypeBase {
			public static Altova.Xml.Meta.SimpleType StaticInfo {
				get { return new Altova.Xml.Meta.SimpleType (Transaction_TypeInfo.binder.Types[Transaction_TypeInfo._altova_ti_altova_MeasureType]); }
			}

			public MeasureType (System.Xml.XmlNode init): base (init) {
								instantiateMembers ();
			}
						private void instantiateMembers () {
							}


			/// <summary>
			/// Values run from 0 to 9, so eTIME is 5; Invalid, at -1, matches none of them.
			/// </summary>
			public enum EnumValues {
				eDISTANCE = 0, 
				eWEIGHT = 1, 
				eVOLUME = 2, 
				eOTHERS = 3, 
				eLENGTH = 4, 
				eTIME = 5, 
				eCAPACITY = 6, 
				eSURFACE = 7, 
				eFULL_EQUIPMENT = 8, 
				eCHARTER = 9, 
				Invalid = -1,
			}
		}
	}
}
