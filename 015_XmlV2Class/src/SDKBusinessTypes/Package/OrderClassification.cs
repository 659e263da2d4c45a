/*
 * Wraps an XmlNode holding an OrderClassification value, and StaticInfo builds a new metadata
 * wrapper on each read; in EnumValues eM is 0, eS is 1 and Invalid is -1.
 */
namespace XmlV2Class.Package {
using System.Xml;
using System.Xml.Schema;
using Altova.Xml;
using Altova.Types;

// simpleType altova:OrderClassification
public class OrderClassification : Altova.Xml.TypeBase {
	public static Altova.Xml.Meta.SimpleType StaticInfo {
		get {
			return new Altova.Xml.Meta.SimpleType(Package_TypeInfo.binder.Types[Package_TypeInfo._altova_ti_altova_OrderClassification]);
		}
	}
	
	public OrderClassification(XmlNode init) : base(init) {
		instantiateMembers();
	}
	private void instantiateMembers() {
	}
	public enum EnumValues { eM, eS, Invalid = -1}
}

}
