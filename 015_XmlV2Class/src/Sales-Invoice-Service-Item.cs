/*
 * Wraps existing XML nodes in typed classes, mostly in pairs: a class backed by ComplexType
 * metadata that reads and writes the node's text through a Value string, and a matching "2" class
 * that only exposes SimpleType metadata. Every class receives its XmlNode in the constructor and
 * keeps no fields of its own beyond what TypeBase holds. Each accessor looks up its member
 * descriptor in the shared Sales_Invoice_Service_Item_TypeInfo.binder tables on every call, then
 * reads or writes the node through XmlTreeOperations. The Incoterm wrapper also maps its enum to
 * the schema's enumeration facets by position and can stamp an xsi:type attribute. Nested
 * Enumerator classes turn an enumeration of XmlNodes into wrapper objects, building a new wrapper
 * for each Current read.
 */
using System;
using System.Xml;
using System.Reflection;
using System.Collections;
using Altova.Xml;
using Altova.Types;
using Altova.TypeInfo;
                
namespace XmlV2Class
{
	namespace Sales_Invoice_Service_Item
    {
		// IncotermType
		
		public class IncotermType : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Builds a new ComplexType on every read from the binder's Types table, at the slot
			/// named by _altova_ti_altova_IncotermType, so two reads return distinct objects that
			/// describe the same schema type.
			/// </summary>
			public static Altova.Xml.Meta.ComplexType StaticInfo {
				get {
					 return new Altova.Xml.Meta.ComplexType(Sales_Invoice_Service_Item_TypeInfo.binder.Types[Sales_Invoice_Service_Item_TypeInfo._altova_ti_altova_IncotermType]); 
				}
			}
			
			/// <summary>
			/// Hands the node to TypeBase, whose Node property every accessor below reads and
			/// writes. The wrapper keeps no copy of the text, so changes made through another
			/// wrapper of the same node show up here.
			/// </summary>
			public IncotermType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			
			/// <summary>
			/// Called last in the constructor. It has an empty body, so construction builds no
			/// child wrappers and all data stays in the node.
			/// </summary>
			private void instantiateMembers()
			{
				
			}
			
			/// <summary>
			/// The members take implicit values 0 to 18 in declared order, and both
			/// EnumerationValue accessors treat that value as a position in the facet list.
			/// Reordering or inserting a member therefore shifts every mapping. For example, eCOL
			/// is 3, so assigning it writes facets[3].stringValue. Invalid is pinned to -1, outside
			/// that range.
			/// </summary>
			public enum EnumValues 
			{
				eCFR,
				eCIF,
				eCIP,
				eCOL,
				eCPT,
				eDAF,
				eDAP,
				eDAT,
				eDDP,
				eDDU,
				eDEQ,
				eDES,
				eEXW,
				eFAS,
				eFCA,
				eFOB,
				eN_A,
				ePPA,
				ePPD,
				Invalid = -1
			};

