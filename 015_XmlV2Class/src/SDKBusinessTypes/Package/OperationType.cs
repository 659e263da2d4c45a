/*
 * Wraps an XmlNode for an OperationType value, with StaticInfo giving fresh metadata per read; in
 * EnumValues eI is 0, eE is 1 and Invalid is -1.
 */
namespace XmlV2Class.Package {
using System.Xml;
using System.Xml.Schema;
using Altova.Xml;
using Altova.Types;

// simpleType altova:OperationType
public class OperationType : Altova.Xml.TypeBase {
	public static Altova.Xml.Meta.SimpleType StaticInfo {
		get {
			return new Altova.Xml.Meta.SimpleType(Package_TypeInfo.binder.Types[Package_TypeInfo._altova_ti_altova_OperationType]);
		}
	}
	
	public OperationType(XmlNode init) : base(init) {
		instantiateMembers();
	}
	private void instantiateMembers() {
	}
	public enum EnumValues { eI, eE, Invalid = -1}
}

}
