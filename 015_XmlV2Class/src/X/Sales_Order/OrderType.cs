/*
 * Wraps an XML node whose string content is one of two facet values. EnumerationValue maps that
 * content to and from EnumValues through the member's facet list, and Value gives the same content
 * as raw text. SetXsiType marks the node with an explicit xsi:type, and Enumerator turns a
 * sequence of nodes into wrappers.
 */
using System;
using System.Collections;
using Altova.Xml;

namespace XmlV2Class.Sales_Order
{
	/// <summary>
	/// Represents type "OrderTypeType", derived from xs:string.
	/// </summary>
	public class OrderTypeType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_OrderTypeType]);
			}
		}

		public OrderTypeType(System.Xml.XmlNode init) : base(init) 
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}

		/// <summary>
		/// eOPEN and eCLOSED are used as indexes into mi.DataType.facets; Invalid (-1) falls
		/// outside the 0 to 1 range the setter accepts.
		/// </summary>
		public enum EnumValues
		{
			eOPEN = 0,
			eCLOSED = 1,
			Invalid = -1
		}

		public EnumValues EnumerationValue
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_OrderTypeType_altova_unnamed];
				// Passes the node text with the bounds 0 and 2, matching the setter's 0 <= index <
				// 2 check, and casts the int result straight to EnumValues.
				return (EnumValues)GetEnumerationIndex(mi, XmlTreeOperations.CastToString(Node, mi), 0, 2);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_OrderTypeType_altova_unnamed];
				// eCLOSED (1) writes the text of facets[1]; Invalid (-1), or any int cast to
				// EnumValues that is 2 or more, throws IndexOutOfRangeException and leaves the
				// node unchanged.
				if ((int)value >= 0 && (int)value < 2)
					XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value].stringValue);
				else
					throw new IndexOutOfRangeException();
			}
		}


		/// <summary>
		/// Same member as EnumerationValue, but the setter writes any string with no check against
		/// the facets.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_OrderTypeType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_OrderTypeType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}


		/// <summary>
		/// Writes a xsi:type attribute of the "OrderType" type to this node.
		/// </summary>
		public void SetXsiType() {
			// The type name written is OrderType with an empty namespace URI, not the class name
			// OrderTypeType.
			XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("OrderType", ""));
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current
			{
				// Every read of Current makes a new wrapper; an inner item that is not an XmlNode
				// throws InvalidCastException.
				get	{ return new OrderTypeType((System.Xml.XmlNode) InnerCurrent); }
			}
		}	
	}
}
