/*
 * Wraps a node for a simple schema type with no members of its own. It lists seven enumeration
 * constants numbered 0 to 6, with Invalid at -1 below that range.
 */
using System.Xml;
using Altova.Types;
using Altova.Xml;
using Altova;

namespace XmlV2Class.Yard_Reception {
	public class TypeEntity : Altova.Xml.TypeBase {
		public TypeEntity (System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		private void instantiateMembers() {
		}
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get { return new Altova.Xml.Meta.SimpleType(Yard_Reception_TypeInfo.binder.Types[Yard_Reception_TypeInfo._altova_ti_altova_TypeEntity]); }
		}
		public enum EnumValues {
			eCUSTOM_BROKER = 0,
			eWAREHOUSE = 1,
			eSUPPLIER = 2,
			eCUSTOMER = 3,
			eCOMPANY = 4,
			eINSURANCE_COMPANY = 5,
			eCARRIER = 6,
			Invalid = -1
		}
	}
}
