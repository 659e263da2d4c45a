/*
 * Wraps nodes of a transport document's XML in typed accessor classes built on
 * Altova.Xml.TypeBase, one class per schema type. Each class takes an existing XmlNode in its
 * constructor and reads or writes that node's text through a MemberInfo looked up in
 * Transport_Document_TypeInfo.binder. Most classes pair a raw string Value with an
 * EnumerationValue that converts between the text and a nested EnumValues ordinal by position in
 * the member's facet list, so enum order and facet order must stay aligned. SetXsiType writes a
 * schema type name onto the node, and the nested Enumerator, where present, turns a sequence of
 * nodes into fresh wrappers.
 */
namespace XmlV2Class
{

using System;
using System.Collections;
using System.Xml;
using Altova.Xml;
using Altova.Types;
using Altova.TypeInfo;

namespace Transport_Document
{
	#region ChargeType2 class
  /// <summary>
  /// Typed view of a charge-type node whose text is one of twenty enumerated facet strings,
  /// reachable either as a raw string or as an EnumValues ordinal.
  /// </summary>
  public class ChargeTypeType : Altova.Xml.TypeBase
  {
    #region Static Info Code


    /// <summary>
    /// Builds a new ComplexType around the binder's type entry on every read, so two reads return
    /// distinct objects describing the same type.
    /// </summary>
    public static Altova.Xml.Meta.ComplexType StaticInfo
    {
      get
      {
			return new Altova.Xml.Meta.ComplexType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_ChargeTypeType]);
      }
    }

		#endregion Static Info Code

