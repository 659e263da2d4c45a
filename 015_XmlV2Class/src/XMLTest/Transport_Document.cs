/*
 * Two wrapper types that extend existing types without adding members. RootTag passes its node on
 * and reuses MessageType's member setup. CompanyType inherits the attribute and both element
 * accessors from CompanyType5, whose constructor builds them before CompanyType's own empty setup
 * runs.
 */
namespace XmlV2Class.Transport_Document {
	public class RootTag : Transport_Document.MessageType {
		public static new Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_RootTag]);
			}
		}
		public RootTag(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}
		/// <summary>
		/// Hides the base method with new; all member setup here comes from
		/// MessageType.instantiateMembers.
		/// </summary>
		private new void instantiateMembers() {
			base.instantiateMembers();
		}
		internal class Enumerator : EnumeratorBase {
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {
			}
			public override object Current {
				get {
					return new RootTag((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
	}

	public partial class CompanyType : Transport_Document.CompanyType5 {
		public static new Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_CompanyType]);
			}
		}
		public CompanyType(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}
		/// <summary>
		/// Adds nothing, so a CompanyType exposes exactly the three accessors built by the
		/// CompanyType5 constructor.
		/// </summary>
		private new void instantiateMembers() {
		}
		internal class Enumerator : EnumeratorBase {
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {
			}
			public override object Current {
				get {
					return new CompanyType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
	}
}
