/*
 * Wraps an XML node as a simple type with twenty named values. Each value is a position, not the
 * number in its name: e9 is 7 and e50 is 19. This matches the bound of 20 used by Fee's FeeType
 * accessor.
 */
namespace XmlV2Class.Prepedimento {
	using System.Xml;
	using Altova.Xml;
	using Altova.Types;
	
	
	public class FeesTypes : TypeBase {
		public enum EnumValues : int {
			e1 = 0,
			e2 = 1,
			e3 = 2,
			e4 = 3,
			e5 = 4,
			e6 = 5,
			e7 = 6,
			e9 = 7,
			e11 = 8,
			e12 = 9,
			e13 = 10,
			e14 = 11,
			e15 = 12,
			e16 = 13,
			e17 = 14,
			e18 = 15,
			e19 = 16,
			e20 = 17,
			e21 = 18,
			e50 = 19,
			/// <summary>
			/// Invalid (-1) is rejected by that accessor's setter.
			/// </summary>
			Invalid = -1,
		}
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Prepedimento_TypeInfo.binder.Types[Prepedimento_TypeInfo._altova_ti_altova_FeesTypes]);
			}
		}
		#region Constructors
		
		public FeesTypes(XmlNode init) : base(init) {
			instantiateMembers();
		}
		#endregion // Constructors
		
		#region Internal Members
		private void instantiateMembers() {
		}
		#endregion // Internal Members
	}
	
}
