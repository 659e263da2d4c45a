/*
 * Wraps an XML node as a simple type with nine named values. Each value is a position, not the
 * digit in its name: e5 is 3 and e10 is 8. Its metadata comes from the Prepedimento_TypeInfo
 * binder.
 */
namespace XmlV2Class.Prepedimento {
	using System.Xml;
	using Altova.Xml;
	using Altova.Types;
	
	
	public class GoodsDestination : TypeBase {
		public enum EnumValues : int {
			e1 = 0,
			e2 = 1,
			e3 = 2,
			e5 = 3,
			e6 = 4,
			e7 = 5,
			e8 = 6,
			e9 = 7,
			e10 = 8,
			Invalid = -1,
		}
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_GoodsDestination]);
			}
		}
		#region Constructors
		
		public GoodsDestination(XmlNode init) : base(init) {
			instantiateMembers();
		}
		#endregion // Constructors
		
		#region Internal Members
		private void instantiateMembers() {
		}
		#endregion // Internal Members
	}
	
}
