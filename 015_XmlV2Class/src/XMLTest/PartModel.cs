/*
 * Wraps an XML node as a PartModel with no members beyond its generic base; its enumerator turns
 * each node from an inner sequence into a fresh PartModel.
 */
namespace XmlV2Class.Transport_Document {
	public partial class PartModel : Altova.Xml.TypeBase<PartModel> {
		public static new Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_PartModel]);
			}
		}
		public PartModel(System.Xml.XmlNode init) : base(init) {
		}
		internal class Enumerator : EnumeratorBase {
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {
			}
			public override object Current {
				get {
					return new PartModel((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
	}
}
