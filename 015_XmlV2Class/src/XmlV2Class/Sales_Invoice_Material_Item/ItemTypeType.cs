/*
 * Wraps one XML node whose text maps onto a two-value list, offering it as a raw string through
 * Value and as an EnumValues member through EnumerationValue. Both properties fetch the same
 * binder member entry, so a write through either is seen by the other. Enum ordinals act as
 * indexes into that member's facet list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;

namespace XmlV2Class.Sales_Invoice_Material_Item
{
	public class ItemTypeType : Altova.Xml.TypeBase
{
		public enum EnumValues
		{
			eP, // P
			eM, // M
			Invalid = -1
		};
				
		public static Altova.Xml.Meta.ComplexType StaticInfo		{
			get			{
				return new Altova.Xml.Meta.ComplexType(Sales_Invoice_Material_Item_TypeInfo.binder.Types[Sales_Invoice_Material_Item_TypeInfo._altova_ti_altova_ItemTypeType]);
			}
		}
		public ItemTypeType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
		public ItemTypeType.EnumValues EnumerationValue
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_ItemTypeType_altova_unnamed];
				// The text read from the node is handed to the base class with bounds 0 and 2, the
				// span of the two named members.
				return (ItemTypeType.EnumValues) GetEnumerationIndex(mi, Altova.Xml.XmlTreeOperations.CastToString(Node, mi), 0, 2);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_ItemTypeType_altova_unnamed];
				// Only ordinals 0 and 1 pass; Invalid or any cast integer outside throws
				// IndexOutOfRangeException without writing. Setting eM (1) writes
				// facets[1].stringValue.
				if((int)value >= 0 && (int)value < 2)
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
				Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_ItemTypeType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_ItemTypeType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		public void SetXsiType()
		{
			// Adds an xsi:type attribute in the XML Schema instance namespace whose value is the
			// unqualified name ItemType.
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("ItemType", ""));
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
					return new ItemTypeType((XmlNode) InnerCurrent);
				}
			}

		};
}
}
