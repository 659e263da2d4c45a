/*
 * Wraps one XML node whose text maps onto six listed codes, available as a plain string via Value
 * and as an EnumValues member via EnumerationValue. Both properties resolve the same binder member
 * entry, so changes through either show in the other. Each enum ordinal doubles as an index into
 * that member's facet list, and the nested Enumerator wraps each node of an inner enumeration.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;

namespace XmlV2Class.Sales_Invoice_Material_Item
{
	public class TypeOfMaterialType : Altova.Xml.TypeBase
{
		public enum EnumValues
		{
			eFERT, // FERT
			eHALB, // HALB
			eZERS, // ZERS
			eZFHM, // ZFHM
			eZHIB, // ZHIB
			eZROH, // ZROH
			Invalid = -1
		};
				
		public static Altova.Xml.Meta.ComplexType StaticInfo		{
			get			{
				return new Altova.Xml.Meta.ComplexType(Sales_Invoice_Material_Item_TypeInfo.binder.Types[Sales_Invoice_Material_Item_TypeInfo._altova_ti_altova_TypeOfMaterialType]);
			}
		}
		public TypeOfMaterialType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
		public TypeOfMaterialType.EnumValues EnumerationValue
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_TypeOfMaterialType_altova_unnamed];
				// Passes the node's text to the base class with bounds 0 and 6, covering the six
				// named members.
				return (TypeOfMaterialType.EnumValues) GetEnumerationIndex(mi, Altova.Xml.XmlTreeOperations.CastToString(Node, mi), 0, 6);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_TypeOfMaterialType_altova_unnamed];
				// Ordinals 0 to 5 pass; Invalid throws IndexOutOfRangeException. For example eZHIB
				// is ordinal 4 and writes facets[4].stringValue.
				if((int)value >= 0 && (int)value < 6)
					Altova.Xml.XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value].stringValue);
				else
					throw new IndexOutOfRangeException();
			}
		}
		// Accessors for content and text data
		public System.String Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_TypeOfMaterialType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_TypeOfMaterialType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		public void SetXsiType()
		{
			// Sets the xsi:type attribute in the XML Schema instance namespace to the unqualified
			// name TypeOfMaterial.
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("TypeOfMaterial", ""));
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
					return new TypeOfMaterialType((XmlNode) InnerCurrent);
				}
			}

		};
}
}
