/*
 * Wraps nodes of a transport-document XML tree in typed classes built on the Altova.Xml TypeBase,
 * so callers read and write element text through properties rather than raw XmlNode calls. Each
 * class takes its XmlNode in the constructor and finds its schema metadata through
 * Transport_Document_TypeInfo.binder, using Types for StaticInfo and Members for the content
 * accessors. Classes whose StaticInfo yields a ComplexType expose the node's simple content
 * through Value, reading and writing through XmlTreeOperations. They also offer an Enumerator that
 * turns a sequence of XmlNode objects into wrappers. Classes yielding a SimpleType hold only
 * metadata and a constructor, while ItemTypeType and TypeOfMaterialType add an enum view of their
 * text and a way to stamp xsi:type.
 */
using System;

using System.Xml;

using System.Xml.Schema;

using System.Collections;

using Altova.Xml;

namespace XmlV2Class.Transport_Document
{


/// <summary>
/// Metadata-only wrapper: it declares nothing but StaticInfo, a constructor and an empty member
/// setup, so its node's content is reached through TypeBase or XmlTreeOperations rather than
/// through a property here.
/// </summary>
public class HandlingTimeType2 : Altova.Xml.TypeBase {


        	/// <summary>
        	/// Builds a fresh SimpleType around binder.Types at the
        	/// _altova_ti_altova_HandlingTimeType2 index on every call, so two reads give two
        	/// distinct objects. The index constant must name this class, or callers silently get
        	/// another type's metadata. The new modifier hides TypeBase.StaticInfo, so code that
        	/// names TypeBase.StaticInfo still reaches the base member.
        	/// </summary>
        	public static new Altova.Xml.Meta.SimpleType StaticInfo {
        		get {
        			return new Altova.Xml.Meta.SimpleType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_HandlingTimeType2]);
        		}
        	}
        	
	/// <summary>
	/// Hands the node to TypeBase, whose Node property the accessors in these classes read, and
	/// only then runs instantiateMembers so the node is in place before any setup.
	/// </summary>
	public HandlingTimeType2(XmlNode init) : base(init) {
	    instantiateMembers();
	}

	/// <summary>
	/// Empty because this class declares no child elements or attributes to wrap; construction has
	/// nothing further to set up.
	/// </summary>
	private void instantiateMembers() {
	}

}

/// <summary>
/// Wraps an element whose text holds a decimal; Value converts in both directions using the member
/// entry for the unnamed simple content.
/// </summary>
public class ToleranceType : Altova.Xml.TypeBase {


        	public static new Altova.Xml.Meta.ComplexType StaticInfo {
        		get {
        			return new Altova.Xml.Meta.ComplexType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_ToleranceType]);
        		}
        	}
        	
	public ToleranceType(XmlNode init) : base(init) {
	    instantiateMembers();
	}

	private void instantiateMembers() {
	}


	// Simple Content Property
	#region Simple Content Property
	public decimal Value {
	    // Looks the unnamed content member up anew on each read and lets CastToDecimal turn the
	    // node's text into a decimal. The setter uses the same index, so both sides address one
	    // member.
	    get {
	        Altova.TypeInfo.MemberInfo mi_this = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_ToleranceType_altova_unnamed];
            return XmlTreeOperations.CastToDecimal(Node, mi_this);
	    }
	    
	    // Passes value as a decimal, so overload resolution picks the SetValue that best fits
	    // decimal; the member entry tells XmlTreeOperations how this content is typed.
	    set {
	        Altova.TypeInfo.MemberInfo mi_this = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_ToleranceType_altova_unnamed];
	        XmlTreeOperations.SetValue(Node, mi_this, value);
	    }
	}
	#endregion // Simple Content Property


////////////////////////////////////////

	internal new class Enumerator : EnumeratorBase {
            /// <summary>
            /// Adapts a plain IEnumerator over XmlNode items; EnumeratorBase supplies movement and
            /// InnerCurrent, and this class only shapes each item.
            /// </summary>
            public Enumerator(IEnumerator inner) : base(inner) {} 
                /// <summary>
                /// Each read of Current builds a new ToleranceType around the inner item, so
                /// reading it twice gives two wrappers over one node. An inner item that is not an
                /// XmlNode fails the cast with InvalidCastException.
                /// </summary>
                public override object Current { get { return new ToleranceType((XmlNode) InnerCurrent); } } 
	}
}

