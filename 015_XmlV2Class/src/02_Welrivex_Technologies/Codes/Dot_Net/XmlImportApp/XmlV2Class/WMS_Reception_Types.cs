/*
 * Wraps nodes of an XML document, as modelled by an Altova schema binding, in typed accessor
 * classes. Each class hands its XmlNode to the Altova.Xml.TypeBase constructor and then works
 * through the inherited Node. For every read or write, it looks up its metadata in the shared
 * WMS_Reception_TypeInfo.binder tables by a fixed index. Text content moves through
 * Altova.Xml.XmlTreeOperations, and enumerated classes convert between that text and a nested
 * EnumValues by position in the member's facet list. Nested Enumerator classes turn an IEnumerator
 * over nodes into a sequence of wrapper objects.
 */
using System;
using System.Collections;
using System.Security.Cryptography;
using System.Xml;
using System.Xml.Schema;
using Altova.Types;

namespace XmlV2Class.WMS_Reception
{
	// Definition of CommentsType complex type ElementInfo
	public class CommentsType3 : Altova.Xml.TypeBase {
		/// <summary>
		/// Builds a new metadata wrapper on every access from the binder's Types table, so two
		/// reads never return the same instance and a wrong index constant would describe a
		/// different schema type.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(WMS_Reception_TypeInfo.binder.Types[WMS_Reception_TypeInfo._altova_ti_altova_CommentsType3]); } }
		
