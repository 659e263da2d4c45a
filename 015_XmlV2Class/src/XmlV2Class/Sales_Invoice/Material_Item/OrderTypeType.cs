/*
 * Wraps one XML node holding one of two codes, seen either as an EnumValues member via
 * EnumerationValue or as plain text via Value. Both resolve their member entry from the shared
 * binder tables on every call. SetXsiType adds an explicit type name, and the nested Enumerator
 * turns each node of an inner sequence into a new instance.
 */
namespace XmlV2Class.Sales_Invoice_Material_Item
{
	using System;
	using System.Collections;
	using System.Xml;
	using Altova.Xml;
	
	public class OrderTypeType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Sales_Invoice_Material_Item_TypeInfo.binder.Types[Sales_Invoice_Material_Item_TypeInfo._altova_ti_altova_OrderTypeType]);
			}
		}
	
		public OrderTypeType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}
		
		public OrderTypeType.EnumValues EnumerationValue
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_OrderTypeType_altova_unnamed];
				// Bounds 0 and 2 match the two named members, eOPEN and eCLOSED.
				return (OrderTypeType.EnumValues)Altova.Xml.TypeBase.GetEnumerationIndex(mi, XmlTreeOperations.CastToString(Node, mi), 0, 2);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_OrderTypeType_altova_unnamed];
				// Invalid (-1) and any integer cast above 1 throw IndexOutOfRangeException.
				// eCLOSED (1) writes facets[1].stringValue, so reordering the members changes
				// which text is written.
				if (value >= 0 && (int)value < 2) XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value].stringValue); else throw new System.IndexOutOfRangeException();
			}
		}
		
		public enum EnumValues
		{
			eOPEN = 0,
			eCLOSED = 1,
			Invalid = -1,
		}
		
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_OrderTypeType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_OrderTypeType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
	
		public void SetXsiType()
		{
			// The xsi:type value is the name OrderType with an empty namespace, placed in the XML
			// Schema instance namespace.
			XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("OrderType", ""));
		}


		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}

			public override System.Object Current
			{
				get
				{
					return new OrderTypeType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
	}
}