/// <summary>
/// SimpleType counterpart of ToleranceType: it carries only its own metadata index and has no Value
/// accessor.
/// </summary>
public class ToleranceType2 : Altova.Xml.TypeBase {


        	public static new Altova.Xml.Meta.SimpleType StaticInfo {
        		get {
        			return new Altova.Xml.Meta.SimpleType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_ToleranceType2]);
        		}
        	}
        	
	public ToleranceType2(XmlNode init) : base(init) {
	    instantiateMembers();
	}

	private void instantiateMembers() {
	}

}

/// <summary>
/// Same decimal-content pattern as ToleranceType, bound instead to the AssignedPercentageType
/// entries in binder.Types and binder.Members.
/// </summary>
public class AssignedPercentageType : Altova.Xml.TypeBase {


        	public static new Altova.Xml.Meta.ComplexType StaticInfo {
        		get {
        			return new Altova.Xml.Meta.ComplexType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_AssignedPercentageType]);
        		}
        	}
        	
	public AssignedPercentageType(XmlNode init) : base(init) {
	    instantiateMembers();
	}

	private void instantiateMembers() {
	}


	// Simple Content Property
	#region Simple Content Property
	public decimal Value {
	    // The getter and setter both index Members with the AssignedPercentageType unnamed-member
	    // constant; changing one of them alone would make reads and writes address different
	    // members.
	    get {
	        Altova.TypeInfo.MemberInfo mi_this = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_AssignedPercentageType_altova_unnamed];
            return XmlTreeOperations.CastToDecimal(Node, mi_this);
	    }
	    
	    // Writes back through the same member entry the getter reads, so a value set here is what
	    // the next get converts.
	    set {
	        Altova.TypeInfo.MemberInfo mi_this = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_AssignedPercentageType_altova_unnamed];
	        XmlTreeOperations.SetValue(Node, mi_this, value);
	    }
	}
	#endregion // Simple Content Property


////////////////////////////////////////

	internal new class Enumerator : EnumeratorBase {
            public Enumerator(IEnumerator inner) : base(inner) {} 
                /// <summary>
                /// Wraps each enumerated node as AssignedPercentageType, one new object per read of
                /// Current.
                /// </summary>
                public override object Current { get { return new AssignedPercentageType((XmlNode) InnerCurrent); } } 
	}
}

/// <summary>
/// Holds only SimpleType metadata for the AssignedPercentageType2 entry; there is no content
/// accessor.
/// </summary>
public class AssignedPercentageType2 : Altova.Xml.TypeBase {


        	public static new Altova.Xml.Meta.SimpleType StaticInfo {
        		get {
        			return new Altova.Xml.Meta.SimpleType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_AssignedPercentageType2]);
        		}
        	}
        	
	public AssignedPercentageType2(XmlNode init) : base(init) {
	    instantiateMembers();
	}

	private void instantiateMembers() {
	}

}

/// <summary>
/// String-content wrapper: Value maps the element's text straight to a string with no numeric
/// conversion.
/// </summary>
public class LineNumberType : Altova.Xml.TypeBase {


        	public static new Altova.Xml.Meta.ComplexType StaticInfo {
        		get {
        			return new Altova.Xml.Meta.ComplexType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_LineNumberType]);
        		}
        	}
        	
	public LineNumberType(XmlNode init) : base(init) {
	    instantiateMembers();
	}

	private void instantiateMembers() {
	}


	// Simple Content Property
	#region Simple Content Property
	public string Value {
	    // CastToString reads the text for the unnamed member; unlike the decimal accessors above,
	    // no parse step sits between the XML and the caller.
	    get {
	        Altova.TypeInfo.MemberInfo mi_this = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_LineNumberType_altova_unnamed];
            return XmlTreeOperations.CastToString(Node, mi_this);
	    }
	    
	    // Stores the string as given through SetValue, using the same member entry as the getter.
	    set {
	        Altova.TypeInfo.MemberInfo mi_this = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_LineNumberType_altova_unnamed];
	        XmlTreeOperations.SetValue(Node, mi_this, value);
	    }
	}
	#endregion // Simple Content Property


////////////////////////////////////////

	internal new class Enumerator : EnumeratorBase {
            public Enumerator(IEnumerator inner) : base(inner) {} 
                /// <summary>
                /// Yields LineNumberType wrappers; items must be XmlNode or the cast throws.
                /// </summary>
                public override object Current { get { return new LineNumberType((XmlNode) InnerCurrent); } } 
	}
}

