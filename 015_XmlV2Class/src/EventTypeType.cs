/*
 * Wraps an XML node whose text is one of a fixed set of strings and offers two views of that same
 * text. EnumerationValue maps it to and from the EnumValues members, and Value reads and writes
 * the raw string. Both go through one member entry in Purchase_Order_TypeInfo.binder, so a write
 * through either is seen by the other. SetXsiType marks the element with its schema type name, and
 * the nested Enumerator yields EventTypeType wrappers.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using Altova.Xml;
using System.Collections;
using Altova.Types;

namespace XmlV2Class.Purchase_Order
{
	// XmlSchemaComplexType: EventTypeType
	public class EventTypeType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(XmlV2Class.Purchase_Order.Purchase_Order_TypeInfo.binder.Types[XmlV2Class.Purchase_Order.Purchase_Order_TypeInfo._altova_ti_altova_EventTypeType]);
			}
		}
	
		public EventTypeType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
	
		private void instantiateMembers()
		{
		}
	
		//                                     <xsd:extension base="xsd:string">
		public EventTypeType.EnumValues EnumerationValue
		{
			get
			{
				Altova.TypeInfo.MemberInfo value_meminfo = Purchase_Order_TypeInfo.binder.Members[Purchase_Order_TypeInfo._altova_mi_altova_EventTypeType_altova_unnamed];
				// The bounds 0 and 3 match the three named members of EnumValues. Keep them in
				// step with the setter's range check if members change.
				return (EnumValues) Altova.Xml.TypeBase.GetEnumerationIndex(value_meminfo, XmlTreeOperations.CastToString(Node, value_meminfo), 0, 3);
			}
			
			set
			{
				Altova.TypeInfo.MemberInfo value_meminfo = Purchase_Order_TypeInfo.binder.Members[Purchase_Order_TypeInfo._altova_mi_altova_EventTypeType_altova_unnamed];
				// Only eDAILY through eMONTHLY (0 to 2) pass. The ordinal then serves as the facet
				// index, so eWEEKLY (1) writes facets[1].stringValue, while Invalid (-1) throws.
				if (value >= EnumValues.eDAILY && value <= EnumValues.eMONTHLY)
					XmlTreeOperations.SetValue(Node, value_meminfo, value_meminfo.DataType.facets[(int) value].stringValue);
				else
					throw new IndexOutOfRangeException();
			}
		}
	
		//                                     <xsd:extension base="xsd:string">
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo value_meminfo = Purchase_Order_TypeInfo.binder.Members[Purchase_Order_TypeInfo._altova_mi_altova_EventTypeType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, value_meminfo);
			}
			set
			{
				Altova.TypeInfo.MemberInfo value_meminfo = Purchase_Order_TypeInfo.binder.Members[Purchase_Order_TypeInfo._altova_mi_altova_EventTypeType_altova_unnamed];
				// Writes the string as given, with no check against the enumeration.
				XmlTreeOperations.SetValue(Node, value_meminfo, value);
			}
		}
	
	
		public void SetXsiType() {
			XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("EventType", ""));
		}
		
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}
			
			public override object Current
			{
				get
				{
					return new EventTypeType((XmlNode) InnerCurrent);
				}
			}
		}
		/// <summary>
		/// The named members' ordinals double as facet indexes in the setter, and Invalid sits at
		/// -1, outside that range.
		/// </summary>
		public enum EnumValues
		{
			eDAILY,
			eWEEKLY,
			eMONTHLY,
			Invalid = -1
		}
	} // EventTypeType
} // XmlV2Class.Purchase_Order