		/// <summary>
		/// The node passed in stays the backing store: every accessor below reads and writes it
		/// directly, so changes show up in the owning XmlDocument rather than in a copy held by
		/// this object.
		/// </summary>
		public CommentsType3(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		
		/// <summary>
		/// Left empty because the type declares no child elements or attributes; the constructor
		/// still calls it so every wrapper is built the same way.
		/// </summary>
		private void instantiateMembers() {
		}
		
		/// <summary>
		/// Both accessors fetch the same MemberInfo entry for the type's unnamed text content and
		/// pass it with Node to the tree helpers, so the string is converted according to that
		/// member's data type on each call; nothing is cached between reads and writes.
		/// </summary>
		public string Value { get { Altova.TypeInfo.MemberInfo mi = WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_CommentsType3_altova_unnamed]; return Altova.Xml.XmlTreeOperations.CastToString(Node, mi); } set { Altova.TypeInfo.MemberInfo mi = WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_CommentsType3_altova_unnamed]; Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value); } }
		/// <summary>
		/// Lets callers iterate over a collection of matching nodes as CommentsType3 objects
		/// instead of raw nodes; iteration state lives in the wrapped inner enumerator.
		/// </summary>
		internal class Enumerator : EnumeratorBase {
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			/// <summary>
			/// Each read of Current creates a fresh wrapper, and the direct cast throws
			/// InvalidCastException if the inner enumerator yields something that is not an
			/// XmlNode.
			/// </summary>
			public override object Current { get { return new CommentsType3((System.Xml.XmlNode)InnerCurrent); } }
		}
	}
	
	// Definition of CommentsType simple type ElementInfo
	public class CommentsType4 : Altova.Xml.TypeBase {
		/// <summary>
		/// Returns SimpleType metadata rather than ComplexType, matching a schema simple type; the
		/// class exposes no Value accessor, so its content can only be reached through the base
		/// class.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(WMS_Reception_TypeInfo.binder.Types[WMS_Reception_TypeInfo._altova_ti_altova_CommentsType4]); } }
		
		/// <summary>
		/// Same node-wrapping construction as the complex types, but with no typed members and no
		/// nested enumerator.
		/// </summary>
		public CommentsType4(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		
		private void instantiateMembers() {
		}
	}	
	
	// Definition of RouteType complex type ElementInfo
	public class RouteTypeType : Altova.Xml.TypeBase {
		public static Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(WMS_Reception_TypeInfo.binder.Types[WMS_Reception_TypeInfo._altova_ti_altova_RouteTypeType]); } }
		
		public RouteTypeType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		
		private void instantiateMembers() {
		}
		
		/// <summary>
		/// The getter reads the text and asks GetEnumerationIndex to find it among facet positions
		/// 0 to 5, then casts that position to EnumValues. The setter checks that value lies in
		/// 0..5 and writes facets[(int)value].stringValue. For example, ePTP is 3, so facet 3's
		/// string is stored. Invalid (-1) fails the value &gt;= 0 test and throws
		/// IndexOutOfRangeException.
		/// </summary>
		public RouteTypeType.EnumValues EnumerationValue { get { Altova.TypeInfo.MemberInfo mi = WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_RouteTypeType_altova_unnamed]; return (RouteTypeType.EnumValues)Altova.Xml.TypeBase.GetEnumerationIndex(mi, Altova.Xml.XmlTreeOperations.CastToString(Node, mi), 0, 6); } set { Altova.TypeInfo.MemberInfo mi = WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_RouteTypeType_altova_unnamed]; if (value >= 0 && value < (EnumValues)6) Altova.Xml.XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value].stringValue); else throw new System.IndexOutOfRangeException(); } }
		/// <summary>
		/// Reads and writes the same unnamed member as EnumerationValue but as raw text; this
		/// setter does no range check against the six enumeration facets of its own, unlike the
		/// EnumerationValue setter.
		/// </summary>
		public string Value { get { Altova.TypeInfo.MemberInfo mi = WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_RouteTypeType_altova_unnamed]; return Altova.Xml.XmlTreeOperations.CastToString(Node, mi); } set { Altova.TypeInfo.MemberInfo mi = WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_RouteTypeType_altova_unnamed]; Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value); } }
		/// <summary>
		/// Adds an xsi:type attribute in the XML Schema instance namespace naming RouteType with an
		/// empty namespace, so the element's text states its schema type explicitly.
		/// </summary>
		public void SetXsiType() {
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("RouteType", ""));
		}
		/// <summary>
		/// The ordinals double as facet indices in both directions, so inserting or reordering
		/// members here without matching the facet order in the binder would make reads and writes
		/// map to the wrong strings.
		/// </summary>
		public enum EnumValues { eDTD, eDTPO, eDTPD, ePTP, ePOTD, ePDTD, Invalid = -1 };
		/// <summary>
		/// Same iteration adapter as above, producing RouteTypeType wrappers.
		/// </summary>
		internal class Enumerator : EnumeratorBase {
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current { get { return new RouteTypeType((System.Xml.XmlNode)InnerCurrent); } }
		}
	}
	
	// Definition of ChargeType complex type ElementInfo
	public class ChargeTypeType : Altova.Xml.TypeBase {
		public static Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(WMS_Reception_TypeInfo.binder.Types[WMS_Reception_TypeInfo._altova_ti_altova_ChargeTypeType]); } }
		
		public ChargeTypeType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		
		private void instantiateMembers() {
		}
		
		/// <summary>
		/// Same index mapping with twenty facets: the setter accepts positions 0 through 19 only.
		/// Setting eCLR (18) writes facets[18].stringValue; a value cast from 20 or from Invalid
		/// throws IndexOutOfRangeException before anything is written.
		/// </summary>
		public ChargeTypeType.EnumValues EnumerationValue { get { Altova.TypeInfo.MemberInfo mi = WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_ChargeTypeType_altova_unnamed]; return (ChargeTypeType.EnumValues)Altova.Xml.TypeBase.GetEnumerationIndex(mi, Altova.Xml.XmlTreeOperations.CastToString(Node, mi), 0, 20); } set { Altova.TypeInfo.MemberInfo mi = WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_ChargeTypeType_altova_unnamed]; if (value >= 0 && value < (EnumValues)20) Altova.Xml.XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value].stringValue); else throw new System.IndexOutOfRangeException(); } }
		public string Value { get { Altova.TypeInfo.MemberInfo mi = WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_ChargeTypeType_altova_unnamed]; return Altova.Xml.XmlTreeOperations.CastToString(Node, mi); } set { Altova.TypeInfo.MemberInfo mi = WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_ChargeTypeType_altova_unnamed]; Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value); } }
		public void SetXsiType() {
			// Marks the element with xsi:type ChargeType in the same way as the other enumerated
			// classes.
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("ChargeType", ""));
		}
		/// <summary>
		/// Twenty named members occupy ordinals 0 to 19, which is the range the bound of 20 in
		/// EnumerationValue allows. For example, eLSE2 sits at 3 and maps to facet 3.
		/// </summary>
		public enum EnumValues { eAIR, eBLK, eBBK, eLSE2, eULD, eLQD, eMAI, eOBC, eUNA, eOTH, eCHA, eFTL, eLTL, eFER, eCON, eCOM, eFCL, eLCL, eCLR, eFCR, Invalid = -1 };
		internal class Enumerator : EnumeratorBase {
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			/// <summary>
			/// Each Current yields a new ChargeTypeType around the current node.
			/// </summary>
			public override object Current { get { return new ChargeTypeType((System.Xml.XmlNode)InnerCurrent); } }
		}
	}
	
	// Definition of UsageType complex type ElementInfo
	public class UsageTypeType : Altova.Xml.TypeBase {
		public static Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(WMS_Reception_TypeInfo.binder.Types[WMS_Reception_TypeInfo._altova_ti_altova_UsageTypeType]); } }
		
		public UsageTypeType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		
		private void instantiateMembers() {
		}
		
		/// <summary>
		/// Upper bound 4 covers positions 0 to 3. Setting eFULL_EQUIPMENT (2) stores facet 2's
		/// string, and the getter turns that same string back into position 2.
		/// </summary>
		public UsageTypeType.EnumValues EnumerationValue { get { Altova.TypeInfo.MemberInfo mi = WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_UsageTypeType_altova_unnamed]; return (UsageTypeType.EnumValues)Altova.Xml.TypeBase.GetEnumerationIndex(mi, Altova.Xml.XmlTreeOperations.CastToString(Node, mi), 0, 4); } set { Altova.TypeInfo.MemberInfo mi = WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_UsageTypeType_altova_unnamed]; if (value >= 0 && value < (EnumValues)4) Altova.Xml.XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value].stringValue); else throw new System.IndexOutOfRangeException(); } }
		public string Value { get { Altova.TypeInfo.MemberInfo mi = WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_UsageTypeType_altova_unnamed]; return Altova.Xml.XmlTreeOperations.CastToString(Node, mi); } set { Altova.TypeInfo.MemberInfo mi = WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_UsageTypeType_altova_unnamed]; Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value); } }
		public void SetXsiType() {
			// Declares the element's schema type as UsageType through xsi:type.
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("UsageType", ""));
		}
		/// <summary>
		/// The four named values line up with facet positions 0 to 3; Invalid stays outside that
		/// range and is rejected by the setter.
		/// </summary>
		public enum EnumValues { eDISTANCE, eWEIGHT, eFULL_EQUIPMENT, eCHARTER, Invalid = -1 };
		internal class Enumerator : EnumeratorBase {
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			/// <summary>
			/// Wraps each node from the inner enumerator as a UsageTypeType.
			/// </summary>
			public override object Current { get { return new UsageTypeType((System.Xml.XmlNode)InnerCurrent); } }
		}
	}
	
	// Definition of CostType complex type ElementInfo
	public class CostTypeType : Altova.Xml.TypeBase {
		public static Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(WMS_Reception_TypeInfo.binder.Types[WMS_Reception_TypeInfo._altova_ti_altova_CostTypeType]); } }
		
		public CostTypeType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		
		private void instantiateMembers() {
		}
		
		/// <summary>
		/// Only two facets exist here, so the setter accepts 0 and 1. ePER writes facet 0 and eFLAT
		/// writes facet 1, and any other integer cast to EnumValues throws
		/// IndexOutOfRangeException.
		/// </summary>
		public CostTypeType.EnumValues EnumerationValue { get { Altova.TypeInfo.MemberInfo mi = WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_CostTypeType_altova_unnamed]; return (CostTypeType.EnumValues)Altova.Xml.TypeBase.GetEnumerationIndex(mi, Altova.Xml.XmlTreeOperations.CastToString(Node, mi), 0, 2); } set { Altova.TypeInfo.MemberInfo mi = WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_CostTypeType_altova_unnamed]; if (value >= 0 && value < (EnumValues)2) Altova.Xml.XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value].stringValue); else throw new System.IndexOutOfRangeException(); } }
		public string Value { get { Altova.TypeInfo.MemberInfo mi = WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_CostTypeType_altova_unnamed]; return Altova.Xml.XmlTreeOperations.CastToString(Node, mi); } set { Altova.TypeInfo.MemberInfo mi = WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_CostTypeType_altova_unnamed]; Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value); } }
		public void SetXsiType() {
			// Writes xsi:type CostType onto the wrapped element.
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("CostType", ""));
		}
		/// <summary>
		/// Position 0 is ePER and position 1 is eFLAT, matching the bound of 2 used in both
		/// accessors.
		/// </summary>
		public enum EnumValues { ePER, eFLAT, Invalid = -1 };
		internal class Enumerator : EnumeratorBase {
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			/// <summary>
			/// Wraps each node from the inner enumerator as a CostTypeType.
			/// </summary>
			public override object Current { get { return new CostTypeType((System.Xml.XmlNode)InnerCurrent); } }
		}
	}
	
	// Definition of MinimumType complex type ElementInfo
	public class MinimumTypeType : Altova.Xml.TypeBase {
		public static Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(WMS_Reception_TypeInfo.binder.Types[WMS_Reception_TypeInfo._altova_ti_altova_MinimumTypeType]); } }
		
		public MinimumTypeType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		
		private void instantiateMembers() {
		}
		
		/// <summary>
		/// Same two-facet mapping as CostTypeType but against its own member entry: eUM writes
		/// facet 0 and eCOST writes facet 1.
		/// </summary>
		public MinimumTypeType.EnumValues EnumerationValue { get { Altova.TypeInfo.MemberInfo mi = WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_MinimumTypeType_altova_unnamed]; return (MinimumTypeType.EnumValues)Altova.Xml.TypeBase.GetEnumerationIndex(mi, Altova.Xml.XmlTreeOperations.CastToString(Node, mi), 0, 2); } set { Altova.TypeInfo.MemberInfo mi = WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_MinimumTypeType_altova_unnamed]; if (value >= 0 && value < (EnumValues)2) Altova.Xml.XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value].stringValue); else throw new System.IndexOutOfRangeException(); } }
		public string Value { get { Altova.TypeInfo.MemberInfo mi = WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_MinimumTypeType_altova_unnamed]; return Altova.Xml.XmlTreeOperations.CastToString(Node, mi); } set { Altova.TypeInfo.MemberInfo mi = WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_MinimumTypeType_altova_unnamed]; Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value); } }
		public void SetXsiType() {
			// Writes xsi:type MinimumType onto the wrapped element.
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("MinimumType", ""));
		}
		/// <summary>
		/// Ordinals 0 and 1 are the only ones the setter accepts.
		/// </summary>
		public enum EnumValues { eUM, eCOST, Invalid = -1 };
		internal class Enumerator : EnumeratorBase {
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			/// <summary>
			/// Wraps each node from the inner enumerator as a MinimumTypeType.
			/// </summary>
			public override object Current { get { return new MinimumTypeType((System.Xml.XmlNode)InnerCurrent); } }
		}
	}
	
	
	// Definition of NumberLibraryType complex type ElementInfo
	public class NumberLibraryType : Altova.Xml.TypeBase 
	{
		/// <summary>
		/// Complex-type metadata for a type that carries text but no enumeration, so only the
		/// string Value accessor is provided.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(WMS_Reception_TypeInfo.binder.Types[WMS_Reception_TypeInfo._altova_ti_altova_NumberLibraryType]); } }
		
		public NumberLibraryType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		
		private void instantiateMembers() {
		}
		
		/// <summary>
		/// Plain string access to the unnamed content; no facet lookup or range check happens in
		/// this class.
		/// </summary>
		public string Value { get { Altova.TypeInfo.MemberInfo mi = WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_NumberLibraryType_altova_unnamed]; return Altova.Xml.XmlTreeOperations.CastToString(Node, mi); } set { Altova.TypeInfo.MemberInfo mi = WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_NumberLibraryType_altova_unnamed]; Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value); } }
		internal class Enumerator : EnumeratorBase {
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			/// <summary>
			/// Wraps each node from the inner enumerator as a NumberLibraryType.
			/// </summary>
			public override object Current { get { return new NumberLibraryType((System.Xml.XmlNode)InnerCurrent); } }
		}
	}
	
	// Definition of NumberLibraryType2 simple type ElementInfo
	public class NumberLibraryType2 : Altova.Xml.TypeBase 
	{
		/// <summary>
		/// Simple-type counterpart with no accessors or enumerator, built like CommentsType4.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(WMS_Reception_TypeInfo.binder.Types[WMS_Reception_TypeInfo._altova_ti_altova_NumberLibraryType2]); } }
		
		public NumberLibraryType2(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		
		private void instantiateMembers() {
		}
	}	
	
	// Definition of EventType complex type ElementInfo
	public class EventTypeType : Altova.Xml.TypeBase {
		public static Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(WMS_Reception_TypeInfo.binder.Types[WMS_Reception_TypeInfo._altova_ti_altova_EventTypeType]); } }
		
		public EventTypeType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		
		private void instantiateMembers() {
		}
		
		/// <summary>
		/// Bound 3 allows positions 0 to 2. For example, eMONTHLY (2) writes facet 2's string, and
		/// a cast value of 3 is rejected.
		/// </summary>
		public EventTypeType.EnumValues EnumerationValue { get { Altova.TypeInfo.MemberInfo mi = WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_EventTypeType_altova_unnamed]; return (EventTypeType.EnumValues)Altova.Xml.TypeBase.GetEnumerationIndex(mi, Altova.Xml.XmlTreeOperations.CastToString(Node, mi), 0, 3); } set { Altova.TypeInfo.MemberInfo mi = WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_EventTypeType_altova_unnamed]; if (value >= 0 && value < (EnumValues)3) Altova.Xml.XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value].stringValue); else throw new System.IndexOutOfRangeException(); } }
		public string Value { get { Altova.TypeInfo.MemberInfo mi = WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_EventTypeType_altova_unnamed]; return Altova.Xml.XmlTreeOperations.CastToString(Node, mi); } set { Altova.TypeInfo.MemberInfo mi = WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_EventTypeType_altova_unnamed]; Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value); } }
		public void SetXsiType() {
			// Writes xsi:type EventType onto the wrapped element.
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("EventType", ""));
		}
		/// <summary>
		/// Three named values map to facet positions 0 to 2 in declaration order.
		/// </summary>
		public enum EnumValues { eDAILY, eWEEKLY, eMONTHLY, Invalid = -1 };
		internal class Enumerator : EnumeratorBase {
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			/// <summary>
			/// Wraps each node from the inner enumerator as an EventTypeType.
			/// </summary>
			public override object Current { get { return new EventTypeType((System.Xml.XmlNode)InnerCurrent); } }
		}
	}
	
	
	// Definition of LogMessage complex type ElementInfo
	public class LogMessageType : Altova.Xml.TypeBase {
		public static Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(WMS_Reception_TypeInfo.binder.Types[WMS_Reception_TypeInfo._altova_ti_altova_LogMessageType]); } }
		
		public LogMessageType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		
		private void instantiateMembers() {
		}
		
		/// <summary>
		/// Four facets, positions 0 to 3. Setting eXML_NOT_VALID (3) writes facet 3's string, and
		/// the getter maps that text back to the same ordinal.
		/// </summary>
		public LogMessageType.EnumValues EnumerationValue { get { Altova.TypeInfo.MemberInfo mi = WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed]; return (LogMessageType.EnumValues)Altova.Xml.TypeBase.GetEnumerationIndex(mi, Altova.Xml.XmlTreeOperations.CastToString(Node, mi), 0, 4); } set { Altova.TypeInfo.MemberInfo mi = WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed]; if (value >= 0 && value < (EnumValues)4) Altova.Xml.XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value].stringValue); else throw new System.IndexOutOfRangeException(); } }
		public string Value { get { Altova.TypeInfo.MemberInfo mi = WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed]; return Altova.Xml.XmlTreeOperations.CastToString(Node, mi); } set { Altova.TypeInfo.MemberInfo mi = WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed]; Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value); } }
		public void SetXsiType() {
			// The xsi:type value written here is LogMessage, not LogMessageType, because the
			// qualified name comes from this literal rather than from the class name.
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("LogMessage", ""));
		}
		/// <summary>
		/// Ordinals 0 to 3 must stay aligned with the facet list for both accessors to round-trip.
		/// </summary>
		public enum EnumValues { eERROR, eOK, eUSER_PASSWORD_NOT_AUTHORIZED, eXML_NOT_VALID, Invalid = -1 };
		internal class Enumerator : EnumeratorBase {
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			/// <summary>
			/// Wraps each node from the inner enumerator as a LogMessageType.
			/// </summary>
			public override object Current { get { return new LogMessageType((System.Xml.XmlNode)InnerCurrent); } }
		}
	}
	
	
	// Definition of ServiceType complex type ElementInfo
	public class ServiceTypeType : Altova.Xml.TypeBase {
		public static Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(WMS_Reception_TypeInfo.binder.Types[WMS_Reception_TypeInfo._altova_ti_altova_ServiceTypeType]); } }
		
		public ServiceTypeType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		
		private void instantiateMembers() {
		}
		
		/// <summary>
		/// Six facets, positions 0 to 5. eINSURANCE (3) writes facet 3's string, and values outside
		/// 0..5, including Invalid, throw IndexOutOfRangeException.
		/// </summary>
		public ServiceTypeType.EnumValues EnumerationValue { get { Altova.TypeInfo.MemberInfo mi = WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_ServiceTypeType_altova_unnamed]; return (ServiceTypeType.EnumValues)Altova.Xml.TypeBase.GetEnumerationIndex(mi, Altova.Xml.XmlTreeOperations.CastToString(Node, mi), 0, 6); } set { Altova.TypeInfo.MemberInfo mi = WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_ServiceTypeType_altova_unnamed]; if (value >= 0 && value < (EnumValues)6) Altova.Xml.XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value].stringValue); else throw new System.IndexOutOfRangeException(); } }
		public string Value { get { Altova.TypeInfo.MemberInfo mi = WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_ServiceTypeType_altova_unnamed]; return Altova.Xml.XmlTreeOperations.CastToString(Node, mi); } set { Altova.TypeInfo.MemberInfo mi = WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_ServiceTypeType_altova_unnamed]; Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value); } }
		public void SetXsiType() {
			// Writes xsi:type ServiceType onto the wrapped element.
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("ServiceType", ""));
		}
		/// <summary>
		/// The six named values follow facet order 0 to 5, matching the bound of 6 in
		/// EnumerationValue.
		/// </summary>
		public enum EnumValues { eTRANSPORT, eCUSTOMS, eSTORAGE, eINSURANCE, eFINANCIAL, eOTHER, Invalid = -1 };
		internal class Enumerator : EnumeratorBase {
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			/// <summary>
			/// Each Current wraps the current node in a new ServiceTypeType, with the same cast
			/// rule as the other enumerators.
			/// </summary>
			public override object Current { get { return new ServiceTypeType((System.Xml.XmlNode)InnerCurrent); } }
		}
	}
	
}