/// <summary>
/// Metadata-only SimpleType wrapper for the LineNumberType2 entry.
/// </summary>
public class LineNumberType2 : Altova.Xml.TypeBase {


        	public static new Altova.Xml.Meta.SimpleType StaticInfo {
        		get {
        			return new Altova.Xml.Meta.SimpleType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_LineNumberType2]);
        		}
        	}
        	
	public LineNumberType2(XmlNode init) : base(init) {
	    instantiateMembers();
	}

	private void instantiateMembers() {
	}

}

/// <summary>
/// String-content wrapper bound to the SOLMERENCodeType entries; the getter, setter and Enumerator
/// follow the LineNumberType pattern.
/// </summary>
public class SOLMERENCodeType : Altova.Xml.TypeBase {


        	public static new Altova.Xml.Meta.ComplexType StaticInfo {
        		get {
        			return new Altova.Xml.Meta.ComplexType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_SOLMERENCodeType]);
        		}
        	}
        	
	public SOLMERENCodeType(XmlNode init) : base(init) {
	    instantiateMembers();
	}

	private void instantiateMembers() {
	}


	// Simple Content Property
	#region Simple Content Property
	public string Value {
	    get {
	        // The member lookup runs on every access instead of being cached in a field, so this
	        // class declares no fields and its only state is the node TypeBase holds.
	        Altova.TypeInfo.MemberInfo mi_this = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_SOLMERENCodeType_altova_unnamed];
            return XmlTreeOperations.CastToString(Node, mi_this);
	    }
	    
	    set {
	        Altova.TypeInfo.MemberInfo mi_this = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_SOLMERENCodeType_altova_unnamed];
	        XmlTreeOperations.SetValue(Node, mi_this, value);
	    }
	}
	#endregion // Simple Content Property


////////////////////////////////////////

	internal new class Enumerator : EnumeratorBase {
            public Enumerator(IEnumerator inner) : base(inner) {} 
                /// <summary>
                /// Wraps each inner node as SOLMERENCodeType; nothing is cached between reads of
                /// Current.
                /// </summary>
                public override object Current { get { return new SOLMERENCodeType((XmlNode) InnerCurrent); } } 
	}
}

/// <summary>
/// Metadata-only SimpleType wrapper for the SOLMERENCodeType2 entry.
/// </summary>
public class SOLMERENCodeType2 : Altova.Xml.TypeBase {


        	public static new Altova.Xml.Meta.SimpleType StaticInfo {
        		get {
        			return new Altova.Xml.Meta.SimpleType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_SOLMERENCodeType2]);
        		}
        	}
        	
	public SOLMERENCodeType2(XmlNode init) : base(init) {
	    instantiateMembers();
	}

	private void instantiateMembers() {
	}

}

/// <summary>
/// String-content wrapper for the RevType entries, with get, set and enumeration like the other
/// text types here.
/// </summary>
public class RevType : Altova.Xml.TypeBase {


        	public static new Altova.Xml.Meta.ComplexType StaticInfo {
        		get {
        			return new Altova.Xml.Meta.ComplexType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_RevType]);
        		}
        	}
        	
	public RevType(XmlNode init) : base(init) {
	    instantiateMembers();
	}

	private void instantiateMembers() {
	}


	// Simple Content Property
	#region Simple Content Property
	public string Value {
	    get {
	        // Reads the node's text through the RevType unnamed-member entry; the setter below
	        // uses the same constant.
	        Altova.TypeInfo.MemberInfo mi_this = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_RevType_altova_unnamed];
            return XmlTreeOperations.CastToString(Node, mi_this);
	    }
	    
	    set {
	        Altova.TypeInfo.MemberInfo mi_this = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_RevType_altova_unnamed];
	        XmlTreeOperations.SetValue(Node, mi_this, value);
	    }
	}
	#endregion // Simple Content Property


////////////////////////////////////////

	internal new class Enumerator : EnumeratorBase {
            public Enumerator(IEnumerator inner) : base(inner) {} 
                /// <summary>
                /// Produces a RevType per read of Current over the inner XmlNode.
                /// </summary>
                public override object Current { get { return new RevType((XmlNode) InnerCurrent); } } 
	}
}