			/// <summary>
			/// Reads the node's text and asks GetEnumerationIndex for its position, passing 0 and
			/// 19 as the bounds that cover the 19 named members. The integer is cast straight to
			/// the enum, and a C# enum cast never fails, so a returned -1 reads as Invalid.
			/// </summary>
			public IncotermType.EnumValues EnumerationValue
			{
				get
				{
					Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Service_Item_TypeInfo.binder.Members[Sales_Invoice_Service_Item_TypeInfo._altova_mi_altova_IncotermType_altova_unnamed];
					return (IncotermType.EnumValues) Altova.Xml.TypeBase.GetEnumerationIndex(mi, Altova.Xml.XmlTreeOperations.CastToString(Node, mi), 0, 19);
				}
				set
				{
					Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Service_Item_TypeInfo.binder.Members[Sales_Invoice_Service_Item_TypeInfo._altova_mi_altova_IncotermType_altova_unnamed];
					// This check runs before anything is written, so a rejected value leaves the
					// node untouched. Invalid (-1) and any cast integer of 19 or more throw
					// IndexOutOfRangeException. eFOB (15) passes and writes
					// facets[15].stringValue, which assumes the facet list holds at least 19
					// entries in enum order.
					if ((int) value >= 0 && (int) value < 19)
						Altova.Xml.XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int) value].stringValue);
					else
						throw new System.IndexOutOfRangeException();
				}
			}
			
			/// <summary>
			/// Raw text access through the same member descriptor that EnumerationValue uses, so a
			/// write through either one is seen by the other. Any string is handed to SetValue here
			/// without a facet lookup. A later EnumerationValue read returns whatever index
			/// GetEnumerationIndex gives for that text.
			/// </summary>
			public string Value { 
				get {
					Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Service_Item_TypeInfo.binder.Members[Sales_Invoice_Service_Item_TypeInfo._altova_mi_altova_IncotermType_altova_unnamed];
					return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);				
				}
				set {
					Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Service_Item_TypeInfo.binder.Members[Sales_Invoice_Service_Item_TypeInfo._altova_mi_altova_IncotermType_altova_unnamed];
					Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);			
				}
			}
			
			/// Sets the attribute xsi:type to xsi:type="Incoterm"
			public void SetXsiType()
			{
				// The type name is built with an empty namespace URI, so the attribute names
				// Incoterm without any namespace. The attribute itself is placed in the XML Schema
				// instance namespace.
				Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("Incoterm", ""));
			}			
			
			/// <summary>
			/// Adapts a plain IEnumerator over XmlNodes into one that yields IncotermType wrappers;
			/// the inner enumerator is passed unchanged to EnumeratorBase.
			/// </summary>
			internal class Enumerator : Altova.Xml.EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
				public override object Current
				{
					// Wraps InnerCurrent anew on each read, so two reads at one position give
					// distinct wrappers over the same node. An item that is not an XmlNode throws
					// InvalidCastException at the cast.
					get { return new IncotermType(((System.Xml.XmlNode)(InnerCurrent))); }
				}
				
			}
 								
		} // IncotermType
		
		// CorporateNumberType
		
		public class CorporateNumberType : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Returns a new ComplexType each time, built from the binder's entry for
			/// _altova_ti_altova_CorporateNumberType; nothing is cached on the class.
			/// </summary>
			public static Altova.Xml.Meta.ComplexType StaticInfo {
				get {
					 return new Altova.Xml.Meta.ComplexType(Sales_Invoice_Service_Item_TypeInfo.binder.Types[Sales_Invoice_Service_Item_TypeInfo._altova_ti_altova_CorporateNumberType]); 
				}
			}
			
			/// <summary>
			/// Base construction runs first, then instantiateMembers, whose empty body leaves the
			/// wrapper holding only the node.
			/// </summary>
			public CorporateNumberType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			
			private void instantiateMembers()
			{
				
			}
			
			/// <summary>
			/// Both accessors fetch the member descriptor from binder.Members on every call rather
			/// than caching it. The getter converts the node's content to text with CastToString;
			/// the setter hands the string to SetValue, and this class adds no check of its own.
			/// </summary>
			public string Value { 
				get {
					Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Service_Item_TypeInfo.binder.Members[Sales_Invoice_Service_Item_TypeInfo._altova_mi_altova_CorporateNumberType_altova_unnamed];
					return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);				
				}
				set {
					Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Service_Item_TypeInfo.binder.Members[Sales_Invoice_Service_Item_TypeInfo._altova_mi_altova_CorporateNumberType_altova_unnamed];
					Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);			
				}
			}
			
			/// <summary>
			/// Used to walk a set of nodes as CorporateNumberType objects; each Current read
			/// constructs a new wrapper from the inner enumerator's current XmlNode.
			/// </summary>
			internal class Enumerator : Altova.Xml.EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
				public override object Current
				{
					get { return new CorporateNumberType(((System.Xml.XmlNode)(InnerCurrent))); }
				}
				
			}
 								
		} // CorporateNumberType
		
		// CorporateNumberType2
		
		public class CorporateNumberType2 : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Unlike CorporateNumberType, this exposes SimpleType metadata and has no Value or
			/// Enumerator. The node's text is read and written through the ComplexType wrapper
			/// instead.
			/// </summary>
			public static Altova.Xml.Meta.SimpleType StaticInfo {
				get {
					 return new Altova.Xml.Meta.SimpleType(Sales_Invoice_Service_Item_TypeInfo.binder.Types[Sales_Invoice_Service_Item_TypeInfo._altova_ti_altova_CorporateNumberType2]); 
				}
			}
			
			/// <summary>
			/// Only stores the node through TypeBase; the following empty instantiateMembers call
			/// adds nothing.
			/// </summary>
			public CorporateNumberType2(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			
			private void instantiateMembers()
			{
				
			}
 		} // CorporateNumberType2
		
		// CompanyNameType
		
		public class CompanyNameType : Altova.Xml.TypeBase
		{
			/// <summary>
			/// A fresh ComplexType per read, indexed by _altova_ti_altova_CompanyNameType in the
			/// shared binder table.
			/// </summary>
			public static Altova.Xml.Meta.ComplexType StaticInfo {
				get {
					 return new Altova.Xml.Meta.ComplexType(Sales_Invoice_Service_Item_TypeInfo.binder.Types[Sales_Invoice_Service_Item_TypeInfo._altova_ti_altova_CompanyNameType]); 
				}
			}
			
			/// <summary>
			/// The node passed in becomes Node for every Value call; construction does no reading
			/// or writing of its content.
			/// </summary>
			public CompanyNameType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			
			private void instantiateMembers()
			{
				
			}
			
			/// <summary>
			/// The setter writes the given string as it stands, with no trimming or length check in
			/// this class. The getter returns the current text each time, so it reflects any change
			/// made to the node since the last read.
			/// </summary>
			public string Value { 
				get {
					Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Service_Item_TypeInfo.binder.Members[Sales_Invoice_Service_Item_TypeInfo._altova_mi_altova_CompanyNameType_altova_unnamed];
					return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);				
				}
				set {
					Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Service_Item_TypeInfo.binder.Members[Sales_Invoice_Service_Item_TypeInfo._altova_mi_altova_CompanyNameType_altova_unnamed];
					Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);			
				}
			}
			
			/// <summary>
			/// Each Current yields a new CompanyNameType over the inner item, which must be an
			/// XmlNode for the cast to succeed.
			/// </summary>
			internal class Enumerator : Altova.Xml.EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
				public override object Current
				{
					get { return new CompanyNameType(((System.Xml.XmlNode)(InnerCurrent))); }
				}
				
			}
 								
		} // CompanyNameType
		
		// CompanyNameType2
		
		public class CompanyNameType2 : Altova.Xml.TypeBase
		{
			/// <summary>
			/// SimpleType metadata only, taken from the binder's entry for
			/// _altova_ti_altova_CompanyNameType2; the class offers no accessor for the node's
			/// text.
			/// </summary>
			public static Altova.Xml.Meta.SimpleType StaticInfo {
				get {
					 return new Altova.Xml.Meta.SimpleType(Sales_Invoice_Service_Item_TypeInfo.binder.Types[Sales_Invoice_Service_Item_TypeInfo._altova_ti_altova_CompanyNameType2]); 
				}
			}
			
			public CompanyNameType2(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			
			private void instantiateMembers()
			{
				
			}
 		} // CompanyNameType2
		
		// AddressType
		
		public class AddressType : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Builds a new ComplexType from the binder's Types entry for
			/// _altova_ti_altova_AddressType on every call.
			/// </summary>
			public static Altova.Xml.Meta.ComplexType StaticInfo {
				get {
					 return new Altova.Xml.Meta.ComplexType(Sales_Invoice_Service_Item_TypeInfo.binder.Types[Sales_Invoice_Service_Item_TypeInfo._altova_ti_altova_AddressType]); 
				}
			}
			
			/// <summary>
			/// TypeBase receives the node before instantiateMembers runs, so Node is already set if
			/// that method ever reads it.
			/// </summary>
			public AddressType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			
			private void instantiateMembers()
			{
				
			}
			
			/// <summary>
			/// Reads and writes the node's text through the descriptor
			/// _altova_mi_altova_AddressType_altova_unnamed, which is looked up in binder.Members
			/// on each access.
			/// </summary>
			public string Value { 
				get {
					Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Service_Item_TypeInfo.binder.Members[Sales_Invoice_Service_Item_TypeInfo._altova_mi_altova_AddressType_altova_unnamed];
					return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);				
				}
				set {
					Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Service_Item_TypeInfo.binder.Members[Sales_Invoice_Service_Item_TypeInfo._altova_mi_altova_AddressType_altova_unnamed];
					Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);			
				}
			}
			
			/// <summary>
			/// Turns an enumeration of XmlNodes into AddressType wrappers, allocating one per
			/// Current read.
			/// </summary>
			internal class Enumerator : Altova.Xml.EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
				public override object Current
				{
					get { return new AddressType(((System.Xml.XmlNode)(InnerCurrent))); }
				}
				
			}
 								
		} // AddressType
		
		// AddressType2
		
		public class AddressType2 : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Exposes SimpleType metadata for _altova_ti_altova_AddressType2; there is no Value,
			/// so text goes through AddressType.
			/// </summary>
			public static Altova.Xml.Meta.SimpleType StaticInfo {
				get {
					 return new Altova.Xml.Meta.SimpleType(Sales_Invoice_Service_Item_TypeInfo.binder.Types[Sales_Invoice_Service_Item_TypeInfo._altova_ti_altova_AddressType2]); 
				}
			}
			
			public AddressType2(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			
			private void instantiateMembers()
			{
				
			}
 		} // AddressType2
		
		// ISOCountryType
		
		public class ISOCountryType : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Returns a new ComplexType per read, from the binder's
			/// _altova_ti_altova_ISOCountryType entry.
			/// </summary>
			public static Altova.Xml.Meta.ComplexType StaticInfo {
				get {
					 return new Altova.Xml.Meta.ComplexType(Sales_Invoice_Service_Item_TypeInfo.binder.Types[Sales_Invoice_Service_Item_TypeInfo._altova_ti_altova_ISOCountryType]); 
				}
			}
			
			/// <summary>
			/// Keeps only the node; instantiateMembers is empty, so no further state is set up.
			/// </summary>
			public ISOCountryType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			
			private void instantiateMembers()
			{
				
			}
			
			/// <summary>
			/// The getter returns the stored text, and the setter passes the string to SetValue
			/// unchanged; this class does not compare the text against any list of codes.
			/// </summary>
			public string Value { 
				get {
					Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Service_Item_TypeInfo.binder.Members[Sales_Invoice_Service_Item_TypeInfo._altova_mi_altova_ISOCountryType_altova_unnamed];
					return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);				
				}
				set {
					Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Service_Item_TypeInfo.binder.Members[Sales_Invoice_Service_Item_TypeInfo._altova_mi_altova_ISOCountryType_altova_unnamed];
					Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);			
				}
			}
			
			/// <summary>
			/// Current wraps the inner item as a new ISOCountryType on each read.
			/// </summary>
			internal class Enumerator : Altova.Xml.EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
				public override object Current
				{
					get { return new ISOCountryType(((System.Xml.XmlNode)(InnerCurrent))); }
				}
				
			}
 								
		} // ISOCountryType
		
		// ISOCountryType2
		
		public class ISOCountryType2 : Altova.Xml.TypeBase
		{
			/// <summary>
			/// SimpleType counterpart of ISOCountryType, with metadata only and no accessors.
			/// </summary>
			public static Altova.Xml.Meta.SimpleType StaticInfo {
				get {
					 return new Altova.Xml.Meta.SimpleType(Sales_Invoice_Service_Item_TypeInfo.binder.Types[Sales_Invoice_Service_Item_TypeInfo._altova_ti_altova_ISOCountryType2]); 
				}
			}
			
			public ISOCountryType2(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			
			private void instantiateMembers()
			{
				
			}
 		} // ISOCountryType2
		
		// ISOStateType
		
		public class ISOStateType : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Fresh ComplexType on each read, from the _altova_ti_altova_ISOStateType slot in the
			/// binder.
			/// </summary>
			public static Altova.Xml.Meta.ComplexType StaticInfo {
				get {
					 return new Altova.Xml.Meta.ComplexType(Sales_Invoice_Service_Item_TypeInfo.binder.Types[Sales_Invoice_Service_Item_TypeInfo._altova_ti_altova_ISOStateType]); 
				}
			}
			
			/// <summary>
			/// Stores the node through TypeBase; the wrapper holds no other data.
			/// </summary>
			public ISOStateType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			
			private void instantiateMembers()
			{
				
			}
			
			/// <summary>
			/// Each call resolves _altova_ti_altova_ISOStateType's member descriptor anew and
			/// converts the text through XmlTreeOperations in both directions.
			/// </summary>
			public string Value { 
				get {
					Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Service_Item_TypeInfo.binder.Members[Sales_Invoice_Service_Item_TypeInfo._altova_mi_altova_ISOStateType_altova_unnamed];
					return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);				
				}
				set {
					Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Service_Item_TypeInfo.binder.Members[Sales_Invoice_Service_Item_TypeInfo._altova_mi_altova_ISOStateType_altova_unnamed];
					Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);			
				}
			}
			
			/// <summary>
			/// Yields ISOStateType wrappers; the cast in Current throws InvalidCastException when
			/// the inner item is not an XmlNode.
			/// </summary>
			internal class Enumerator : Altova.Xml.EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
				public override object Current
				{
					get { return new ISOStateType(((System.Xml.XmlNode)(InnerCurrent))); }
				}
				
			}
 								
		} // ISOStateType
		
		// ISOStateType2
		
		public class ISOStateType2 : Altova.Xml.TypeBase
		{
			/// <summary>
			/// SimpleType metadata only, for _altova_ti_altova_ISOStateType2.
			/// </summary>
			public static Altova.Xml.Meta.SimpleType StaticInfo {
				get {
					 return new Altova.Xml.Meta.SimpleType(Sales_Invoice_Service_Item_TypeInfo.binder.Types[Sales_Invoice_Service_Item_TypeInfo._altova_ti_altova_ISOStateType2]); 
				}
			}
			
			public ISOStateType2(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			
			private void instantiateMembers()
			{
				
			}
 		} // ISOStateType2
		
		// ISOCityType
		
		public class ISOCityType : Altova.Xml.TypeBase
		{
			/// <summary>
			/// New ComplexType per read, from the binder's _altova_ti_altova_ISOCityType entry.
			/// </summary>
			public static Altova.Xml.Meta.ComplexType StaticInfo {
				get {
					 return new Altova.Xml.Meta.ComplexType(Sales_Invoice_Service_Item_TypeInfo.binder.Types[Sales_Invoice_Service_Item_TypeInfo._altova_ti_altova_ISOCityType]); 
				}
			}
			
			public ISOCityType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			
			private void instantiateMembers()
			{
				
			}
			
			/// <summary>
			/// Text access through the _altova_mi_altova_ISOCityType_altova_unnamed descriptor,
			/// with no caching between calls.
			/// </summary>
			public string Value { 
				get {
					Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Service_Item_TypeInfo.binder.Members[Sales_Invoice_Service_Item_TypeInfo._altova_mi_altova_ISOCityType_altova_unnamed];
					return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);				
				}
				set {
					Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Service_Item_TypeInfo.binder.Members[Sales_Invoice_Service_Item_TypeInfo._altova_mi_altova_ISOCityType_altova_unnamed];
					Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);			
				}
			}
			
			/// <summary>
			/// A new ISOCityType is created on every Current read, not once per position.
			/// </summary>
			internal class Enumerator : Altova.Xml.EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
				public override object Current
				{
					get { return new ISOCityType(((System.Xml.XmlNode)(InnerCurrent))); }
				}
				
			}
 								
		} // ISOCityType
		
		// ISOCityType2
		
		public class ISOCityType2 : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Metadata-only SimpleType wrapper for _altova_ti_altova_ISOCityType2.
			/// </summary>
			public static Altova.Xml.Meta.SimpleType StaticInfo {
				get {
					 return new Altova.Xml.Meta.SimpleType(Sales_Invoice_Service_Item_TypeInfo.binder.Types[Sales_Invoice_Service_Item_TypeInfo._altova_ti_altova_ISOCityType2]); 
				}
			}
			
			public ISOCityType2(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			
			private void instantiateMembers()
			{
				
			}
 		} // ISOCityType2
		
		// ZIPCodeType
		
		public class ZIPCodeType : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Builds a ComplexType from the _altova_ti_altova_ZIPCodeType binder entry each time
			/// it is read.
			/// </summary>
			public static Altova.Xml.Meta.ComplexType StaticInfo {
				get {
					 return new Altova.Xml.Meta.ComplexType(Sales_Invoice_Service_Item_TypeInfo.binder.Types[Sales_Invoice_Service_Item_TypeInfo._altova_ti_altova_ZIPCodeType]); 
				}
			}
			
			public ZIPCodeType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			
			private void instantiateMembers()
			{
				
			}
			
			/// <summary>
			/// The value is handled as a string in both directions, so leading zeros in a code
			/// survive as typed; this class performs no numeric conversion.
			/// </summary>
			public string Value { 
				get {
					Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Service_Item_TypeInfo.binder.Members[Sales_Invoice_Service_Item_TypeInfo._altova_mi_altova_ZIPCodeType_altova_unnamed];
					return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);				
				}
				set {
					Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Service_Item_TypeInfo.binder.Members[Sales_Invoice_Service_Item_TypeInfo._altova_mi_altova_ZIPCodeType_altova_unnamed];
					Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);			
				}
			}
			
			/// <summary>
			/// Wraps each inner XmlNode as a new ZIPCodeType when Current is read.
			/// </summary>
			internal class Enumerator : Altova.Xml.EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
				public override object Current
				{
					get { return new ZIPCodeType(((System.Xml.XmlNode)(InnerCurrent))); }
				}
				
			}
 								
		} // ZIPCodeType
		
		// ZIPCodeType2
		
		public class ZIPCodeType2 : Altova.Xml.TypeBase
		{
			/// <summary>
			/// SimpleType metadata for _altova_ti_altova_ZIPCodeType2, with no text accessor.
			/// </summary>
			public static Altova.Xml.Meta.SimpleType StaticInfo {
				get {
					 return new Altova.Xml.Meta.SimpleType(Sales_Invoice_Service_Item_TypeInfo.binder.Types[Sales_Invoice_Service_Item_TypeInfo._altova_ti_altova_ZIPCodeType2]); 
				}
			}
			
			public ZIPCodeType2(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			
			private void instantiateMembers()
			{
				
			}
 		} // ZIPCodeType2
		
		// PhoneNumber1Type
		
		public class PhoneNumber1Type : Altova.Xml.TypeBase
		{
			/// <summary>
			/// New ComplexType per read, from the binder's _altova_ti_altova_PhoneNumber1Type slot.
			/// </summary>
			public static Altova.Xml.Meta.ComplexType StaticInfo {
				get {
					 return new Altova.Xml.Meta.ComplexType(Sales_Invoice_Service_Item_TypeInfo.binder.Types[Sales_Invoice_Service_Item_TypeInfo._altova_ti_altova_PhoneNumber1Type]); 
				}
			}
			
			public PhoneNumber1Type(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			
			private void instantiateMembers()
			{
				
			}
			
			/// <summary>
			/// The string is kept as text, so any formatting characters in it are written and read
			/// back as given; this class does not parse the value.
			/// </summary>
			public string Value { 
				get {
					Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Service_Item_TypeInfo.binder.Members[Sales_Invoice_Service_Item_TypeInfo._altova_mi_altova_PhoneNumber1Type_altova_unnamed];
					return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);				
				}
				set {
					Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Service_Item_TypeInfo.binder.Members[Sales_Invoice_Service_Item_TypeInfo._altova_mi_altova_PhoneNumber1Type_altova_unnamed];
					Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);			
				}
			}
			
			/// <summary>
			/// Current yields a new PhoneNumber1Type over the inner node on each read.
			/// </summary>
			internal class Enumerator : Altova.Xml.EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
				public override object Current
				{
					get { return new PhoneNumber1Type(((System.Xml.XmlNode)(InnerCurrent))); }
				}
				
			}
 								
		} // PhoneNumber1Type
		
		// PhoneNumber1Type2
		
		public class PhoneNumber1Type2 : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Metadata-only SimpleType wrapper for _altova_ti_altova_PhoneNumber1Type2.
			/// </summary>
			public static Altova.Xml.Meta.SimpleType StaticInfo {
				get {
					 return new Altova.Xml.Meta.SimpleType(Sales_Invoice_Service_Item_TypeInfo.binder.Types[Sales_Invoice_Service_Item_TypeInfo._altova_ti_altova_PhoneNumber1Type2]); 
				}
			}
			
			public PhoneNumber1Type2(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			
			private void instantiateMembers()
			{
				
			}
 		} // PhoneNumber1Type2
		
		// PhoneNumber2Type
		
		public class PhoneNumber2Type : Altova.Xml.TypeBase
		{
			/// <summary>
			/// New ComplexType each read, from _altova_ti_altova_PhoneNumber2Type.
			/// </summary>
			public static Altova.Xml.Meta.ComplexType StaticInfo {
				get {
					 return new Altova.Xml.Meta.ComplexType(Sales_Invoice_Service_Item_TypeInfo.binder.Types[Sales_Invoice_Service_Item_TypeInfo._altova_ti_altova_PhoneNumber2Type]); 
				}
			}
			
			public PhoneNumber2Type(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			
			private void instantiateMembers()
			{
				
			}
			
			/// <summary>
			/// Uses its own member descriptor, _altova_mi_altova_PhoneNumber2Type_altova_unnamed,
			/// which is separate from PhoneNumber1Type's, even though the access pattern is the
			/// same.
			/// </summary>
			public string Value { 
				get {
					Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Service_Item_TypeInfo.binder.Members[Sales_Invoice_Service_Item_TypeInfo._altova_mi_altova_PhoneNumber2Type_altova_unnamed];
					return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);				
				}
				set {
					Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Service_Item_TypeInfo.binder.Members[Sales_Invoice_Service_Item_TypeInfo._altova_mi_altova_PhoneNumber2Type_altova_unnamed];
					Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);			
				}
			}
			
			/// <summary>
			/// Wraps inner items as PhoneNumber2Type; a non-XmlNode item fails at the cast.
			/// </summary>
			internal class Enumerator : Altova.Xml.EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
				public override object Current
				{
					get { return new PhoneNumber2Type(((System.Xml.XmlNode)(InnerCurrent))); }
				}
				
			}
 								
		} // PhoneNumber2Type
		
		// PhoneNumber2Type2
		
		public class PhoneNumber2Type2 : Altova.Xml.TypeBase
		{
			/// <summary>
			/// SimpleType metadata only, for _altova_ti_altova_PhoneNumber2Type2.
			/// </summary>
			public static Altova.Xml.Meta.SimpleType StaticInfo {
				get {
					 return new Altova.Xml.Meta.SimpleType(Sales_Invoice_Service_Item_TypeInfo.binder.Types[Sales_Invoice_Service_Item_TypeInfo._altova_ti_altova_PhoneNumber2Type2]); 
				}
			}
			
			public PhoneNumber2Type2(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			
			private void instantiateMembers()
			{
				
			}
 		} // PhoneNumber2Type2
		
		// FaxType
		
		public class FaxType : Altova.Xml.TypeBase
		{
			/// <summary>
			/// New ComplexType from the binder's _altova_ti_altova_FaxType entry on every read.
			/// </summary>
			public static Altova.Xml.Meta.ComplexType StaticInfo {
				get {
					 return new Altova.Xml.Meta.ComplexType(Sales_Invoice_Service_Item_TypeInfo.binder.Types[Sales_Invoice_Service_Item_TypeInfo._altova_ti_altova_FaxType]); 
				}
			}
			
			public FaxType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			
			private void instantiateMembers()
			{
				
			}
			
			/// <summary>
			/// Text is read with CastToString and written with SetValue, both through the FaxType
			/// member descriptor fetched on each call.
			/// </summary>
			public string Value { 
				get {
					Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Service_Item_TypeInfo.binder.Members[Sales_Invoice_Service_Item_TypeInfo._altova_mi_altova_FaxType_altova_unnamed];
					return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);				
				}
				set {
					Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Service_Item_TypeInfo.binder.Members[Sales_Invoice_Service_Item_TypeInfo._altova_mi_altova_FaxType_altova_unnamed];
					Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);			
				}
			}
			
			/// <summary>
			/// Each Current read allocates a new FaxType over the inner XmlNode.
			/// </summary>
			internal class Enumerator : Altova.Xml.EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
				public override object Current
				{
					get { return new FaxType(((System.Xml.XmlNode)(InnerCurrent))); }
				}
				
			}
 								
		} // FaxType
		
		// FaxType2
		
		public class FaxType2 : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Metadata-only SimpleType wrapper for _altova_ti_altova_FaxType2.
			/// </summary>
			public static Altova.Xml.Meta.SimpleType StaticInfo {
				get {
					 return new Altova.Xml.Meta.SimpleType(Sales_Invoice_Service_Item_TypeInfo.binder.Types[Sales_Invoice_Service_Item_TypeInfo._altova_ti_altova_FaxType2]); 
				}
			}
			
			public FaxType2(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			
			private void instantiateMembers()
			{
				
			}
 		} // FaxType2
		
		// TaxidType
		
		public class TaxidType : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Builds a ComplexType from the _altova_ti_altova_TaxidType slot each time; results
			/// are never shared between calls.
			/// </summary>
			public static Altova.Xml.Meta.ComplexType StaticInfo {
				get {
					 return new Altova.Xml.Meta.ComplexType(Sales_Invoice_Service_Item_TypeInfo.binder.Types[Sales_Invoice_Service_Item_TypeInfo._altova_ti_altova_TaxidType]); 
				}
			}
			
			public TaxidType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			
			private void instantiateMembers()
			{
				
			}
			
			/// <summary>
			/// Stores and returns the identifier as text, and this class applies no format check to
			/// it.
			/// </summary>
			public string Value { 
				get {
					Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Service_Item_TypeInfo.binder.Members[Sales_Invoice_Service_Item_TypeInfo._altova_mi_altova_TaxidType_altova_unnamed];
					return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);				
				}
				set {
					Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Service_Item_TypeInfo.binder.Members[Sales_Invoice_Service_Item_TypeInfo._altova_mi_altova_TaxidType_altova_unnamed];
					Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);			
				}
			}
			
			/// <summary>
			/// Yields TaxidType wrappers, creating a new one per Current read.
			/// </summary>
			internal class Enumerator : Altova.Xml.EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
				public override object Current
				{
					get { return new TaxidType(((System.Xml.XmlNode)(InnerCurrent))); }
				}
				
			}
 								
		} // TaxidType
		
		// TaxidType2
		
		public class TaxidType2 : Altova.Xml.TypeBase
		{
			/// <summary>
			/// SimpleType metadata for _altova_ti_altova_TaxidType2, with no accessors.
			/// </summary>
			public static Altova.Xml.Meta.SimpleType StaticInfo {
				get {
					 return new Altova.Xml.Meta.SimpleType(Sales_Invoice_Service_Item_TypeInfo.binder.Types[Sales_Invoice_Service_Item_TypeInfo._altova_ti_altova_TaxidType2]); 
				}
			}
			
			public TaxidType2(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			
			private void instantiateMembers()
			{
				
			}
 		} // TaxidType2
		
		// UrlType
		
		public class UrlType : Altova.Xml.TypeBase
		{
			/// <summary>
			/// New ComplexType per read, from the binder's _altova_ti_altova_UrlType entry.
			/// </summary>
			public static Altova.Xml.Meta.ComplexType StaticInfo {
				get {
					 return new Altova.Xml.Meta.ComplexType(Sales_Invoice_Service_Item_TypeInfo.binder.Types[Sales_Invoice_Service_Item_TypeInfo._altova_ti_altova_UrlType]); 
				}
			}
			
			public UrlType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			
			private void instantiateMembers()
			{
				
			}
			
			/// <summary>
			/// The string is passed to SetValue as given and is not parsed as a URI here; the
			/// getter returns the text as stored.
			/// </summary>
			public string Value { 
				get {
					Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Service_Item_TypeInfo.binder.Members[Sales_Invoice_Service_Item_TypeInfo._altova_mi_altova_UrlType_altova_unnamed];
					return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);				
				}
				set {
					Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Service_Item_TypeInfo.binder.Members[Sales_Invoice_Service_Item_TypeInfo._altova_mi_altova_UrlType_altova_unnamed];
					Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);			
				}
			}
			
			/// <summary>
			/// Current wraps the inner XmlNode in a new UrlType each time.
			/// </summary>
			internal class Enumerator : Altova.Xml.EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
				public override object Current
				{
					get { return new UrlType(((System.Xml.XmlNode)(InnerCurrent))); }
				}
				
			}
 								
		} // UrlType
		
		// UrlType2
		
		public class UrlType2 : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Metadata-only SimpleType wrapper for _altova_ti_altova_UrlType2.
			/// </summary>
			public static Altova.Xml.Meta.SimpleType StaticInfo {
				get {
					 return new Altova.Xml.Meta.SimpleType(Sales_Invoice_Service_Item_TypeInfo.binder.Types[Sales_Invoice_Service_Item_TypeInfo._altova_ti_altova_UrlType2]); 
				}
			}
			
			public UrlType2(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			
			private void instantiateMembers()
			{
				
			}
 		} // UrlType2
		
		// UrllogoType
		
		public class UrllogoType : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Fresh ComplexType on every read, from _altova_ti_altova_UrllogoType.
			/// </summary>
			public static Altova.Xml.Meta.ComplexType StaticInfo {
				get {
					 return new Altova.Xml.Meta.ComplexType(Sales_Invoice_Service_Item_TypeInfo.binder.Types[Sales_Invoice_Service_Item_TypeInfo._altova_ti_altova_UrllogoType]); 
				}
			}
			
			public UrllogoType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			
			private void instantiateMembers()
			{
				
			}
			
			/// <summary>
			/// Reads and writes the text through the UrllogoType descriptor, which is distinct from
			/// UrlType's, so the two classes address different member definitions.
			/// </summary>
			public string Value { 
				get {
					Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Service_Item_TypeInfo.binder.Members[Sales_Invoice_Service_Item_TypeInfo._altova_mi_altova_UrllogoType_altova_unnamed];
					return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);				
				}
				set {
					Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Service_Item_TypeInfo.binder.Members[Sales_Invoice_Service_Item_TypeInfo._altova_mi_altova_UrllogoType_altova_unnamed];
					Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);			
				}
			}
			
			/// <summary>
			/// Yields a new UrllogoType per Current read over the inner XmlNode.
			/// </summary>
			internal class Enumerator : Altova.Xml.EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
				public override object Current
				{
					get { return new UrllogoType(((System.Xml.XmlNode)(InnerCurrent))); }
				}
				
			}
 								
		} // UrllogoType
		
		// UrllogoType2
		
		public class UrllogoType2 : Altova.Xml.TypeBase
		{
			/// <summary>
			/// SimpleType metadata only, for _altova_ti_altova_UrllogoType2.
			/// </summary>
			public static Altova.Xml.Meta.SimpleType StaticInfo {
				get {
					 return new Altova.Xml.Meta.SimpleType(Sales_Invoice_Service_Item_TypeInfo.binder.Types[Sales_Invoice_Service_Item_TypeInfo._altova_ti_altova_UrllogoType2]); 
				}
			}
			
			public UrllogoType2(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			
			private void instantiateMembers()
			{
				
			}
 		} // UrllogoType2
		
		// eMailType
		
		public class eMailType : Altova.Xml.TypeBase
		{
			/// <summary>
			/// New ComplexType each read, from the binder's _altova_ti_altova_eMailType slot.
			/// </summary>
			public static Altova.Xml.Meta.ComplexType StaticInfo {
				get {
					 return new Altova.Xml.Meta.ComplexType(Sales_Invoice_Service_Item_TypeInfo.binder.Types[Sales_Invoice_Service_Item_TypeInfo._altova_ti_altova_eMailType]); 
				}
			}
			
			public eMailType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			
			private void instantiateMembers()
			{
				
			}
			
			/// <summary>
			/// Passes the text to and from the node unchanged; this class does not check the
			/// address format.
			/// </summary>
			public string Value { 
				get {
					Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Service_Item_TypeInfo.binder.Members[Sales_Invoice_Service_Item_TypeInfo._altova_mi_altova_eMailType_altova_unnamed];
					return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);				
				}
				set {
					Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Service_Item_TypeInfo.binder.Members[Sales_Invoice_Service_Item_TypeInfo._altova_mi_altova_eMailType_altova_unnamed];
					Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);			
				}
			}
			
			/// <summary>
			/// Each Current read wraps the inner item as a new eMailType, and the cast fails for
			/// anything that is not an XmlNode.
			/// </summary>
			internal class Enumerator : Altova.Xml.EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
				public override object Current
				{
					get { return new eMailType(((System.Xml.XmlNode)(InnerCurrent))); }
				}
				
			}
 								
		} // eMailType
		
		// eMailType2
		
		public class eMailType2 : Altova.Xml.TypeBase
		{
			/// <summary>
			/// SimpleType metadata for _altova_ti_altova_eMailType2; the text itself goes through
			/// eMailType.
			/// </summary>
			public static Altova.Xml.Meta.SimpleType StaticInfo {
				get {
					 return new Altova.Xml.Meta.SimpleType(Sales_Invoice_Service_Item_TypeInfo.binder.Types[Sales_Invoice_Service_Item_TypeInfo._altova_ti_altova_eMailType2]); 
				}
			}
			
			public eMailType2(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			
			private void instantiateMembers()
			{
				
			}
 		} // eMailType2
		
	} // namespace Sales_Invoice_Service_Item	
} // namespace XmlV2Class
