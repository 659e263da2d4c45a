/*
 * Wraps one XmlNode and exposes its content as a string Value. Both accessors fetch the member
 * descriptor from Sales_Invoice_TypeInfo.binder on each call and delegate conversion to
 * XmlTreeOperations. Enumerator wraps each node of an inner enumerator as a RequisitionNumberType.
 */
using System.Xml;
using Altova.Xml;

namespace XmlV2Class.Sales_Invoice
{
	public class RequisitionNumberType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Builds a new ComplexType every time it is read, so callers get distinct instances.
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(
					Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_RequisitionNumberType]
				);
			}
		}

		public RequisitionNumberType(XmlNode init) : base(init) {
			// hook to instantiate members
			instantiateMembers();
		}

		private void instantiateMembers() {
		}

		public string Value { get {
			Altova.TypeInfo.MemberInfo __mi = Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_RequisitionNumberType_altova_unnamed];
			return XmlTreeOperations.CastToString(Node, __mi);
		} set {
			Altova.TypeInfo.MemberInfo __mi = Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_RequisitionNumberType_altova_unnamed];
			XmlTreeOperations.SetValue(this.Node, __mi, value);
		} }

		internal new class Enumerator : EnumeratorBase {
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			/// <summary>
			/// Each read allocates a new wrapper, and the cast throws InvalidCastException when the
			/// inner item is not an XmlNode.
			/// </summary>
			public override object Current { get { return new RequisitionNumberType((XmlNode)InnerCurrent); } }
		}
	}
}