/// <summary>
/// Metadata-only SimpleType wrapper for the RevType2 entry.
/// </summary>
public class RevType2 : Altova.Xml.TypeBase {


        	public static new Altova.Xml.Meta.SimpleType StaticInfo {
        		get {
        			return new Altova.Xml.Meta.SimpleType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_RevType2]);
        		}
        	}
        	
	public RevType2(XmlNode init) : base(init) {
	    instantiateMembers();
	}

	private void instantiateMembers() {
	}

}

/// <summary>
/// String-content wrapper for the StatusType entries; its text is read and written as an unchecked
/// string through Value.
/// </summary>
public class StatusType : Altova.Xml.TypeBase {


        	public static new Altova.Xml.Meta.ComplexType StaticInfo {
        		get {
        			return new Altova.Xml.Meta.ComplexType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_StatusType]);
        		}
        	}
        	
	public StatusType(XmlNode init) : base(init) {
	    instantiateMembers();
	}

	private void instantiateMembers() {
	}


	// Simple Content Property
	#region Simple Content Property
	public string Value {
	    // Fetches the StatusType unnamed member and converts the node's text with CastToString.
	    get {
	        Altova.TypeInfo.MemberInfo mi_this = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_StatusType_altova_unnamed];
            return XmlTreeOperations.CastToString(Node, mi_this);
	    }
	    
	    set {
	        Altova.TypeInfo.MemberInfo mi_this = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_StatusType_altova_unnamed];
	        XmlTreeOperations.SetValue(Node, mi_this, value);
	    }
	}
	#endregion // Simple Content Property


////////////////////////////////////////

	internal new class Enumerator : EnumeratorBase {
            public Enumerator(IEnumerator inner) : base(inner) {} 
                /// <summary>
                /// Wraps each enumerated node as StatusType.
                /// </summary>
                public override object Current { get { return new StatusType((XmlNode) InnerCurrent); } } 
	}
}

/// <summary>
/// Metadata-only SimpleType wrapper for the StatusType2 entry.
/// </summary>
public class StatusType2 : Altova.Xml.TypeBase {


        	public static new Altova.Xml.Meta.SimpleType StaticInfo {
        		get {
        			return new Altova.Xml.Meta.SimpleType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_StatusType2]);
        		}
        	}
        	
	public StatusType2(XmlNode init) : base(init) {
	    instantiateMembers();
	}

	private void instantiateMembers() {
	}

}

/// <summary>
/// String-content wrapper for the ExtraSupplierDataType entries, following the same get/set
/// pattern.
/// </summary>
public class ExtraSupplierDataType : Altova.Xml.TypeBase {


        	public static new Altova.Xml.Meta.ComplexType StaticInfo {
        		get {
        			return new Altova.Xml.Meta.ComplexType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_ExtraSupplierDataType]);
        		}
        	}
        	
	public ExtraSupplierDataType(XmlNode init) : base(init) {
	    instantiateMembers();
	}

	private void instantiateMembers() {
	}


	// Simple Content Property
	#region Simple Content Property
	public string Value {
	    // Reads through the ExtraSupplierDataType unnamed-member entry, which the setter shares.
	    get {
	        Altova.TypeInfo.MemberInfo mi_this = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_ExtraSupplierDataType_altova_unnamed];
            return XmlTreeOperations.CastToString(Node, mi_this);
	    }
	    
	    set {
	        Altova.TypeInfo.MemberInfo mi_this = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_ExtraSupplierDataType_altova_unnamed];
	        XmlTreeOperations.SetValue(Node, mi_this, value);
	    }
	}
	#endregion // Simple Content Property


////////////////////////////////////////

	internal new class Enumerator : EnumeratorBase {
            public Enumerator(IEnumerator inner) : base(inner) {} 
                /// <summary>
                /// Yields a new ExtraSupplierDataType for each read of Current.
                /// </summary>
                public override object Current { get { return new ExtraSupplierDataType((XmlNode) InnerCurrent); } } 
	}
}

/// <summary>
/// Metadata-only SimpleType wrapper for the ExtraSupplierDataType2 entry.
/// </summary>
public class ExtraSupplierDataType2 : Altova.Xml.TypeBase {


        	public static new Altova.Xml.Meta.SimpleType StaticInfo {
        		get {
        			return new Altova.Xml.Meta.SimpleType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_ExtraSupplierDataType2]);
        		}
        	}
        	
	public ExtraSupplierDataType2(XmlNode init) : base(init) {
	    instantiateMembers();
	}

	private void instantiateMembers() {
	}

}

