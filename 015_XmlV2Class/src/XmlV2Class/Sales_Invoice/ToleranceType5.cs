/*
 * Wraps one XmlNode and exposes its content as a decimal Value. Reads convert the node text
 * through CastToDecimal and writes pass the decimal to SetValue, each using a member descriptor
 * fetched from Sales_Invoice_TypeInfo.binder. Enumerator yields ToleranceType5 wrappers.
 */
using System.Xml;
using Altova.Xml;

namespace XmlV2Class.Sales_Invoice
{
	public class ToleranceType5 : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Constructs a fresh ComplexType on every read.
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(
					Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_ToleranceType5]
				);
			}
		}

		public ToleranceType5(XmlNode init) : base(init) {
			// hook to instantiate members
			instantiateMembers();
		}

		private void instantiateMembers() {
		}

		/// <summary>
		/// The getter and setter use the same binder member, so a decimal written here is read back
		/// through that member's conversion.
		/// </summary>
		public decimal Value { get {
			Altova.TypeInfo.MemberInfo __mi = Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_ToleranceType5_altova_unnamed];
			return XmlTreeOperations.CastToDecimal(Node, __mi);
		} set {
			Altova.TypeInfo.MemberInfo __mi = Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_ToleranceType5_altova_unnamed];
			XmlTreeOperations.SetValue(this.Node, __mi, value);
		} }

		internal new class Enumerator : EnumeratorBase {
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			/// <summary>
			/// A new wrapper is created per read, and the cast throws for any inner item that is
			/// not an XmlNode.
			/// </summary>
			public override object Current { get { return new ToleranceType5((XmlNode)InnerCurrent); } }
		}
	}
}
