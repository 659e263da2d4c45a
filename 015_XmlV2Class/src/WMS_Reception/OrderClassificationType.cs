/*
 * Wraps one XmlNode whose content is exposed as raw text through Value and as EnumValues through
 * EnumerationValue. Both views read and write via the same member entry in
 * WMS_Reception_TypeInfo.binder, so a write through either one changes what the other reads.
 * SetXsiType marks the node with an explicit xsi:type.
 */
namespace XmlV2Class.WMS_Reception {
using System;
using System.Xml;
using System.Xml.Schema;
using System.Collections;
using Altova.Xml;
using Altova.XmlSchema;
using Altova.Types;
using Altova.TypeInfo;

	public class OrderClassificationType : Altova.Xml.TypeBase
	{

		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(WMS_Reception_TypeInfo.binder.Types[WMS_Reception_TypeInfo._altova_ti_altova_OrderClassificationType]); }
		}		

		public OrderClassificationType(XmlNode init) : base(init)
		{ 
			instantiateMembers();
		}


		private void instantiateMembers()
		{	
		}



		// Enumeration facet values
		public enum EnumValues
		{
			eM,
			eS,
			Invalid = -1
		}

		public EnumValues EnumerationValue
		{
			get	{
				Altova.TypeInfo.MemberInfo mi = WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_OrderClassificationType_altova_unnamed];
				// The facet index is cast straight to EnumValues, so index 0 reads as eM, 1 as eS,
				// and -1 as Invalid.
				return (EnumValues)TypeBase.GetEnumerationIndex(mi, XmlTreeOperations.CastToString(Node, mi), 0, 2);
			}
			set {
				Altova.TypeInfo.MemberInfo mi = WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_OrderClassificationType_altova_unnamed];
				// Only eM (0) and eS (1) pass; for eS the setter writes facets[1].stringValue,
				// while Invalid or any other cast integer throws before the node is touched.
				if (value >= EnumValues.eM && value <= EnumValues.eS)
					XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value].stringValue);
				else
					throw new IndexOutOfRangeException();
			}
		}

		public string Value
		{
			get	{
				Altova.TypeInfo.MemberInfo mi = WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_OrderClassificationType_altova_unnamed];
				
				return XmlTreeOperations.CastToString(Node, mi);
			}
			// Writes the string as given, without the range check that EnumerationValue's setter
			// applies.
			set {
				Altova.TypeInfo.MemberInfo mi = WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_OrderClassificationType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

		public void SetXsiType()
		{
			// Adds xsi:type naming OrderClassification with an empty namespace.
			XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("OrderClassification", ""));
		}


		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner) {}
			public override object Current
			{ 
				get	{ return new OrderClassificationType((XmlNode) InnerCurrent); }
			}	
		}

	}
}