/// <summary>
/// String-content wrapper for the CompanyPartNumberType3 entries; its metadata-only partner in this
/// namespace is CompanyPartNumberType4.
/// </summary>
public class CompanyPartNumberType3 : Altova.Xml.TypeBase {


        	public static new Altova.Xml.Meta.ComplexType StaticInfo {
        		get {
        			return new Altova.Xml.Meta.ComplexType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_CompanyPartNumberType3]);
        		}
        	}
        	
	public CompanyPartNumberType3(XmlNode init) : base(init) {
	    instantiateMembers();
	}

	private void instantiateMembers() {
	}


	// Simple Content Property
	#region Simple Content Property
	public string Value {
	    // Reads the node's text through the CompanyPartNumberType3 unnamed-member entry.
	    get {
	        Altova.TypeInfo.MemberInfo mi_this = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_CompanyPartNumberType3_altova_unnamed];
            return XmlTreeOperations.CastToString(Node, mi_this);
	    }
	    
	    set {
	        Altova.TypeInfo.MemberInfo mi_this = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_CompanyPartNumberType3_altova_unnamed];
	        XmlTreeOperations.SetValue(Node, mi_this, value);
	    }
	}
	#endregion // Simple Content Property


////////////////////////////////////////

	internal new class Enumerator : EnumeratorBase {
            public Enumerator(IEnumerator inner) : base(inner) {} 
                /// <summary>
                /// Wraps each enumerated node as CompanyPartNumberType3.
                /// </summary>
                public override object Current { get { return new CompanyPartNumberType3((XmlNode) InnerCurrent); } } 
	}
}

/// <summary>
/// Metadata-only SimpleType wrapper for the CompanyPartNumberType4 entry.
/// </summary>
public class CompanyPartNumberType4 : Altova.Xml.TypeBase {


        	public static new Altova.Xml.Meta.SimpleType StaticInfo {
        		get {
        			return new Altova.Xml.Meta.SimpleType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_CompanyPartNumberType4]);
        		}
        	}
        	
	public CompanyPartNumberType4(XmlNode init) : base(init) {
	    instantiateMembers();
	}

	private void instantiateMembers() {
	}

}

/// <summary>
/// Wraps an element whose text is restricted to a fixed list. Besides the raw Value it offers
/// EnumerationValue, which maps that text to positions in the member data type's facets.
/// </summary>
public class ItemTypeType : Altova.Xml.TypeBase {

        	/// <summary>
        	/// Member order must match the order of facets in the member's DataType, because the
        	/// setter uses the numeric value as a facet index. Invalid sits at -1, outside the
        	/// 0-based range the setter accepts.
        	/// </summary>
        	public enum EnumValues {
        		eP,
        		eM,
        		Invalid = -1
        	} // enum EnumValues

        	public static new Altova.Xml.Meta.ComplexType StaticInfo {
        		get {
        			return new Altova.Xml.Meta.ComplexType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_ItemTypeType]);
        		}
        	}
        	
	public ItemTypeType(XmlNode init) : base(init) {
	    instantiateMembers();
	}

	private void instantiateMembers() {
	}


	// Simple Content Property
	#region Simple Content Property
	public ItemTypeType.EnumValues EnumerationValue {
	    get {
	        Altova.TypeInfo.MemberInfo mi_this = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_ItemTypeType_altova_unnamed];
	        // Passes the node's text to GetEnumerationIndex with the bounds 0 and 2, the same
	        // limits the setter checks, and casts the returned int to EnumValues.
	        return (ItemTypeType.EnumValues) GetEnumerationIndex(mi_this, XmlTreeOperations.CastToString(Node, mi_this), 0, 2);;
	    }
	    
	    set {
	        Altova.TypeInfo.MemberInfo mi_this = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_ItemTypeType_altova_unnamed];
	        // Only 0 and 1 (eP and eM) pass: for eM the value 1 selects facets[1].stringValue and
	        // that string is written. Invalid (-1), or any int of 2 or more cast to the enum,
	        // throws IndexOutOfRangeException before the node is touched.
	        if ((int) value >= 0 && (int) value < 2)
	            XmlTreeOperations.SetValue(Node, mi_this, (string) mi_this.DataType.facets[(int) value].stringValue);
	        else throw new IndexOutOfRangeException();
	    }
	}
	#endregion // Simple Content Property

	// Simple Content Property
	#region Simple Content Property
	public string Value {
	    // Raw string access to the same content. Unlike EnumerationValue, this setter does no
	    // facet check of its own and passes whatever text it gets to SetValue.
	    get {
	        Altova.TypeInfo.MemberInfo mi_this = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_ItemTypeType_altova_unnamed];
            return XmlTreeOperations.CastToString(Node, mi_this);
	    }
	    
	    set {
	        Altova.TypeInfo.MemberInfo mi_this = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_ItemTypeType_altova_unnamed];
	        XmlTreeOperations.SetValue(Node, mi_this, value);
	    }
	}
	#endregion // Simple Content Property

	#region Type Casting
	public void SetXsiType() {
		// Adds an xsi:type attribute in the XML Schema instance namespace naming the unqualified
		// type ItemType, so a schema-aware reader takes the element's type from the instance
		// rather than only from its declaration.
		XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("ItemType", ""));
	}

	#endregion // Type Casting

