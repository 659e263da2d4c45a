/*
 * Wraps one XML node whose text must be one of nine location kinds, readable as raw text through
 * Value or as an EnumValues ordinal through EnumerationValue. Both take the same member
 * description from the shared binder tables, so they act on one text value. Unlike the other
 * enumerated wrappers here, the ordinals are shifted one place against the facet list.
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
	public  class LocationTypeType : TypeBase
	{
		/// <summary>
		/// Provides access to static meta information that describes the XML type content defined by the schema.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Sales_Invoice_Service_Item_TypeInfo.binder.Types[Sales_Invoice_Service_Item_TypeInfo._altova_ti_altova_LocationTypeType]);
			}
		}
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			public override object Current
			{
				get
				{
					// A new wrapper is made per read of Current; the cast throws for any item that
					// is not an XmlNode.
					return new LocationTypeType((XmlNode)InnerCurrent);
				}
			}
		}
		public enum EnumValues 
		 : int
		{
			eFOR,
			eCOM,
			eWDC,
			eCBW,
			eMIX,
			eTCL,
			eCLI,
			eSUP,
			eCUS,
			/// <summary>
			/// Invalid is -1 and falls outside the 0 to 8 range the setter accepts, so assigning it
			/// throws.
			/// </summary>
			Invalid = -1
		}
		public LocationTypeType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		private void instantiateMembers()
		{
		}
		public LocationTypeType.EnumValues EnumerationValue
		{
			get
			{
				Altova.TypeInfo.MemberInfo memInfo = Sales_Invoice_Service_Item_TypeInfo.binder.Members[Sales_Invoice_Service_Item_TypeInfo._altova_mi_altova_LocationTypeType_altova_unnamed];
				// The search starts at facet 1 and spans 9 entries, matching the +1 shift the
				// setter applies.
				return (LocationTypeType.EnumValues)GetEnumerationIndex(memInfo, Altova.Xml.XmlTreeOperations.CastToString(Node, memInfo), 1, 9);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memInfo = Sales_Invoice_Service_Item_TypeInfo.binder.Members[Sales_Invoice_Service_Item_TypeInfo._altova_mi_altova_LocationTypeType_altova_unnamed];
				// Ordinals are shifted by one, so eFOR (0) writes facets[1] and eCUS (8) writes
				// facets[9]; a negative value or one of 9 or more throws IndexOutOfRangeException
				// before anything is written.
				if (value >= 0 && (int)value < 9) Altova.Xml.XmlTreeOperations.SetValue(Node, memInfo, memInfo.DataType.facets[(int)value + 1].stringValue);
				else throw new IndexOutOfRangeException();
			}
		
		}
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo memInfo = Sales_Invoice_Service_Item_TypeInfo.binder.Members[Sales_Invoice_Service_Item_TypeInfo._altova_mi_altova_LocationTypeType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, memInfo);
			}	
			set
			{
				Altova.TypeInfo.MemberInfo memInfo = Sales_Invoice_Service_Item_TypeInfo.binder.Members[Sales_Invoice_Service_Item_TypeInfo._altova_mi_altova_LocationTypeType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, memInfo, value);
			}
		}

		
		/// <summary>
		/// Assigns the current XML node an xsi:type attribute.
		/// </summary>
		public  void  SetXsiType()
		{
				// Writes an xsi:type attribute in the XML Schema instance namespace holding the
				// unqualified name LocationType.
				XmlTreeOperations.SetAttribute(Node, "xsi:type","http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("LocationType",""));
		}
	}
}
