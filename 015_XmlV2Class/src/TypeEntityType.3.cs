/*
 * Wraps one XML node whose text must be one of eight entity kinds, and exposes it as raw text
 * through Value or as an EnumValues ordinal through EnumerationValue. Both accessors fetch the
 * same member description from the shared binder tables and pass it, with the wrapped Node, to the
 * tree operations, so a write through one shows up in the other. SetXsiType can also mark the node
 * with its schema type name.
 */
using Altova.Xml;
using System;
using System.Collections.Generic;
using System.Xml;

namespace XmlV2Class.Sales_Invoice_Service_Item
{
	/// <summary>
	/// A complex type.
	/// </summary>
	public  class TypeEntityType : TypeBase
	{
		/// <summary>
		/// Provides access to static meta information that describes the XML type content defined by the schema.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				// Each read builds a new ComplexType over the binder's type entry for this class.
				return new Altova.Xml.Meta.ComplexType(Sales_Invoice_Service_Item_TypeInfo.binder.Types[Sales_Invoice_Service_Item_TypeInfo._altova_ti_altova_TypeEntityType]);
			}
		}
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			public override object Current
			{
				get
				{
					// A new wrapper is made per read of Current; the cast throws
					// InvalidCastException if the item is not an XmlNode.
					return new TypeEntityType((XmlNode)InnerCurrent);
				}
			}
		}
		public enum EnumValues 
		 : int
		{
			eCUSTOMS_BROKER,
			eWAREHOUSE,
			eSUPPLIER,
			eCUSTOMER,
			eCOMPANY,
			eINSURANCE,
			eCARRIER,
			eSUPPLIER_CARRIER,
			/// <summary>
			/// Invalid is -1, outside the 0 to 7 range the setter accepts, so assigning it throws.
			/// </summary>
			Invalid = -1
		}
		public TypeEntityType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
		/// <summary>
		/// <para>A list of entity types.</para>
		/// </summary>
		public TypeEntityType.EnumValues EnumerationValue
		{
			get
			{
				Altova.TypeInfo.MemberInfo memInfo = Sales_Invoice_Service_Item_TypeInfo.binder.Members[Sales_Invoice_Service_Item_TypeInfo._altova_mi_altova_TypeEntityType_altova_unnamed];
				// The facet search starts at facet 0 and spans 8 entries, so ordinals line up
				// one-to-one with facet positions.
				return (TypeEntityType.EnumValues)GetEnumerationIndex(memInfo, Altova.Xml.XmlTreeOperations.CastToString(Node, memInfo), 0, 8);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memInfo = Sales_Invoice_Service_Item_TypeInfo.binder.Members[Sales_Invoice_Service_Item_TypeInfo._altova_mi_altova_TypeEntityType_altova_unnamed];
				// The ordinal indexes the facets directly, so eCARRIER (6) writes the string of
				// facets[6]; a negative value or one of 8 or more throws IndexOutOfRangeException
				// and writes nothing.
				if (value >= 0 && (int)value < 8) Altova.Xml.XmlTreeOperations.SetValue(Node, memInfo, memInfo.DataType.facets[(int)value].stringValue);
				else throw new IndexOutOfRangeException();
			}
		
		}
		/// <summary>
		/// <para>A list of entity types.</para>
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo memInfo = Sales_Invoice_Service_Item_TypeInfo.binder.Members[Sales_Invoice_Service_Item_TypeInfo._altova_mi_altova_TypeEntityType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, memInfo);
			}	
			set
			{
				Altova.TypeInfo.MemberInfo memInfo = Sales_Invoice_Service_Item_TypeInfo.binder.Members[Sales_Invoice_Service_Item_TypeInfo._altova_mi_altova_TypeEntityType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, memInfo, value);
			}
		}

		
		/// <summary>
		/// Assigns the current XML node an xsi:type attribute.
		/// </summary>
		public  void  SetXsiType()
		{
				// Writes an xsi:type attribute in the XML Schema instance namespace holding the
				// unqualified name TypeEntity.
				XmlTreeOperations.SetAttribute(Node, "xsi:type","http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("TypeEntity",""));
		}
	}
}