////////////////////////////////////////

	internal new class Enumerator : EnumeratorBase {
            public Enumerator(IEnumerator inner) : base(inner) {} 
                /// <summary>
                /// Wraps each enumerated node as ItemTypeType, giving access to both Value and
                /// EnumerationValue.
                /// </summary>
                public override object Current { get { return new ItemTypeType((XmlNode) InnerCurrent); } } 
	}
}

/// <summary>
/// String-content wrapper for the ISOCountryType5 entries; its text passes through Value as a plain
/// string.
/// </summary>
public class ISOCountryType5 : Altova.Xml.TypeBase {


        	public static new Altova.Xml.Meta.ComplexType StaticInfo {
        		get {
        			return new Altova.Xml.Meta.ComplexType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_ISOCountryType5]);
        		}
        	}
        	
	public ISOCountryType5(XmlNode init) : base(init) {
	    instantiateMembers();
	}

	private void instantiateMembers() {
	}


	// Simple Content Property
	#region Simple Content Property
	public string Value {
	    // Reads through the ISOCountryType5 unnamed-member entry, which the setter shares.
	    get {
	        Altova.TypeInfo.MemberInfo mi_this = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_ISOCountryType5_altova_unnamed];
            return XmlTreeOperations.CastToString(Node, mi_this);
	    }
	    
	    set {
	        Altova.TypeInfo.MemberInfo mi_this = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_ISOCountryType5_altova_unnamed];
	        XmlTreeOperations.SetValue(Node, mi_this, value);
	    }
	}
	#endregion // Simple Content Property


////////////////////////////////////////

	internal new class Enumerator : EnumeratorBase {
            public Enumerator(IEnumerator inner) : base(inner) {} 
                /// <summary>
                /// Yields a new ISOCountryType5 per read of Current.
                /// </summary>
                public override object Current { get { return new ISOCountryType5((XmlNode) InnerCurrent); } } 
	}
}

/// <summary>
/// Metadata-only SimpleType wrapper for the ISOCountryType6 entry.
/// </summary>
public class ISOCountryType6 : Altova.Xml.TypeBase {


        	public static new Altova.Xml.Meta.SimpleType StaticInfo {
        		get {
        			return new Altova.Xml.Meta.SimpleType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_ISOCountryType6]);
        		}
        	}
        	
	public ISOCountryType6(XmlNode init) : base(init) {
	    instantiateMembers();
	}

	private void instantiateMembers() {
	}

}

/// <summary>
/// String-content wrapper for the HTSPlantType entries, with the same get, set and enumeration
/// pattern.
/// </summary>
public class HTSPlantType : Altova.Xml.TypeBase {


        	public static new Altova.Xml.Meta.ComplexType StaticInfo {
        		get {
        			return new Altova.Xml.Meta.ComplexType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_HTSPlantType]);
        		}
        	}
        	
	public HTSPlantType(XmlNode init) : base(init) {
	    instantiateMembers();
	}

	private void instantiateMembers() {
	}


	// Simple Content Property
	#region Simple Content Property
	public string Value {
	    // Converts the node's text with CastToString using the HTSPlantType unnamed member.
	    get {
	        Altova.TypeInfo.MemberInfo mi_this = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_HTSPlantType_altova_unnamed];
            return XmlTreeOperations.CastToString(Node, mi_this);
	    }
	    
	    set {
	        Altova.TypeInfo.MemberInfo mi_this = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_HTSPlantType_altova_unnamed];
	        XmlTreeOperations.SetValue(Node, mi_this, value);
	    }
	}
	#endregion // Simple Content Property


