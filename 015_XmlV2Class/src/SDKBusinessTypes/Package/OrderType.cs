/*
 * Wraps an XmlNode for an OrderType value, with StaticInfo giving fresh metadata per read; in
 * EnumValues eOPEN is 0, eCLOSED is 1 and Invalid is -1.
 */
namespace XmlV2Class.Package {
using System.Xml;
using System.Xml.Schema;
using Altova.Xml;
using Altova.Types;

// simpleType altova:OrderType
public class OrderType : Altova.Xml.TypeBase {
	public static Altova.Xml.Meta.SimpleType StaticInfo {
		get {
			return new Altova.Xml.Meta.SimpleType(Package_TypeInfo.binder.Types[Package_TypeInfo._altova_ti_altova_OrderType]);
		}
	}
	
	public OrderType(XmlNode init) : base(init) {
		instantiateMembers();
	}
	private void instantiateMembers() {
	}
	public enum EnumValues { eOPEN, eCLOSED, Invalid = -1}
}

}
