/*
 * Wraps one XmlNode whose text belongs to a two-value enumeration. The text is exposed both as a
 * raw string Value and as an EnumValues member through EnumerationValue, and both views use the
 * same binder member descriptor. SetXsiType stamps the node with an xsi:type attribute, and
 * Enumerator yields OrderTypeType wrappers.
 */
using System;
using System.Xml;
using Altova.Xml;

namespace XmlV2Class.Sales_Invoice
{
	public class OrderTypeType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(
					Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_OrderTypeType]
				);
			}
		}

		public OrderTypeType(XmlNode init) : base(init) {
			// hook to instantiate members
			instantiateMembers();
		}

		private void instantiateMembers() {
		}

		/// <summary>
		/// The numeric values double as facet indexes in the EnumerationValue setter, so reordering
		/// these members changes which string gets written.
		/// </summary>
		public enum EnumValues
		{
			eOPEN = 0,
			eCLOSED = 1,

			Invalid = -1,
		}

		/// <summary>
		/// The node text is mapped to an index over the facet range 0 to 2 and cast to EnumValues.
		/// For example, text equal to facet 0 yields eOPEN.
		/// </summary>
		public EnumValues EnumerationValue { get {
			Altova.TypeInfo.MemberInfo __mi = Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_OrderTypeType_altova_unnamed];
			return (EnumValues)GetEnumerationIndex(__mi, XmlTreeOperations.CastToString(Node, __mi), 0, 2);
		} set {
			Altova.TypeInfo.MemberInfo __mi = Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_OrderTypeType_altova_unnamed];
			// Only eOPEN (0) and eCLOSED (1) pass this check. eCLOSED writes
			// facets[1].stringValue, while Invalid or any other cast integer throws
			// IndexOutOfRangeException and leaves the node unchanged.
			if (value >= 0 && value <= EnumValues.eCLOSED)
				XmlTreeOperations.SetValue(this.Node, __mi, __mi.DataType.facets[(int)value].stringValue);
			else
				throw new IndexOutOfRangeException();
		} }

		/// <summary>
		/// This setter bypasses the enumeration check, so any string can be written here.
		/// </summary>
		public string Value { get {
			Altova.TypeInfo.MemberInfo __mi = Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_OrderTypeType_altova_unnamed];
			return XmlTreeOperations.CastToString(Node, __mi);
		} set {
			Altova.TypeInfo.MemberInfo __mi = Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_OrderTypeType_altova_unnamed];
			XmlTreeOperations.SetValue(this.Node, __mi, value);
		} }

		/// <summary>
		/// Sets xsi:type in the XML Schema instance namespace to the unqualified name OrderType.
		/// </summary>
		public void SetXsiType() {
			XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("OrderType", ""));
		}

		internal new class Enumerator : EnumeratorBase {
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current { get { return new OrderTypeType((XmlNode)InnerCurrent); } }
		}
	}
}