////////////////////////////////////////

	internal new class Enumerator : EnumeratorBase {
            public Enumerator(IEnumerator inner) : base(inner) {} 
                /// <summary>
                /// Wraps each enumerated node as HTSPlantType.
                /// </summary>
                public override object Current { get { return new HTSPlantType((XmlNode) InnerCurrent); } } 
	}
}

/// <summary>
/// Metadata-only SimpleType wrapper for the HTSPlantType2 entry.
/// </summary>
public class HTSPlantType2 : Altova.Xml.TypeBase {


        	public static new Altova.Xml.Meta.SimpleType StaticInfo {
        		get {
        			return new Altova.Xml.Meta.SimpleType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_HTSPlantType2]);
        		}
        	}
        	
	public HTSPlantType2(XmlNode init) : base(init) {
	    instantiateMembers();
	}

	private void instantiateMembers() {
	}

}

/// <summary>
/// Enumerated-content wrapper like ItemTypeType, with six allowed values instead of two and its own
/// xsi:type name.
/// </summary>
public class TypeOfMaterialType : Altova.Xml.TypeBase {

        	/// <summary>
        	/// Values 0 through 5 index the facets in this order, so reordering or inserting
        	/// members shifts which string is written; Invalid = -1 lies outside that range.
        	/// </summary>
        	public enum EnumValues {
        		eFERT,
        		eHALB,
        		eZERS,
        		eZFHM,
        		eZHIB,
        		eZROH,
        		Invalid = -1
        	} // enum EnumValues

        	public static new Altova.Xml.Meta.ComplexType StaticInfo {
        		get {
        			return new Altova.Xml.Meta.ComplexType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_TypeOfMaterialType]);
        		}
        	}
        	
	public TypeOfMaterialType(XmlNode init) : base(init) {
	    instantiateMembers();
	}

	private void instantiateMembers() {
	}


	// Simple Content Property
	#region Simple Content Property
	public TypeOfMaterialType.EnumValues EnumerationValue {
	    get {
	        Altova.TypeInfo.MemberInfo mi_this = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_TypeOfMaterialType_altova_unnamed];
	        // Uses the bounds 0 and 6, matching the six non-Invalid members and the setter's
	        // limit.
	        return (TypeOfMaterialType.EnumValues) GetEnumerationIndex(mi_this, XmlTreeOperations.CastToString(Node, mi_this), 0, 6);;
	    }
	    
	    set {
	        Altova.TypeInfo.MemberInfo mi_this = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_TypeOfMaterialType_altova_unnamed];
	        // Example: eZROH is 5, passes 0 <= 5 < 6 and writes facets[5].stringValue. An int of 6
	        // cast to the enum, or Invalid, fails the test and throws IndexOutOfRangeException,
	        // leaving the node as it was.
	        if ((int) value >= 0 && (int) value < 6)
	            XmlTreeOperations.SetValue(Node, mi_this, (string) mi_this.DataType.facets[(int) value].stringValue);
	        else throw new IndexOutOfRangeException();
	    }
	}
	#endregion // Simple Content Property

	// Simple Content Property
	#region Simple Content Property
	public string Value {
	    // Raw text of the same member; reading it shows the string that EnumerationValue maps to
	    // an index.
	    get {
	        Altova.TypeInfo.MemberInfo mi_this = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_TypeOfMaterialType_altova_unnamed];
            return XmlTreeOperations.CastToString(Node, mi_this);
	    }
	    
	    set {
	        Altova.TypeInfo.MemberInfo mi_this = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_TypeOfMaterialType_altova_unnamed];
	        XmlTreeOperations.SetValue(Node, mi_this, value);
	    }
	}
	#endregion // Simple Content Property

	#region Type Casting
	public void SetXsiType() {
		// Same as ItemTypeType.SetXsiType but names the unqualified type TypeOfMaterial.
		XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("TypeOfMaterial", ""));
	}

	#endregion // Type Casting

