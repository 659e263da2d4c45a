/*
 * Wraps an XML node whose text is one of six fixed strings. EnumerationValue maps that text to and
 * from EnumValues, and Value reads and writes it as a plain string. Both use the same member entry
 * in Purchase_Order_TypeInfo.binder, so they view the same content. SetXsiType writes the schema
 * type name into xsi:type, and the nested Enumerator wraps each node of a walk as a
 * ServiceTypeType.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using Altova.Xml;
using System.Collections;
using Altova.Types;

namespace XmlV2Class.Purchase_Order
{
	// XmlSchemaComplexType: ServiceTypeType
	public class ServiceTypeType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(XmlV2Class.Purchase_Order.Purchase_Order_TypeInfo.binder.Types[XmlV2Class.Purchase_Order.Purchase_Order_TypeInfo._altova_ti_altova_ServiceTypeType]);
			}
		}
	
		public ServiceTypeType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
	
		private void instantiateMembers()
		{
		}
	
		//                                     <xsd:extension base="xsd:string">
		public ServiceTypeType.EnumValues EnumerationValue
		{
			get
			{
				Altova.TypeInfo.MemberInfo value_meminfo = Purchase_Order_TypeInfo.binder.Members[Purchase_Order_TypeInfo._altova_mi_altova_ServiceTypeType_altova_unnamed];
				// The bounds 0 and 6 match the six named members of EnumValues. Change them
				// together with the setter's check.
				return (EnumValues) Altova.Xml.TypeBase.GetEnumerationIndex(value_meminfo, XmlTreeOperations.CastToString(Node, value_meminfo), 0, 6);
			}
			
			set
			{
				Altova.TypeInfo.MemberInfo value_meminfo = Purchase_Order_TypeInfo.binder.Members[Purchase_Order_TypeInfo._altova_mi_altova_ServiceTypeType_altova_unnamed];
				// Only eTRANSPORT through eOTHER (0 to 5) pass. The ordinal selects the facet, so
				// eINSURANCE (3) writes facets[3].stringValue, while Invalid (-1) throws.
				if (value >= EnumValues.eTRANSPORT && value <= EnumValues.eOTHER)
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
				Altova.TypeInfo.MemberInfo value_meminfo = Purchase_Order_TypeInfo.binder.Members[Purchase_Order_TypeInfo._altova_mi_altova_ServiceTypeType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, value_meminfo);
			}
			set
			{
				Altova.TypeInfo.MemberInfo value_meminfo = Purchase_Order_TypeInfo.binder.Members[Purchase_Order_TypeInfo._altova_mi_altova_ServiceTypeType_altova_unnamed];
				// Stores the string unchanged, without checking it against the enumeration.
				XmlTreeOperations.SetValue(Node, value_meminfo, value);
			}
		}
	
	
		public void SetXsiType() {
			// Sets xsi:type in the XML Schema instance namespace to the unqualified name
			// ServiceType.
			XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("ServiceType", ""));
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
					return new ServiceTypeType((XmlNode) InnerCurrent);
				}
			}
		}
		/// <summary>
		/// Ordinals 0 to 5 double as facet indexes in the setter, so reordering members changes
		/// which string gets written.
		/// </summary>
		public enum EnumValues
		{
			eTRANSPORT,
			eCUSTOMS,
			eSTORAGE,
			eINSURANCE,
			eFINANCIAL,
			eOTHER,
			Invalid = -1
		}
	} // ServiceTypeType
} // XmlV2Class.Purchase_Order
