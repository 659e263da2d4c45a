/*
 * Wraps an XML node for a two-valued simple type and exposes its metadata through StaticInfo.
 */
namespace XmlV2Class {
	namespace Transaction {
		/// <summary>
		///  ItemType type.
		/// </summary>
		public class ItemType : Altova.Xml.TypeBase {
			public static Altova.Xml.Meta.SimpleType StaticInfo {
				get { return new Altova.Xml.Meta.SimpleType (Transaction_TypeInfo.binder.Types[Transaction_TypeInfo._altova_ti_altova_ItemType]); }
			}

			public ItemType (System.Xml.XmlNode init): base (init) {
								instantiateMembers ();
			}
						private void instantiateMembers () {
							}


			/// <summary>
			/// eP is 0 and eM is 1; Invalid, at -1, lies outside both.
			/// </summary>
			public enum EnumValues {
				eP = 0, 
				eM = 1, 
				Invalid = -1,
			}
		}
	}
}