    /// <summary>
    /// Wraps init. Every accessor below reads and writes through the inherited Node, so the wrapper
    /// works only once a node has been supplied.
    /// </summary>
    public ChargeTypeType (System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

	private void instantiateMembers()	{
			
	}
    
    /// <summary>
    /// Each named ordinal is the index of a facet in the member's DataType.facets list, so members
    /// 0 to 19 must follow the facet order exactly. Invalid, at -1, lies outside that range and has
    /// no facet.
    /// </summary>
    public enum EnumValues 
    {
		  eAIR = 0,
		  eBLK = 1,
		  eBBK = 2,
		  eLSE2 = 3,
		  eULD = 4,
		  eLQD = 5,
		  eMAI = 6,
		  eOBC = 7,
		  eUNA = 8,
		  eOTH = 9,
		  eCHA = 10,
		  eFTL = 11,
		  eLTL = 12,
		  eFER = 13,
		  eCON = 14,
		  eCOM = 15,
		  eFCL = 16,
		  eLCL = 17,
		  eCLR = 18,
		  eFCR = 19,
		  Invalid = -1
    }
    public ChargeTypeType.EnumValues EnumerationValue {
		   get	{	
			   Altova.TypeInfo.MemberInfo mi = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_ChargeTypeType_altova_unnamed];
				// Reads the node's text and asks GetEnumerationIndex to place it within facet
				// indices 0 up to 20, then casts the integer result to EnumValues. A result of -1
				// comes back as Invalid.
				return (ChargeTypeType.EnumValues)GetEnumerationIndex(mi, XmlTreeOperations.CastToString(Node, mi), 0, 20);
		  } 
		  set	{	
				Altova.TypeInfo.MemberInfo mi = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_ChargeTypeType_altova_unnamed];
				// Only ordinals 0 to 19 have a facet to write. For example, eULD is 4, so
				// facets[4].stringValue is written, while Invalid (-1) or a cast value such as 20
				// throws IndexOutOfRangeException and leaves the node unchanged.
				if (value >= 0 && (int)value< 20)
					XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value].stringValue); 
				else
					throw new System.IndexOutOfRangeException(); 
		  }
    } 
	// Arbitrary string
    // simple type
    public string Value
    {
      get
      {
			Altova.TypeInfo.MemberInfo mi = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_ChargeTypeType_altova_unnamed];
			// Returns the node text as stored, without checking it against the enumeration.
			return XmlTreeOperations.CastToString(Node, mi);
      }
      set
      {
			Altova.TypeInfo.MemberInfo mi = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_ChargeTypeType_altova_unnamed];
			// Unlike the EnumerationValue setter, this one writes any string without checking it
			// against the facet list, so text that matches no facet can end up on the node.
			XmlTreeOperations.SetValue(Node, mi, value);
      }
    }
		public void SetXsiType()
		{
			// Sets xsi:type in the XML Schema instance namespace to the qualified name ChargeType,
			// whose namespace URI is the empty string.
			XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName ( "ChargeType", @"" ));
		}
    
    /// <summary>
    /// Adapts a plain IEnumerator of XmlNode objects so that callers receive ChargeTypeType
    /// wrappers instead of raw nodes.
    /// </summary>
    internal class Enumerator : EnumeratorBase
    {
      public Enumerator (IEnumerator inner) : base(inner) { }
      public override object Current
      {
        // Creates a new wrapper on each read of Current. If the inner sequence yields an object
        // that is not an XmlNode, the cast throws InvalidCastException.
        get { return new ChargeTypeType ((XmlNode)InnerCurrent); }
      }
    }
  }
	#endregion
	#region UsageType2 class
  /// <summary>
  /// Typed view of a usage-type node restricted to four enumerated facet strings.
  /// </summary>
  public class UsageTypeType : Altova.Xml.TypeBase
  {
    #region Static Info Code


    public static Altova.Xml.Meta.ComplexType StaticInfo
    {
      get
      {
			// A new ComplexType is created per access from the binder's UsageTypeType entry.
			return new Altova.Xml.Meta.ComplexType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_UsageTypeType]);
      }
    }

		#endregion Static Info Code

    /// <summary>
    /// Wraps init. All accessors work on the inherited Node.
    /// </summary>
    public UsageTypeType (System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

	private void instantiateMembers()	{
			
	}
    
    /// <summary>
    /// Ordinals 0 to 3 index the facet list in order, and Invalid (-1) has no facet.
    /// </summary>
    public enum EnumValues 
    {
		  eDISTANCE = 0,
		  eWEIGHT = 1,
		  eFULL_EQUIPMENT = 2,
		  eCHARTER = 3,
		  Invalid = -1
    }
    public UsageTypeType.EnumValues EnumerationValue {
		   get	{	
			   Altova.TypeInfo.MemberInfo mi = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_UsageTypeType_altova_unnamed];
				// The upper bound 4 equals the number of named ordinals, so it must change
				// together with the enum and with the setter's guard.
				return (UsageTypeType.EnumValues)GetEnumerationIndex(mi, XmlTreeOperations.CastToString(Node, mi), 0, 4);
		  } 
		  set	{	
				Altova.TypeInfo.MemberInfo mi = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_UsageTypeType_altova_unnamed];
				// eCHARTER (3) writes facets[3].stringValue, while 4 or Invalid throws
				// IndexOutOfRangeException before anything is written.
				if (value >= 0 && (int)value< 4)
					XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value].stringValue); 
				else
					throw new System.IndexOutOfRangeException(); 
		  }
    } 
	// Arbitrary string
    // simple type
    public string Value
    {
      get
      {
			Altova.TypeInfo.MemberInfo mi = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_UsageTypeType_altova_unnamed];
			// Raw text access that bypasses the enumeration mapping.
			return XmlTreeOperations.CastToString(Node, mi);
      }
      set
      {
			Altova.TypeInfo.MemberInfo mi = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_UsageTypeType_altova_unnamed];
			// Stores the string unchecked, so it may match none of the four facets.
			XmlTreeOperations.SetValue(Node, mi, value);
      }
    }
		public void SetXsiType()
		{
			// Sets xsi:type to UsageType with an empty namespace URI.
			XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName ( "UsageType", @"" ));
		}
    
    internal class Enumerator : EnumeratorBase
    {
      public Enumerator (IEnumerator inner) : base(inner) { }
      public override object Current
      {
        // Each Current read wraps the inner node in a fresh UsageTypeType.
        get { return new UsageTypeType ((XmlNode)InnerCurrent); }
      }
    }
  }
	#endregion
	#region CostTypeType class
  /// <summary>
  /// Typed view of a cost-type node with two enumerated facets.
  /// </summary>
  public class CostTypeType : Altova.Xml.TypeBase
  {
    #region Static Info Code


    public static Altova.Xml.Meta.ComplexType StaticInfo
    {
      get
      {
			// A new ComplexType is created per access for the CostTypeType binder entry.
			return new Altova.Xml.Meta.ComplexType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_CostTypeType]);
      }
    }

		#endregion Static Info Code

    /// <summary>
    /// Wraps init for the accessors below.
    /// </summary>
    public CostTypeType (System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

	private void instantiateMembers()	{
			
	}
    
    /// <summary>
    /// ePER and eFLAT map to facets 0 and 1, and Invalid (-1) maps to none.
    /// </summary>
    public enum EnumValues 
    {
		  ePER = 0,
		  eFLAT = 1,
		  Invalid = -1
    }
    public CostTypeType.EnumValues EnumerationValue {
		   get	{	
			   Altova.TypeInfo.MemberInfo mi = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_CostTypeType_altova_unnamed];
				// Passes the facet index range 0 to 2 with the node text, and casts the resulting
				// index back to EnumValues.
				return (CostTypeType.EnumValues)GetEnumerationIndex(mi, XmlTreeOperations.CastToString(Node, mi), 0, 2);
		  } 
		  set	{	
				Altova.TypeInfo.MemberInfo mi = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_CostTypeType_altova_unnamed];
				// Only 0 and 1 pass. For example, eFLAT writes facets[1].stringValue, and Invalid
				// throws.
				if (value >= 0 && (int)value< 2)
					XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value].stringValue); 
				else
					throw new System.IndexOutOfRangeException(); 
		  }
    } 
	// Arbitrary string
    // simple type
    public string Value
    {
      get
      {
			Altova.TypeInfo.MemberInfo mi = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_CostTypeType_altova_unnamed];
			// Returns the stored text, which need not be one of the two facets.
			return XmlTreeOperations.CastToString(Node, mi);
      }
      set
      {
			Altova.TypeInfo.MemberInfo mi = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_CostTypeType_altova_unnamed];
			// Writes the string without validating it against the facets.
			XmlTreeOperations.SetValue(Node, mi, value);
      }
    }
		public void SetXsiType()
		{
			// Sets xsi:type to CostType with an empty namespace URI.
			XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName ( "CostType", @"" ));
		}
    
    internal class Enumerator : EnumeratorBase
    {
      public Enumerator (IEnumerator inner) : base(inner) { }
      public override object Current
      {
        // Wraps each enumerated node in a new CostTypeType.
        get { return new CostTypeType ((XmlNode)InnerCurrent); }
      }
    }
  }
	#endregion
	#region MinimumType2 class
  /// <summary>
  /// Typed view of a minimum-type node with two enumerated facets.
  /// </summary>
  public class MinimumTypeType : Altova.Xml.TypeBase
  {
    #region Static Info Code


    public static Altova.Xml.Meta.ComplexType StaticInfo
    {
      get
      {
			// A new ComplexType is created per access for the MinimumTypeType binder entry.
			return new Altova.Xml.Meta.ComplexType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_MinimumTypeType]);
      }
    }

		#endregion Static Info Code

    /// <summary>
    /// Wraps init for the accessors below.
    /// </summary>
    public MinimumTypeType (System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

	private void instantiateMembers()	{
			
	}
    
    /// <summary>
    /// eUM and eCOST are facet indices 0 and 1, and Invalid (-1) has no facet.
    /// </summary>
    public enum EnumValues 
    {
		  eUM = 0,
		  eCOST = 1,
		  Invalid = -1
    }
    public MinimumTypeType.EnumValues EnumerationValue {
		   get	{	
			   Altova.TypeInfo.MemberInfo mi = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_MinimumTypeType_altova_unnamed];
				// Looks the node text up within facet indices 0 to 2 and casts the index to
				// EnumValues.
				return (MinimumTypeType.EnumValues)GetEnumerationIndex(mi, XmlTreeOperations.CastToString(Node, mi), 0, 2);
		  } 
		  set	{	
				Altova.TypeInfo.MemberInfo mi = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_MinimumTypeType_altova_unnamed];
				// eCOST (1) writes facets[1].stringValue, while -1, 2 or anything else throws
				// IndexOutOfRangeException.
				if (value >= 0 && (int)value< 2)
					XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value].stringValue); 
				else
					throw new System.IndexOutOfRangeException(); 
		  }
    } 
	// Arbitrary string
    // simple type
    public string Value
    {
      get
      {
			Altova.TypeInfo.MemberInfo mi = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_MinimumTypeType_altova_unnamed];
			// Returns the raw node text.
			return XmlTreeOperations.CastToString(Node, mi);
      }
      set
      {
			Altova.TypeInfo.MemberInfo mi = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_MinimumTypeType_altova_unnamed];
			// Stores the string unchecked against the facet list.
			XmlTreeOperations.SetValue(Node, mi, value);
      }
    }
		public void SetXsiType()
		{
			// Sets xsi:type to MinimumType with an empty namespace URI.
			XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName ( "MinimumType", @"" ));
		}
    
    internal class Enumerator : EnumeratorBase
    {
      public Enumerator (IEnumerator inner) : base(inner) { }
      public override object Current
      {
        // Each Current read produces a new MinimumTypeType over the inner node.
        get { return new MinimumTypeType ((XmlNode)InnerCurrent); }
      }
    }
  }
	#endregion
	#region NumberLibraryType1 class
  /// <summary>
  /// Text-only wrapper: it exposes the node's string value but has no enumeration mapping and no
  /// SetXsiType.
  /// </summary>
  public class NumberLibraryType : Altova.Xml.TypeBase
  {
    #region Static Info Code


    public static Altova.Xml.Meta.ComplexType StaticInfo
    {
      get
      {
			// A new ComplexType is created per access for the NumberLibraryType binder entry.
			return new Altova.Xml.Meta.ComplexType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_NumberLibraryType]);
      }
    }

		#endregion Static Info Code

    /// <summary>
    /// Wraps init for the Value accessor.
    /// </summary>
    public NumberLibraryType (System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

	private void instantiateMembers()	{
			
	}
    
	// Arbitrary string
    // simple type
    public string Value
    {
      get
      {
			Altova.TypeInfo.MemberInfo mi = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_NumberLibraryType_altova_unnamed];
			// Reads the node text through the unnamed member's MemberInfo.
			return XmlTreeOperations.CastToString(Node, mi);
      }
      set
      {
			Altova.TypeInfo.MemberInfo mi = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_NumberLibraryType_altova_unnamed];
			// Writes the string through the same MemberInfo with no range or facet check.
			XmlTreeOperations.SetValue(Node, mi, value);
      }
    }
    
    internal class Enumerator : EnumeratorBase
    {
      public Enumerator (IEnumerator inner) : base(inner) { }
      public override object Current
      {
        // Wraps each enumerated node in a new NumberLibraryType.
        get { return new NumberLibraryType ((XmlNode)InnerCurrent); }
      }
    }
  }
	#endregion
	#region NumberLibraryType21 class
  /// <summary>
  /// Minimal wrapper that offers only type metadata and the node itself, with no value accessors or
  /// Enumerator.
  /// </summary>
  public class NumberLibraryType2 : Altova.Xml.TypeBase
  {
    #region Static Info Code


    /// <summary>
    /// Unlike the complex-type wrappers, this one describes its binder entry as a SimpleType.
    /// </summary>
    public static Altova.Xml.Meta.SimpleType StaticInfo
    {
      get
      {
			return new Altova.Xml.Meta.SimpleType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_NumberLibraryType2]);
      }
    }

		#endregion Static Info Code

    /// <summary>
    /// Wraps init. Reading or writing its content goes through the base class, since no accessors
    /// are declared here.
    /// </summary>
    public NumberLibraryType2 (System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

	private void instantiateMembers()	{
			
	}
    
  }
	#endregion
	#region EventType1 class
  /// <summary>
  /// Typed view of an event-type node with three enumerated facets.
  /// </summary>
  public class EventTypeType : Altova.Xml.TypeBase
  {
    #region Static Info Code


    public static Altova.Xml.Meta.ComplexType StaticInfo
    {
      get
      {
			// A new ComplexType is created per access for the EventTypeType binder entry.
			return new Altova.Xml.Meta.ComplexType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_EventTypeType]);
      }
    }

		#endregion Static Info Code

    /// <summary>
    /// Wraps init for the accessors below.
    /// </summary>
    public EventTypeType (System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

	private void instantiateMembers()	{
			
	}
    
    /// <summary>
    /// eDAILY, eWEEKLY and eMONTHLY are facet indices 0 to 2 in that order, and Invalid (-1) has no
    /// facet.
    /// </summary>
    public enum EnumValues 
    {
		  eDAILY = 0,
		  eWEEKLY = 1,
		  eMONTHLY = 2,
		  Invalid = -1
    }
    public EventTypeType.EnumValues EnumerationValue {
		   get	{	
			   Altova.TypeInfo.MemberInfo mi = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_EventTypeType_altova_unnamed];
				// The bound 3 matches the three named ordinals and the setter's guard.
				return (EventTypeType.EnumValues)GetEnumerationIndex(mi, XmlTreeOperations.CastToString(Node, mi), 0, 3);
		  } 
		  set	{	
				Altova.TypeInfo.MemberInfo mi = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_EventTypeType_altova_unnamed];
				// eMONTHLY (2) writes facets[2].stringValue, while 3 or Invalid throws
				// IndexOutOfRangeException.
				if (value >= 0 && (int)value< 3)
					XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value].stringValue); 
				else
					throw new System.IndexOutOfRangeException(); 
		  }
    } 
	// Arbitrary string
    // simple type
    public string Value
    {
      get
      {
			Altova.TypeInfo.MemberInfo mi = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_EventTypeType_altova_unnamed];
			// Returns the stored text as is.
			return XmlTreeOperations.CastToString(Node, mi);
      }
      set
      {
			Altova.TypeInfo.MemberInfo mi = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_EventTypeType_altova_unnamed];
			// Accepts any string, bypassing the facet check done by EnumerationValue.
			XmlTreeOperations.SetValue(Node, mi, value);
      }
    }
		public void SetXsiType()
		{
			// Sets xsi:type to EventType with an empty namespace URI.
			XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName ( "EventType", @"" ));
		}
    
    internal class Enumerator : EnumeratorBase
    {
      public Enumerator (IEnumerator inner) : base(inner) { }
      public override object Current
      {
        // Each Current read wraps the inner node in a new EventTypeType.
        get { return new EventTypeType ((XmlNode)InnerCurrent); }
      }
    }
  }
	#endregion
	#region LogMessage1 class
  /// <summary>
  /// Typed view of a log-message node whose text is one of four enumerated status facets.
  /// </summary>
  public class LogMessageType : Altova.Xml.TypeBase
  {
    #region Static Info Code


    public static Altova.Xml.Meta.ComplexType StaticInfo
    {
      get
      {
			// A new ComplexType is created per access for the LogMessageType binder entry.
			return new Altova.Xml.Meta.ComplexType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_LogMessageType]);
      }
    }

		#endregion Static Info Code

    /// <summary>
    /// Wraps init for the accessors below.
    /// </summary>
    public LogMessageType (System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

	private void instantiateMembers()	{
			
	}
    
    /// <summary>
    /// Ordinals 0 to 3 index the facets in order, and Invalid (-1) has none.
    /// </summary>
    public enum EnumValues 
    {
		  eERROR = 0,
		  eOK = 1,
		  eUSER_PASSWORD_NOT_AUTHORIZED = 2,
		  eXML_NOT_VALID = 3,
		  Invalid = -1
    }
    public LogMessageType.EnumValues EnumerationValue {
		   get	{	
			   Altova.TypeInfo.MemberInfo mi = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed];
				// Maps the node text to a facet index in the range 0 to 4 and casts the index to
				// EnumValues.
				return (LogMessageType.EnumValues)GetEnumerationIndex(mi, XmlTreeOperations.CastToString(Node, mi), 0, 4);
		  } 
		  set	{	
				Altova.TypeInfo.MemberInfo mi = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed];
				// eXML_NOT_VALID (3) writes facets[3].stringValue, while 4 or Invalid throws
				// before any write.
				if (value >= 0 && (int)value< 4)
					XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value].stringValue); 
				else
					throw new System.IndexOutOfRangeException(); 
		  }
    } 
	// Arbitrary string
    // simple type
    public string Value
    {
      get
      {
			Altova.TypeInfo.MemberInfo mi = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed];
			// Returns the raw status text.
			return XmlTreeOperations.CastToString(Node, mi);
      }
      set
      {
			Altova.TypeInfo.MemberInfo mi = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_LogMessageType_altova_unnamed];
			// Stores the string unchecked against the four facets.
			XmlTreeOperations.SetValue(Node, mi, value);
      }
    }
		public void SetXsiType()
		{
			// Sets xsi:type to LogMessage with an empty namespace URI.
			XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName ( "LogMessage", @"" ));
		}
    
    internal class Enumerator : EnumeratorBase
    {
      public Enumerator (IEnumerator inner) : base(inner) { }
      public override object Current
      {
        // Each Current read builds a new LogMessageType over the inner node.
        get { return new LogMessageType ((XmlNode)InnerCurrent); }
      }
    }
  }
	#endregion
	#region ServiceType1 class
  /// <summary>
  /// Typed view of a service-type node with six enumerated facets.
  /// </summary>
  public class ServiceTypeType : Altova.Xml.TypeBase
  {
    #region Static Info Code


    public static Altova.Xml.Meta.ComplexType StaticInfo
    {
      get
      {
			// A new ComplexType is created per access for the ServiceTypeType binder entry.
			return new Altova.Xml.Meta.ComplexType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_ServiceTypeType]);
      }
    }

		#endregion Static Info Code

    /// <summary>
    /// Wraps init for the accessors below.
    /// </summary>
    public ServiceTypeType (System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

	private void instantiateMembers()	{
			
	}
    
    /// <summary>
    /// Ordinals 0 to 5 follow the facet order, and Invalid (-1) maps to no facet.
    /// </summary>
    public enum EnumValues 
    {
		  eTRANSPORT = 0,
		  eCUSTOMS = 1,
		  eSTORAGE = 2,
		  eINSURANCE = 3,
		  eFINANCIAL = 4,
		  eOTHER = 5,
		  Invalid = -1
    }
    public ServiceTypeType.EnumValues EnumerationValue {
		   get	{	
			   Altova.TypeInfo.MemberInfo mi = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_ServiceTypeType_altova_unnamed];
				// The bound 6 covers facet indices 0 to 5 and must match the setter's guard.
				return (ServiceTypeType.EnumValues)GetEnumerationIndex(mi, XmlTreeOperations.CastToString(Node, mi), 0, 6);
		  } 
		  set	{	
				Altova.TypeInfo.MemberInfo mi = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_ServiceTypeType_altova_unnamed];
				// eOTHER (5) writes facets[5].stringValue, while 6 or Invalid throws
				// IndexOutOfRangeException.
				if (value >= 0 && (int)value< 6)
					XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value].stringValue); 
				else
					throw new System.IndexOutOfRangeException(); 
		  }
    } 
	// Arbitrary string
    // simple type
    public string Value
    {
      get
      {
			Altova.TypeInfo.MemberInfo mi = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_ServiceTypeType_altova_unnamed];
			// Returns the node text without mapping it to an ordinal.
			return XmlTreeOperations.CastToString(Node, mi);
      }
      set
      {
			Altova.TypeInfo.MemberInfo mi = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_ServiceTypeType_altova_unnamed];
			// Writes any string, so values outside the six facets are not rejected here.
			XmlTreeOperations.SetValue(Node, mi, value);
      }
    }
		public void SetXsiType()
		{
			// Sets xsi:type to ServiceType with an empty namespace URI.
			XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName ( "ServiceType", @"" ));
		}
    
    internal class Enumerator : EnumeratorBase
    {
      public Enumerator (IEnumerator inner) : base(inner) { }
      public override object Current
      {
        // Each Current read yields a new ServiceTypeType wrapper.
        get { return new ServiceTypeType ((XmlNode)InnerCurrent); }
      }
    }
  }
	#endregion
	#region ServiceClassification1 class
  /// <summary>
  /// Typed view of a service-classification node with three enumerated facets.
  /// </summary>
  public class ServiceClassificationType : Altova.Xml.TypeBase
  {
    #region Static Info Code


    public static Altova.Xml.Meta.ComplexType StaticInfo
    {
      get
      {
			// A new ComplexType is created per access for the ServiceClassificationType binder
			// entry.
			return new Altova.Xml.Meta.ComplexType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_ServiceClassificationType]);
      }
    }

		#endregion Static Info Code

    /// <summary>
    /// Wraps init for the accessors below.
    /// </summary>
    public ServiceClassificationType (System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

	private void instantiateMembers()	{
			
	}
    
    /// <summary>
    /// eTAXES, eFEES and eOTHER are facet indices 0 to 2, and Invalid (-1) has none. The same name
    /// eOTHER has ordinal 5 in ServiceTypeType, so the two enums must not be cast into each other.
    /// </summary>
    public enum EnumValues 
    {
		  eTAXES = 0,
		  eFEES = 1,
		  eOTHER = 2,
		  Invalid = -1
    }
    public ServiceClassificationType.EnumValues EnumerationValue {
		   get	{	
			   Altova.TypeInfo.MemberInfo mi = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_ServiceClassificationType_altova_unnamed];
				// Maps the node text to a facet index in the range 0 to 3 and casts the index to
				// EnumValues.
				return (ServiceClassificationType.EnumValues)GetEnumerationIndex(mi, XmlTreeOperations.CastToString(Node, mi), 0, 3);
		  } 
		  set	{	
				Altova.TypeInfo.MemberInfo mi = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_ServiceClassificationType_altova_unnamed];
				// eFEES (1) writes facets[1].stringValue, while 3 or Invalid throws.
				if (value >= 0 && (int)value< 3)
					XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value].stringValue); 
				else
					throw new System.IndexOutOfRangeException(); 
		  }
    } 
	// Arbitrary string
    // simple type
    public string Value
    {
      get
      {
			Altova.TypeInfo.MemberInfo mi = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_ServiceClassificationType_altova_unnamed];
			// Returns the raw classification text.
			return XmlTreeOperations.CastToString(Node, mi);
      }
      set
      {
			Altova.TypeInfo.MemberInfo mi = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_ServiceClassificationType_altova_unnamed];
			// Stores the string with no facet check.
			XmlTreeOperations.SetValue(Node, mi, value);
      }
    }
		public void SetXsiType()
		{
			// Sets xsi:type to ServiceClassification with an empty namespace URI.
			XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName ( "ServiceClassification", @"" ));
		}
    
    internal class Enumerator : EnumeratorBase
    {
      public Enumerator (IEnumerator inner) : base(inner) { }
      public override object Current
      {
        // Each Current read wraps the inner node in a new ServiceClassificationType.
        get { return new ServiceClassificationType ((XmlNode)InnerCurrent); }
      }
    }
  }
	#endregion
	#region WayBillNumberType2 class
  /// <summary>
  /// Metadata-only wrapper described as a SimpleType, with no value accessors, SetXsiType or
  /// Enumerator.
  /// </summary>
  public class WayBillNumberType : Altova.Xml.TypeBase
  {
    #region Static Info Code


    public static Altova.Xml.Meta.SimpleType StaticInfo
    {
      get
      {
			return new Altova.Xml.Meta.SimpleType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_WayBillNumberType]);
      }
    }

		#endregion Static Info Code

    /// <summary>
    /// Wraps init. No members are declared, so the content is reachable only through the base
    /// class.
    /// </summary>
    public WayBillNumberType (System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

	private void instantiateMembers()	{
			
	}
    
  }
	#endregion
	#region OperationTypeType1 class
  /// <summary>
  /// Typed view of an operation-type node with five enumerated facets.
  /// </summary>
  public class OperationTypeType : Altova.Xml.TypeBase
  {
    #region Static Info Code


    public static Altova.Xml.Meta.ComplexType StaticInfo
    {
      get
      {
			// A new ComplexType is created per access for the OperationTypeType binder entry.
			return new Altova.Xml.Meta.ComplexType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_OperationTypeType]);
      }
    }

		#endregion Static Info Code

    /// <summary>
    /// Wraps init for the accessors below.
    /// </summary>
    public OperationTypeType (System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

	private void instantiateMembers()	{
			
	}
    
    /// <summary>
    /// Ordinals 0 to 4 follow the facet order, and Invalid (-1) has no facet.
    /// </summary>
    public enum EnumValues 
    {
		  eI = 0,
		  eE = 1,
		  eVN = 2,
		  eCN = 3,
		  eCU = 4,
		  Invalid = -1
    }
    public OperationTypeType.EnumValues EnumerationValue {
		   get	{	
			   Altova.TypeInfo.MemberInfo mi = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_OperationTypeType_altova_unnamed];
				// Maps the node text to a facet index in the range 0 to 5 and casts the index to
				// EnumValues.
				return (OperationTypeType.EnumValues)GetEnumerationIndex(mi, XmlTreeOperations.CastToString(Node, mi), 0, 5);
		  } 
		  set	{	
				Altova.TypeInfo.MemberInfo mi = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_OperationTypeType_altova_unnamed];
				// eCU (4) writes facets[4].stringValue, while 5 or Invalid throws
				// IndexOutOfRangeException.
				if (value >= 0 && (int)value< 5)
					XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value].stringValue); 
				else
					throw new System.IndexOutOfRangeException(); 
		  }
    } 
	// Arbitrary string
    // simple type
    public string Value
    {
      get
      {
			Altova.TypeInfo.MemberInfo mi = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_OperationTypeType_altova_unnamed];
			// Returns the raw operation code text.
			return XmlTreeOperations.CastToString(Node, mi);
      }
      set
      {
			Altova.TypeInfo.MemberInfo mi = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_OperationTypeType_altova_unnamed];
			// Writes the string unchecked against the five facets.
			XmlTreeOperations.SetValue(Node, mi, value);
      }
    }
		public void SetXsiType()
		{
			// Sets xsi:type to OperationType with an empty namespace URI.
			XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName ( "OperationType", @"" ));
		}
    
    internal class Enumerator : EnumeratorBase
    {
      public Enumerator (IEnumerator inner) : base(inner) { }
      public override object Current
      {
        // Each Current read builds a new OperationTypeType over the inner node.
        get { return new OperationTypeType ((XmlNode)InnerCurrent); }
      }
    }
  }
	#endregion
}//end of namespace

}