////////////////////////////////////////

	internal new class Enumerator : EnumeratorBase {
            public Enumerator(IEnumerator inner) : base(inner) {} 
                /// <summary>
                /// Wraps each enumerated node as TypeOfMaterialType.
                /// </summary>
                public override object Current { get { return new TypeOfMaterialType((XmlNode) InnerCurrent); } } 
	}
}

/// <summary>
/// String-content wrapper for the SerialNumberType entries; Value reads and writes the element's
/// text as a string.
/// </summary>
public class SerialNumberType : Altova.Xml.TypeBase {


        	public static new Altova.Xml.Meta.ComplexType StaticInfo {
        		get {
        			return new Altova.Xml.Meta.ComplexType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_SerialNumberType]);
        		}
        	}
        	
	public SerialNumberType(XmlNode init) : base(init) {
	    instantiateMembers();
	}

	private void instantiateMembers() {
	}


	// Simple Content Property
	#region Simple Content Property
	public string Value {
	    // Reads through the SerialNumberType unnamed-member entry, shared with the setter below.
	    get {
	        Altova.TypeInfo.MemberInfo mi_this = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_SerialNumberType_altova_unnamed];
            return XmlTreeOperations.CastToString(Node, mi_this);
	    }
	    
	    set {
	        Altova.TypeInfo.MemberInfo mi_this = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_SerialNumberType_altova_unnamed];
	        XmlTreeOperations.SetValue(Node, mi_this, value);
	    }
	}
	#endregion // Simple Content Property


////////////////////////////////////////

	internal new class Enumerator : EnumeratorBase {
            public Enumerator(IEnumerator inner) : base(inner) {} 
                /// <summary>
                /// Yields a new SerialNumberType for each read of Current.
                /// </summary>
                public override object Current { get { return new SerialNumberType((XmlNode) InnerCurrent); } } 
	}
}

/// <summary>
/// Metadata-only SimpleType wrapper for the SerialNumberType2 entry.
/// </summary>
public class SerialNumberType2 : Altova.Xml.TypeBase {


        	public static new Altova.Xml.Meta.SimpleType StaticInfo {
        		get {
        			return new Altova.Xml.Meta.SimpleType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_SerialNumberType2]);
        		}
        	}
        	
	public SerialNumberType2(XmlNode init) : base(init) {
	    instantiateMembers();
	}

	private void instantiateMembers() {
	}

}

/// <summary>
/// String-content wrapper for the ProjectNameType entries, following the same pattern as the other
/// text types.
/// </summary>
public class ProjectNameType : Altova.Xml.TypeBase {


        	public static new Altova.Xml.Meta.ComplexType StaticInfo {
        		get {
        			return new Altova.Xml.Meta.ComplexType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_ProjectNameType]);
        		}
        	}
        	
	public ProjectNameType(XmlNode init) : base(init) {
	    instantiateMembers();
	}

	private void instantiateMembers() {
	}


	// Simple Content Property
	#region Simple Content Property
	public string Value {
	    // Converts the node's text with CastToString using the ProjectNameType unnamed member.
	    get {
	        Altova.TypeInfo.MemberInfo mi_this = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_ProjectNameType_altova_unnamed];
            return XmlTreeOperations.CastToString(Node, mi_this);
	    }
	    
	    set {
	        Altova.TypeInfo.MemberInfo mi_this = Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_ProjectNameType_altova_unnamed];
	        XmlTreeOperations.SetValue(Node, mi_this, value);
	    }
	}
	#endregion // Simple Content Property


////////////////////////////////////////

	internal new class Enumerator : EnumeratorBase {
            public Enumerator(IEnumerator inner) : base(inner) {} 
                /// <summary>
                /// Wraps each enumerated node as ProjectNameType; items must be XmlNode or the cast
                /// throws.
                /// </summary>
                public override object Current { get { return new ProjectNameType((XmlNode) InnerCurrent); } } 
	}
}

/// <summary>
/// Metadata-only SimpleType wrapper for the ProjectNameType2 entry.
/// </summary>
public class ProjectNameType2 : Altova.Xml.TypeBase {


        	public static new Altova.Xml.Meta.SimpleType StaticInfo {
        		get {
        			return new Altova.Xml.Meta.SimpleType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_ProjectNameType2]);
        		}
        	}
        	
	public ProjectNameType2(XmlNode init) : base(init) {
	    instantiateMembers();
	}

	private void instantiateMembers() {
	}

}


} // namespace XmlV2Class.Transport_Document
