/*
 * Wraps an XML node whose text holds one of seven enumerated codes and exposes it both as raw text
 * through Value and as an EnumValues index through EnumerationValue. Both properties resolve the
 * same member info from Packing_List_Item_TypeInfo.binder, so they read and write the same text.
 */
using System;
using Altova.Xml;
using System.Collections;

namespace XmlV2Class.Packing_List_Item
{
	public class MethodOfValuationType : Altova.Xml.TypeBase
	{
		public new static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Packing_List_Item_TypeInfo.binder.Types[Packing_List_Item_TypeInfo._altova_ti_altova_MethodOfValuationType]);
			}
		}
		
		
		public MethodOfValuationType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		private void instantiateMembers()
		{
		}

		/// <summary>
		/// The member order must match the facet order in the member's data type, because the
		/// setter uses the numeric value as the facet index.
		/// </summary>
		public enum EnumValues
		{
			eTVS,
			eCV,
			eTV,
			eTVI,
			eUPVS,
			eRV,
			eLR,
			Invalid = -1
		}
		
		public MethodOfValuationType.EnumValues EnumerationValue
		{
			get
			{
     			Altova.TypeInfo.MemberInfo info0 = Packing_List_Item_TypeInfo.binder.Members[Packing_List_Item_TypeInfo._altova_mi_altova_MethodOfValuationType_altova_unnamed];
				return (MethodOfValuationType.EnumValues)GetEnumerationIndex(info0, XmlTreeOperations.CastToString(Node, info0), 0, 7);
			}
			set
			{
     			Altova.TypeInfo.MemberInfo info0 = Packing_List_Item_TypeInfo.binder.Members[Packing_List_Item_TypeInfo._altova_mi_altova_MethodOfValuationType_altova_unnamed];
				// Example: eCV is 1, so facets[1].stringValue is written, while Invalid (-1) or a
				// cast such as (EnumValues)7 throws IndexOutOfRangeException before the node is
				// touched.
				if ((int)value >= 0 && (int)value < 7)
					XmlTreeOperations.SetValue(Node, info0, info0.DataType.facets[(int)value].stringValue);
				else
					throw new IndexOutOfRangeException();
			}
		}
		
		public System.String Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo info0 = Packing_List_Item_TypeInfo.binder.Members[Packing_List_Item_TypeInfo._altova_mi_altova_MethodOfValuationType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node,info0);
			}
			set
			{
				Altova.TypeInfo.MemberInfo info0 = Packing_List_Item_TypeInfo.binder.Members[Packing_List_Item_TypeInfo._altova_mi_altova_MethodOfValuationType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, info0, value);
			}
		}
		public void SetXsiType()
		{
			// Marks the element with an xsi:type attribute in the XML Schema instance namespace,
			// naming the unqualified type MethodOfValuation.
			XmlTreeOperations.SetAttribute(Node, "xsi:type", 
			 "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("MethodOfValuation",""));
		}
		
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator (IEnumerator inner) : base (inner) {}
			public override object Current{
				get {return new MethodOfValuationType((System.Xml.XmlNode)InnerCurrent);}
			}
		}
		
	}
}
