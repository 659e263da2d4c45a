/*
 * Wraps an XML node of arbitrary content with no typed members, as the Log2 accessor returns; its
 * enumerator turns each inner node into a fresh anyType.
 */
namespace XmlV2Class.Transport_Document.xs {
	public class anyType : Altova.Xml.TypeBase {
		public static new Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_xs_anyType]);
			}
		}
		public anyType(System.Xml.XmlNode init) : base(init) {
		}
		internal class Enumerator : EnumeratorBase {
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {
			}
			public override object Current {
				get {
					return new anyType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
	}
}
