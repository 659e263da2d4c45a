/*
 * Wraps an XML node as a simple type with two named values, eP 0 and eM 1, plus Invalid at -1. Its
 * metadata comes from the Prepedimento_TypeInfo binder.
 */
namespace XmlV2Class.Prepedimento {
	using System.Xml;
	using Altova.Xml;
	using Altova.Types;
	
	
	public class ItemType : TypeBase {
		public enum EnumValues : int {
			eP = 0,
			eM = 1,
			Invalid = -1,
		}
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_ItemType]);
			}
		}
		#region Constructors
		
		public ItemType(XmlNode init) : base(init) {
			instantiateMembers();
		}
		#endregion // Constructors
		
		#region Internal Members
		private void instantiateMembers() {
		}
		#endregion // Internal Members
	}
	
}
