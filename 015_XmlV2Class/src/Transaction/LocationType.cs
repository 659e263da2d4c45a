/*
 * Wraps an XML node for a simple type with nine permitted values, with its metadata drawn from the
 * binder type table.
 */
namespace XmlV2Class {
	namespace Transaction {
		/// <summary>
		///  LocationType type.
		/// </summary>
		public class LocationType : Altova.Xml.TypeBase {
			public static Altova.Xml.Meta.SimpleType StaticInfo {
				get { return new Altova.Xml.Meta.SimpleType (Transaction_TypeInfo.binder.Types[Transaction_TypeInfo._altova_ti_altova_LocationType]); }
			}

			public LocationType (System.Xml.XmlNode init): base (init) {
								instantiateMembers ();
			}
						private void instantiateMembers () {
							}


			/// <summary>
			/// Numbered from 0 to 8 in declaration order, so eCUS is 8; Invalid is -1.
			/// </summary>
			public enum EnumValues {
				eFOR = 0, 
				eCOM = 1, 
				eWDC = 2, 
				eCBW = 3, 
				eMIX = 4, 
				eTCL = 5, 
				eCLI = 6, 
				eSUP = 7, 
				eCUS = 8, 
				Invalid = -1,
			}
		}
	}
}
