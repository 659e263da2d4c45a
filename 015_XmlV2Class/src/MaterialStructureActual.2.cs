/*
 * Wraps XML nodes in typed classes so callers can read and write element text as strings, decimals
 * or enumeration members, using metadata looked up by index in
 * MaterialStructureActual_TypeInfo.binder. Classes without a "2" suffix expose ComplexType
 * metadata, a Value accessor and a nested Enumerator. Classes with a "2" suffix carry only
 * SimpleType metadata and a constructor. Reads and writes go straight to the wrapped node through
 * Altova.Xml.XmlTreeOperations, so the wrappers hold no state of their own beyond what TypeBase
 * keeps. RelationTypeType and MethodOfValuationType add an enumeration view that maps enum members
 * to facet strings by position.
 */
using System;
using System.Collections;
using System.Xml;
using Altova.Xml;
using Altova.Types;
namespace XmlV2Class.MaterialStructureActual
{
#region CodeType Class
/// <summary>
/// Simple-type wrapper with no value accessor; callers that need the node text must go through
/// TypeBase or a companion complex-type class.
/// </summary>
public class CodeType : TypeBase
{
	/// <summary>
	/// Builds a new SimpleType wrapper on every read, so two reads give two distinct objects over
	/// the same binder entry; cache the result if it is used in a loop.
	/// </summary>
	public static Altova.Xml.Meta.SimpleType StaticInfo
	{
		get
		{
			// The index constant must name the entry for this class in binder.Types; pointing it
			// at another class's constant silently returns the wrong schema metadata.
			return new Altova.Xml.Meta.SimpleType( MaterialStructureActual_TypeInfo.binder.Types[ MaterialStructureActual_TypeInfo._altova_ti_altova_CodeType ] );
		}
	}
	#region Constructors
	/// <summary>
	/// The node is handed to TypeBase first and instantiateMembers runs afterwards, so any member
	/// set-up added there can rely on the base node already being stored.
	/// </summary>
	public CodeType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
	#endregion
	#region Member Instantiation
	/// <summary>
	/// Empty because this type declares no child elements or attributes that need wrapper objects;
	/// it is kept so every class follows the same construction sequence.
	/// </summary>
	private void instantiateMembers()
	{
	}
	#endregion
}
#endregion
#region CompanyNumberType Class
/// <summary>
/// Complex-type wrapper whose content is a single text value, read and written as a string through
/// Value.
/// </summary>
public class CompanyNumberType : TypeBase
{
	/// <summary>
	/// Returns ComplexType rather than SimpleType metadata, which is what separates this class from
	/// CompanyNumberType2.
	/// </summary>
	public static Altova.Xml.Meta.ComplexType StaticInfo
	{
		get
		{
			return new Altova.Xml.Meta.ComplexType( MaterialStructureActual_TypeInfo.binder.Types[ MaterialStructureActual_TypeInfo._altova_ti_altova_CompanyNumberType ] );
		}
	}
	#region Constructors
	public CompanyNumberType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
	#endregion
	#region Member Instantiation
	private void instantiateMembers()
	{
	}
	#endregion
	/// <summary>
	/// Text content of the wrapped node; both accessors look up the same member entry, so getter
	/// and setter always agree on which node content they touch.
	/// </summary>
	public string Value
	{
		get
		{
			// The member entry is fetched from binder.Members on each call rather than stored in a
			// field, so the lookup cost is paid on every read.
			Altova.TypeInfo.MemberInfo meminfo = MaterialStructureActual_TypeInfo.binder.Members[ MaterialStructureActual_TypeInfo._altova_mi_altova_CompanyNumberType_altova_unnamed ];
			// CastToString interprets the node's content according to meminfo, so the returned
			// text follows the member's declared data type rather than raw inner XML.
			return Altova.Xml.XmlTreeOperations.CastToString( this.Node, meminfo );
		}
		set
		{
			Altova.TypeInfo.MemberInfo meminfo = MaterialStructureActual_TypeInfo.binder.Members[ MaterialStructureActual_TypeInfo._altova_mi_altova_CompanyNumberType_altova_unnamed ];
			// Writes through to the node at once; there is no pending state, so a value set here
			// is visible to any other wrapper over the same node.
			Altova.Xml.XmlTreeOperations.SetValue( this.Node, meminfo, value );
		}
	}
	/// <summary>
	/// Adapts an enumerator of XmlNode items into one that yields CompanyNumberType wrappers,
	/// letting repeated elements be walked as typed objects.
	/// </summary>
	internal class Enumerator : EnumeratorBase
	{
		/// <summary>
		/// The inner enumerator is passed to EnumeratorBase, which supplies InnerCurrent and the
		/// stepping logic.
		/// </summary>
		public Enumerator(System.Collections.IEnumerator inner) : base(inner){}
		public override object Current
		{
			// A new wrapper is created on each read of Current, so two reads at the same position
			// give different objects over one node; the cast throws InvalidCastException if the
			// inner item is not an XmlNode.
			get { return new CompanyNumberType((XmlNode)InnerCurrent); }
		}
	} // Enumerator
} // CompanyNumberType
#endregion
#region CompanyNumberType2 Class
/// <summary>
/// Metadata-only counterpart of CompanyNumberType, built from the SimpleType entry in the binder.
/// </summary>
public class CompanyNumberType2 : TypeBase
{
	public static Altova.Xml.Meta.SimpleType StaticInfo
	{
		get
		{
			return new Altova.Xml.Meta.SimpleType( MaterialStructureActual_TypeInfo.binder.Types[ MaterialStructureActual_TypeInfo._altova_ti_altova_CompanyNumberType2 ] );
		}
	}
	#region Constructors
	public CompanyNumberType2(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
	#endregion
	#region Member Instantiation
	private void instantiateMembers()
	{
	}
	#endregion
}
#endregion
#region CompanyPartNumberType Class
/// <summary>
/// String-valued complex type with the same Value and Enumerator pattern as CompanyNumberType,
/// bound to its own type and member entries.
/// </summary>
public class CompanyPartNumberType : TypeBase
{
	public static Altova.Xml.Meta.ComplexType StaticInfo
	{
		get
		{
			return new Altova.Xml.Meta.ComplexType( MaterialStructureActual_TypeInfo.binder.Types[ MaterialStructureActual_TypeInfo._altova_ti_altova_CompanyPartNumberType ] );
		}
	}
	#region Constructors
	public CompanyPartNumberType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
	#endregion
	#region Member Instantiation
	private void instantiateMembers()
	{
	}
	#endregion
	public string Value
	{
		get
		{
			// Uses the member entry for this class; copying the accessor to a new class means
			// changing this constant as well as the one in StaticInfo.
			Altova.TypeInfo.MemberInfo meminfo = MaterialStructureActual_TypeInfo.binder.Members[ MaterialStructureActual_TypeInfo._altova_mi_altova_CompanyPartNumberType_altova_unnamed ];
			return Altova.Xml.XmlTreeOperations.CastToString( this.Node, meminfo );
		}
		set
		{
			Altova.TypeInfo.MemberInfo meminfo = MaterialStructureActual_TypeInfo.binder.Members[ MaterialStructureActual_TypeInfo._altova_mi_altova_CompanyPartNumberType_altova_unnamed ];
			// The setter takes the string as given; any checks against the schema depend on
			// SetValue and the metadata in meminfo.
			Altova.Xml.XmlTreeOperations.SetValue( this.Node, meminfo, value );
		}
	}
	/// <summary>
	/// Wraps each XmlNode from the inner enumerator as a CompanyPartNumberType on access.
	/// </summary>
	internal class Enumerator : EnumeratorBase
	{
		public Enumerator(System.Collections.IEnumerator inner) : base(inner){}
		public override object Current
		{
			get { return new CompanyPartNumberType((XmlNode)InnerCurrent); }
		}
	} // Enumerator
} // CompanyPartNumberType
#endregion
#region CompanyPartNumberType2 Class
/// <summary>
/// Simple-type counterpart of CompanyPartNumberType with metadata only.
/// </summary>
public class CompanyPartNumberType2 : TypeBase
{
	public static Altova.Xml.Meta.SimpleType StaticInfo
	{
		get
		{
			return new Altova.Xml.Meta.SimpleType( MaterialStructureActual_TypeInfo.binder.Types[ MaterialStructureActual_TypeInfo._altova_ti_altova_CompanyPartNumberType2 ] );
		}
	}
	#region Constructors
	public CompanyPartNumberType2(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
	#endregion
	#region Member Instantiation
	private void instantiateMembers()
	{
	}
	#endregion
}
#endregion
#region SupplierNumberType Class
/// <summary>
/// String-valued complex type over a single text member, following the same accessor pattern as the
/// other number types here.
/// </summary>
public class SupplierNumberType : TypeBase
{
	public static Altova.Xml.Meta.ComplexType StaticInfo
	{
		get
		{
			return new Altova.Xml.Meta.ComplexType( MaterialStructureActual_TypeInfo.binder.Types[ MaterialStructureActual_TypeInfo._altova_ti_altova_SupplierNumberType ] );
		}
	}
	#region Constructors
	public SupplierNumberType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
	#endregion
	#region Member Instantiation
	private void instantiateMembers()
	{
	}
	#endregion
	public string Value
	{
		get
		{
			Altova.TypeInfo.MemberInfo meminfo = MaterialStructureActual_TypeInfo.binder.Members[ MaterialStructureActual_TypeInfo._altova_mi_altova_SupplierNumberType_altova_unnamed ];
			// Reads through meminfo for SupplierNumberType; the result reflects the node's content
			// at the moment of the call.
			return Altova.Xml.XmlTreeOperations.CastToString( this.Node, meminfo );
		}
		set
		{
			Altova.TypeInfo.MemberInfo meminfo = MaterialStructureActual_TypeInfo.binder.Members[ MaterialStructureActual_TypeInfo._altova_mi_altova_SupplierNumberType_altova_unnamed ];
			// Replaces the node's content with the given string through the shared SetValue path.
			Altova.Xml.XmlTreeOperations.SetValue( this.Node, meminfo, value );
		}
	}
	internal class Enumerator : EnumeratorBase
	{
		public Enumerator(System.Collections.IEnumerator inner) : base(inner){}
		public override object Current
		{
			// Each access of Current yields a fresh SupplierNumberType over the current inner
			// node.
			get { return new SupplierNumberType((XmlNode)InnerCurrent); }
		}
	} // Enumerator
} // SupplierNumberType
#endregion
#region SupplierNumberType2 Class
/// <summary>
/// Simple-type counterpart of SupplierNumberType exposing only StaticInfo.
/// </summary>
public class SupplierNumberType2 : TypeBase
{
	public static Altova.Xml.Meta.SimpleType StaticInfo
	{
		get
		{
			return new Altova.Xml.Meta.SimpleType( MaterialStructureActual_TypeInfo.binder.Types[ MaterialStructureActual_TypeInfo._altova_ti_altova_SupplierNumberType2 ] );
		}
	}
	#region Constructors
	public SupplierNumberType2(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
	#endregion
	#region Member Instantiation
	private void instantiateMembers()
	{
	}
	#endregion
}
#endregion
#region SupplierPartNumberType Class
/// <summary>
/// String-valued complex type with Value and Enumerator, bound to the SupplierPartNumberType
/// entries.
/// </summary>
public class SupplierPartNumberType : TypeBase
{
	public static Altova.Xml.Meta.ComplexType StaticInfo
	{
		get
		{
			return new Altova.Xml.Meta.ComplexType( MaterialStructureActual_TypeInfo.binder.Types[ MaterialStructureActual_TypeInfo._altova_ti_altova_SupplierPartNumberType ] );
		}
	}
	#region Constructors
	public SupplierPartNumberType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
	#endregion
	#region Member Instantiation
	private void instantiateMembers()
	{
	}
	#endregion
	public string Value
	{
		get
		{
			// The member constant here and in the setter must stay the same, or reads and writes
			// would target different member metadata.
			Altova.TypeInfo.MemberInfo meminfo = MaterialStructureActual_TypeInfo.binder.Members[ MaterialStructureActual_TypeInfo._altova_mi_altova_SupplierPartNumberType_altova_unnamed ];
			return Altova.Xml.XmlTreeOperations.CastToString( this.Node, meminfo );
		}
		set
		{
			Altova.TypeInfo.MemberInfo meminfo = MaterialStructureActual_TypeInfo.binder.Members[ MaterialStructureActual_TypeInfo._altova_mi_altova_SupplierPartNumberType_altova_unnamed ];
			Altova.Xml.XmlTreeOperations.SetValue( this.Node, meminfo, value );
		}
	}
	internal class Enumerator : EnumeratorBase
	{
		public Enumerator(System.Collections.IEnumerator inner) : base(inner){}
		public override object Current
		{
			// Turns the current XmlNode into a SupplierPartNumberType; the cast fails for items
			// that are not XmlNode.
			get { return new SupplierPartNumberType((XmlNode)InnerCurrent); }
		}
	} // Enumerator
} // SupplierPartNumberType
#endregion
#region SupplierPartNumberType2 Class
/// <summary>
/// Simple-type counterpart of SupplierPartNumberType with metadata only.
/// </summary>
public class SupplierPartNumberType2 : TypeBase
{
	public static Altova.Xml.Meta.SimpleType StaticInfo
	{
		get
		{
			return new Altova.Xml.Meta.SimpleType( MaterialStructureActual_TypeInfo.binder.Types[ MaterialStructureActual_TypeInfo._altova_ti_altova_SupplierPartNumberType2 ] );
		}
	}
	#region Constructors
	public SupplierPartNumberType2(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
	#endregion
	#region Member Instantiation
	private void instantiateMembers()
	{
	}
	#endregion
}
#endregion
#region DescriptionType3 Class
/// <summary>
/// String-valued complex type for descriptive text; the numeric suffix is part of the class name
/// and has to match the binder constant names.
/// </summary>
public class DescriptionType3 : TypeBase
{
	public static Altova.Xml.Meta.ComplexType StaticInfo
	{
		get
		{
			return new Altova.Xml.Meta.ComplexType( MaterialStructureActual_TypeInfo.binder.Types[ MaterialStructureActual_TypeInfo._altova_ti_altova_DescriptionType3 ] );
		}
	}
	#region Constructors
	public DescriptionType3(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
	#endregion
	#region Member Instantiation
	private void instantiateMembers()
	{
	}
	#endregion
	public string Value
	{
		get
		{
			Altova.TypeInfo.MemberInfo meminfo = MaterialStructureActual_TypeInfo.binder.Members[ MaterialStructureActual_TypeInfo._altova_mi_altova_DescriptionType3_altova_unnamed ];
			// Returns the node's text as interpreted by the DescriptionType3 member metadata.
			return Altova.Xml.XmlTreeOperations.CastToString( this.Node, meminfo );
		}
		set
		{
			Altova.TypeInfo.MemberInfo meminfo = MaterialStructureActual_TypeInfo.binder.Members[ MaterialStructureActual_TypeInfo._altova_mi_altova_DescriptionType3_altova_unnamed ];
			Altova.Xml.XmlTreeOperations.SetValue( this.Node, meminfo, value );
		}
	}
	internal class Enumerator : EnumeratorBase
	{
		public Enumerator(System.Collections.IEnumerator inner) : base(inner){}
		public override object Current
		{
			// Yields a new DescriptionType3 for each read of Current.
			get { return new DescriptionType3((XmlNode)InnerCurrent); }
		}
	} // Enumerator
} // DescriptionType3
#endregion
#region DescriptionType4 Class
/// <summary>
/// Simple-type counterpart of DescriptionType3 exposing only its metadata.
/// </summary>
public class DescriptionType4 : TypeBase
{
	public static Altova.Xml.Meta.SimpleType StaticInfo
	{
		get
		{
			return new Altova.Xml.Meta.SimpleType( MaterialStructureActual_TypeInfo.binder.Types[ MaterialStructureActual_TypeInfo._altova_ti_altova_DescriptionType4 ] );
		}
	}
	#region Constructors
	public DescriptionType4(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
	#endregion
	#region Member Instantiation
	private void instantiateMembers()
	{
	}
	#endregion
}
#endregion
#region RelationTypeType Class
/// <summary>
/// Complex type whose text is limited to a fixed set of values, offered both as raw text through
/// Value and as an enum through EnumerationValue.
/// </summary>
public class RelationTypeType : TypeBase
{
	/// <summary>
	/// Member order matters: eCLIENT is 0 and eSUPPLIER is 1, and these numbers are used directly
	/// as indexes into the type's facets.
	/// </summary>
	public enum EnumValues
	{
		eCLIENT,
		eSUPPLIER,
		/// <summary>
		/// Sits outside the 0 to 1 range, so the setter rejects it with IndexOutOfRangeException
		/// rather than writing anything.
		/// </summary>
		Invalid = -1
	}
	/// <summary>
	/// Returns a fresh ComplexType wrapper over the RelationTypeType entry on each read.
	/// </summary>
	public static Altova.Xml.Meta.ComplexType StaticInfo
	{
		get
		{
			return new Altova.Xml.Meta.ComplexType( MaterialStructureActual_TypeInfo.binder.Types[ MaterialStructureActual_TypeInfo._altova_ti_altova_RelationTypeType ] );
		}
	}
	#region Constructors
	public RelationTypeType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
	#endregion
	#region Member Instantiation
	private void instantiateMembers()
	{
	}
	#endregion
	/// <summary>
	/// Enum view of the node text; it reads and writes the same member as Value, so setting either
	/// changes what the other returns.
	/// </summary>
	public RelationTypeType.EnumValues EnumerationValue
	{
		get
		{
			Altova.TypeInfo.MemberInfo meminfo = MaterialStructureActual_TypeInfo.binder.Members[ MaterialStructureActual_TypeInfo._altova_mi_altova_RelationTypeType_altova_unnamed ];
			// The node text is passed with the bounds 0 and 2 to GetEnumerationIndex, which gives
			// the index, and the raw int is cast to the enum; the bound must equal the member
			// count above, excluding Invalid.
			return (RelationTypeType.EnumValues) Altova.Xml.TypeBase.GetEnumerationIndex( meminfo, Altova.Xml.XmlTreeOperations.CastToString( this.Node, meminfo ), 0, 2 );
		}
		set 	
		{
			Altova.TypeInfo.MemberInfo meminfo = MaterialStructureActual_TypeInfo.binder.Members[ MaterialStructureActual_TypeInfo._altova_mi_altova_RelationTypeType_altova_unnamed ];
			// Accepts only 0 and 1; for eSUPPLIER the index is 1, so facets[1].stringValue is
			// written to the node, and -1 (Invalid) or any cast int of 2 or more throws.
			if (value >= 0 && value < (RelationTypeType.EnumValues) 2)
				Altova.Xml.XmlTreeOperations.SetValue( this.Node, meminfo, meminfo.DataType.facets[(int) value].stringValue );
			else
				throw new System.IndexOutOfRangeException();
		}
	}
	/// <summary>
	/// Raw string access to the same content; unlike the EnumerationValue setter it does no range
	/// check before writing.
	/// </summary>
	public string Value
	{
		get
		{
			Altova.TypeInfo.MemberInfo meminfo = MaterialStructureActual_TypeInfo.binder.Members[ MaterialStructureActual_TypeInfo._altova_mi_altova_RelationTypeType_altova_unnamed ];
			return Altova.Xml.XmlTreeOperations.CastToString( this.Node, meminfo );
		}
		set
		{
			Altova.TypeInfo.MemberInfo meminfo = MaterialStructureActual_TypeInfo.binder.Members[ MaterialStructureActual_TypeInfo._altova_mi_altova_RelationTypeType_altova_unnamed ];
			Altova.Xml.XmlTreeOperations.SetValue( this.Node, meminfo, value );
		}
	}
	/// <summary>
	/// Marks the node with an xsi:type attribute naming RelationType in the empty namespace, for
	/// documents where the element's declared type must be stated explicitly.
	/// </summary>
	public void SetXsiType()
	{
		// The attribute name carries the xsi prefix and is tied to the XML Schema instance
		// namespace, so the attribute is bound to that namespace even if the prefix is declared
		// elsewhere.
		Altova.Xml.XmlTreeOperations.SetAttribute(this.Node,"xsi:type",
			"http://www.w3.org/2001/XMLSchema-instance",new XmlQualifiedName("RelationType",""));
	}
	internal class Enumerator : EnumeratorBase
	{
		public Enumerator(System.Collections.IEnumerator inner) : base(inner){}
		public override object Current
		{
			// Each read of Current gives a new RelationTypeType over the current inner node.
			get { return new RelationTypeType((XmlNode)InnerCurrent); }
		}
	} // Enumerator
} // RelationTypeType
#endregion
#region MethodOfValuationType Class
/// <summary>
/// Complex type with a seven-value enumeration, exposed both as raw text and as an enum in the same
/// way as RelationTypeType.
/// </summary>
public class MethodOfValuationType : TypeBase
{
	/// <summary>
	/// The members are numbered 0 to 6 in declaration order, and each number is the facet index
	/// written by the setter, so reordering them changes which string reaches the XML.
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
	public static Altova.Xml.Meta.ComplexType StaticInfo
	{
		get
		{
			return new Altova.Xml.Meta.ComplexType( MaterialStructureActual_TypeInfo.binder.Types[ MaterialStructureActual_TypeInfo._altova_ti_altova_MethodOfValuationType ] );
		}
	}
	#region Constructors
	public MethodOfValuationType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
	#endregion
	#region Member Instantiation
	private void instantiateMembers()
	{
	}
	#endregion
	public MethodOfValuationType.EnumValues EnumerationValue
	{
		get
		{
			Altova.TypeInfo.MemberInfo meminfo = MaterialStructureActual_TypeInfo.binder.Members[ MaterialStructureActual_TypeInfo._altova_mi_altova_MethodOfValuationType_altova_unnamed ];
			// Uses 0 and 7 as the bounds, matching the seven members above; adding a member means
			// raising this bound and the setter's limit together.
			return (MethodOfValuationType.EnumValues) Altova.Xml.TypeBase.GetEnumerationIndex( meminfo, Altova.Xml.XmlTreeOperations.CastToString( this.Node, meminfo ), 0, 7 );
		}
		set 	
		{
			Altova.TypeInfo.MemberInfo meminfo = MaterialStructureActual_TypeInfo.binder.Members[ MaterialStructureActual_TypeInfo._altova_mi_altova_MethodOfValuationType_altova_unnamed ];
			// For eLR the value is 6, which passes the check and writes facets[6].stringValue;
			// Invalid (-1) and any cast value of 7 or more throw IndexOutOfRangeException.
			if (value >= 0 && value < (MethodOfValuationType.EnumValues) 7)
				Altova.Xml.XmlTreeOperations.SetValue( this.Node, meminfo, meminfo.DataType.facets[(int) value].stringValue );
			else
				throw new System.IndexOutOfRangeException();
		}
	}
	/// <summary>
	/// Raw text of the same member that EnumerationValue maps; it can be used to store text that is
	/// not one of the enum's facet strings.
	/// </summary>
	public string Value
	{
		get
		{
			Altova.TypeInfo.MemberInfo meminfo = MaterialStructureActual_TypeInfo.binder.Members[ MaterialStructureActual_TypeInfo._altova_mi_altova_MethodOfValuationType_altova_unnamed ];
			return Altova.Xml.XmlTreeOperations.CastToString( this.Node, meminfo );
		}
		set
		{
			Altova.TypeInfo.MemberInfo meminfo = MaterialStructureActual_TypeInfo.binder.Members[ MaterialStructureActual_TypeInfo._altova_mi_altova_MethodOfValuationType_altova_unnamed ];
			Altova.Xml.XmlTreeOperations.SetValue( this.Node, meminfo, value );
		}
	}
	/// <summary>
	/// Adds xsi:type naming MethodOfValuation in the empty namespace to the wrapped node.
	/// </summary>
	public void SetXsiType()
	{
		Altova.Xml.XmlTreeOperations.SetAttribute(this.Node,"xsi:type",
			"http://www.w3.org/2001/XMLSchema-instance",new XmlQualifiedName("MethodOfValuation",""));
	}
	internal class Enumerator : EnumeratorBase
	{
		public Enumerator(System.Collections.IEnumerator inner) : base(inner){}
		public override object Current
		{
			// Wraps the current inner XmlNode as a MethodOfValuationType on each access.
			get { return new MethodOfValuationType((XmlNode)InnerCurrent); }
		}
	} // Enumerator
} // MethodOfValuationType
#endregion
#region UnitPriceType Class
/// <summary>
/// Complex type whose text content is handled as a decimal rather than a string.
/// </summary>
public class UnitPriceType : TypeBase
{
	public static Altova.Xml.Meta.ComplexType StaticInfo
	{
		get
		{
			return new Altova.Xml.Meta.ComplexType( MaterialStructureActual_TypeInfo.binder.Types[ MaterialStructureActual_TypeInfo._altova_ti_altova_UnitPriceType ] );
		}
	}
	#region Constructors
	public UnitPriceType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
	#endregion
	#region Member Instantiation
	private void instantiateMembers()
	{
	}
	#endregion
	/// <summary>
	/// Decimal view of the node's content; the getter and the setter share one member entry.
	/// </summary>
	public decimal Value
	{
		get
		{
			Altova.TypeInfo.MemberInfo meminfo = MaterialStructureActual_TypeInfo.binder.Members[ MaterialStructureActual_TypeInfo._altova_mi_altova_UnitPriceType_altova_unnamed ];
			// CastToDecimal converts the node text using the member metadata; how it treats empty
			// or non-numeric text is decided inside that call.
			return Altova.Xml.XmlTreeOperations.CastToDecimal( this.Node, meminfo );
		}
		set
		{
			Altova.TypeInfo.MemberInfo meminfo = MaterialStructureActual_TypeInfo.binder.Members[ MaterialStructureActual_TypeInfo._altova_mi_altova_UnitPriceType_altova_unnamed ];
			// Uses the decimal overload of SetValue, so the formatting of the number written into
			// the XML is left to that library call.
			Altova.Xml.XmlTreeOperations.SetValue( this.Node, meminfo, value );
		}
	}
	internal class Enumerator : EnumeratorBase
	{
		public Enumerator(System.Collections.IEnumerator inner) : base(inner){}
		public override object Current
		{
			// Yields a new UnitPriceType over the current inner node.
			get { return new UnitPriceType((XmlNode)InnerCurrent); }
		}
	} // Enumerator
} // UnitPriceType
#endregion
#region UnitPriceType2 Class
/// <summary>
/// Simple-type counterpart of UnitPriceType with metadata only.
/// </summary>
public class UnitPriceType2 : TypeBase
{
	public static Altova.Xml.Meta.SimpleType StaticInfo
	{
		get
		{
			return new Altova.Xml.Meta.SimpleType( MaterialStructureActual_TypeInfo.binder.Types[ MaterialStructureActual_TypeInfo._altova_ti_altova_UnitPriceType2 ] );
		}
	}
	#region Constructors
	public UnitPriceType2(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
	#endregion
	#region Member Instantiation
	private void instantiateMembers()
	{
	}
	#endregion
}
#endregion
#region HTSSupplierType Class
/// <summary>
/// String-valued complex type bound to the HTSSupplierType entries in the binder.
/// </summary>
public class HTSSupplierType : TypeBase
{
	public static Altova.Xml.Meta.ComplexType StaticInfo
	{
		get
		{
			return new Altova.Xml.Meta.ComplexType( MaterialStructureActual_TypeInfo.binder.Types[ MaterialStructureActual_TypeInfo._altova_ti_altova_HTSSupplierType ] );
		}
	}
	#region Constructors
	public HTSSupplierType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
	#endregion
	#region Member Instantiation
	private void instantiateMembers()
	{
	}
	#endregion
	public string Value
	{
		get
		{
			Altova.TypeInfo.MemberInfo meminfo = MaterialStructureActual_TypeInfo.binder.Members[ MaterialStructureActual_TypeInfo._altova_mi_altova_HTSSupplierType_altova_unnamed ];
			// Returns the text as interpreted by the HTSSupplierType member metadata.
			return Altova.Xml.XmlTreeOperations.CastToString( this.Node, meminfo );
		}
		set
		{
			Altova.TypeInfo.MemberInfo meminfo = MaterialStructureActual_TypeInfo.binder.Members[ MaterialStructureActual_TypeInfo._altova_mi_altova_HTSSupplierType_altova_unnamed ];
			Altova.Xml.XmlTreeOperations.SetValue( this.Node, meminfo, value );
		}
	}
	internal class Enumerator : EnumeratorBase
	{
		public Enumerator(System.Collections.IEnumerator inner) : base(inner){}
		public override object Current
		{
			// Each read of Current creates an HTSSupplierType over the current inner node.
			get { return new HTSSupplierType((XmlNode)InnerCurrent); }
		}
	} // Enumerator
} // HTSSupplierType
#endregion
#region HTSSupplierType2 Class
/// <summary>
/// Simple-type counterpart of HTSSupplierType exposing only StaticInfo.
/// </summary>
public class HTSSupplierType2 : TypeBase
{
	public static Altova.Xml.Meta.SimpleType StaticInfo
	{
		get
		{
			return new Altova.Xml.Meta.SimpleType( MaterialStructureActual_TypeInfo.binder.Types[ MaterialStructureActual_TypeInfo._altova_ti_altova_HTSSupplierType2 ] );
		}
	}
	#region Constructors
	public HTSSupplierType2(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
	#endregion
	#region Member Instantiation
	private void instantiateMembers()
	{
	}
	#endregion
}
#endregion
#region DedicatedTimeType Class
/// <summary>
/// Decimal-valued complex type with the same accessor pattern as UnitPriceType.
/// </summary>
public class DedicatedTimeType : TypeBase
{
	public static Altova.Xml.Meta.ComplexType StaticInfo
	{
		get
		{
			return new Altova.Xml.Meta.ComplexType( MaterialStructureActual_TypeInfo.binder.Types[ MaterialStructureActual_TypeInfo._altova_ti_altova_DedicatedTimeType ] );
		}
	}
	#region Constructors
	public DedicatedTimeType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
	#endregion
	#region Member Instantiation
	private void instantiateMembers()
	{
	}
	#endregion
	public decimal Value
	{
		get
		{
			Altova.TypeInfo.MemberInfo meminfo = MaterialStructureActual_TypeInfo.binder.Members[ MaterialStructureActual_TypeInfo._altova_mi_altova_DedicatedTimeType_altova_unnamed ];
			// Converts the node text to decimal through the DedicatedTimeType member entry.
			return Altova.Xml.XmlTreeOperations.CastToDecimal( this.Node, meminfo );
		}
		set
		{
			Altova.TypeInfo.MemberInfo meminfo = MaterialStructureActual_TypeInfo.binder.Members[ MaterialStructureActual_TypeInfo._altova_mi_altova_DedicatedTimeType_altova_unnamed ];
			// Stores the decimal back into the node at once through SetValue.
			Altova.Xml.XmlTreeOperations.SetValue( this.Node, meminfo, value );
		}
	}
	internal class Enumerator : EnumeratorBase
	{
		public Enumerator(System.Collections.IEnumerator inner) : base(inner){}
		public override object Current
		{
			get { return new DedicatedTimeType((XmlNode)InnerCurrent); }
		}
	} // Enumerator
} // DedicatedTimeType
#endregion
#region DedicatedTimeType2 Class
/// <summary>
/// Simple-type counterpart of DedicatedTimeType with metadata only.
/// </summary>
public class DedicatedTimeType2 : TypeBase
{
	public static Altova.Xml.Meta.SimpleType StaticInfo
	{
		get
		{
			return new Altova.Xml.Meta.SimpleType( MaterialStructureActual_TypeInfo.binder.Types[ MaterialStructureActual_TypeInfo._altova_ti_altova_DedicatedTimeType2 ] );
		}
	}
	#region Constructors
	public DedicatedTimeType2(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
	#endregion
	#region Member Instantiation
	private void instantiateMembers()
	{
	}
	#endregion
}
#endregion
#region TransitTimeType Class
/// <summary>
/// Decimal-valued complex type bound to the TransitTimeType entries.
/// </summary>
public class TransitTimeType : TypeBase
{
	public static Altova.Xml.Meta.ComplexType StaticInfo
	{
		get
		{
			return new Altova.Xml.Meta.ComplexType( MaterialStructureActual_TypeInfo.binder.Types[ MaterialStructureActual_TypeInfo._altova_ti_altova_TransitTimeType ] );
		}
	}
	#region Constructors
	public TransitTimeType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
	#endregion
	#region Member Instantiation
	private void instantiateMembers()
	{
	}
	#endregion
	public decimal Value
	{
		get
		{
			Altova.TypeInfo.MemberInfo meminfo = MaterialStructureActual_TypeInfo.binder.Members[ MaterialStructureActual_TypeInfo._altova_mi_altova_TransitTimeType_altova_unnamed ];
			// Reads the node content as decimal using this class's own member constant, which must
			// match the one in the setter.
			return Altova.Xml.XmlTreeOperations.CastToDecimal( this.Node, meminfo );
		}
		set
		{
			Altova.TypeInfo.MemberInfo meminfo = MaterialStructureActual_TypeInfo.binder.Members[ MaterialStructureActual_TypeInfo._altova_mi_altova_TransitTimeType_altova_unnamed ];
			Altova.Xml.XmlTreeOperations.SetValue( this.Node, meminfo, value );
		}
	}
	internal class Enumerator : EnumeratorBase
	{
		public Enumerator(System.Collections.IEnumerator inner) : base(inner){}
		public override object Current
		{
			// Yields a new TransitTimeType over each inner XmlNode as it is accessed.
			get { return new TransitTimeType((XmlNode)InnerCurrent); }
		}
	} // Enumerator
} // TransitTimeType
#endregion
#region TransitTimeType2 Class
/// <summary>
/// Simple-type counterpart of TransitTimeType exposing only its metadata.
/// </summary>
public class TransitTimeType2 : TypeBase
{
	public static Altova.Xml.Meta.SimpleType StaticInfo
	{
		get
		{
			return new Altova.Xml.Meta.SimpleType( MaterialStructureActual_TypeInfo.binder.Types[ MaterialStructureActual_TypeInfo._altova_ti_altova_TransitTimeType2 ] );
		}
	}
	#region Constructors
	public TransitTimeType2(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
	#endregion
	#region Member Instantiation
	private void instantiateMembers()
	{
	}
	#endregion
}
#endregion
#region HandlingTimeType Class
/// <summary>
/// Decimal-valued complex type bound to the HandlingTimeType entries.
/// </summary>
public class HandlingTimeType : TypeBase
{
	public static Altova.Xml.Meta.ComplexType StaticInfo
	{
		get
		{
			return new Altova.Xml.Meta.ComplexType( MaterialStructureActual_TypeInfo.binder.Types[ MaterialStructureActual_TypeInfo._altova_ti_altova_HandlingTimeType ] );
		}
	}
	#region Constructors
	public HandlingTimeType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
	#endregion
	#region Member Instantiation
	private void instantiateMembers()
	{
	}
	#endregion
	public decimal Value
	{
		get
		{
			Altova.TypeInfo.MemberInfo meminfo = MaterialStructureActual_TypeInfo.binder.Members[ MaterialStructureActual_TypeInfo._altova_mi_altova_HandlingTimeType_altova_unnamed ];
			// Uses the same decimal conversion path as the other time types, through its own
			// member entry.
			return Altova.Xml.XmlTreeOperations.CastToDecimal( this.Node, meminfo );
		}
		set
		{
			Altova.TypeInfo.MemberInfo meminfo = MaterialStructureActual_TypeInfo.binder.Members[ MaterialStructureActual_TypeInfo._altova_mi_altova_HandlingTimeType_altova_unnamed ];
			Altova.Xml.XmlTreeOperations.SetValue( this.Node, meminfo, value );
		}
	}
	internal class Enumerator : EnumeratorBase
	{
		public Enumerator(System.Collections.IEnumerator inner) : base(inner){}
		public override object Current
		{
			// Each read of Current wraps the current inner node as a HandlingTimeType.
			get { return new HandlingTimeType((XmlNode)InnerCurrent); }
		}
	} // Enumerator
} // HandlingTimeType
#endregion
#region HandlingTimeType2 Class
/// <summary>
/// Simple-type counterpart of HandlingTimeType with metadata only.
/// </summary>
public class HandlingTimeType2 : TypeBase
{
	public static Altova.Xml.Meta.SimpleType StaticInfo
	{
		get
		{
			return new Altova.Xml.Meta.SimpleType( MaterialStructureActual_TypeInfo.binder.Types[ MaterialStructureActual_TypeInfo._altova_ti_altova_HandlingTimeType2 ] );
		}
	}
	#region Constructors
	public HandlingTimeType2(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
	#endregion
	#region Member Instantiation
	private void instantiateMembers()
	{
	}
	#endregion
}
#endregion
#region ToleranceType Class
/// <summary>
/// Decimal-valued complex type bound to the ToleranceType entries.
/// </summary>
public class ToleranceType : TypeBase
{
	public static Altova.Xml.Meta.ComplexType StaticInfo
	{
		get
		{
			return new Altova.Xml.Meta.ComplexType( MaterialStructureActual_TypeInfo.binder.Types[ MaterialStructureActual_TypeInfo._altova_ti_altova_ToleranceType ] );
		}
	}
	#region Constructors
	public ToleranceType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
	#endregion
	#region Member Instantiation
	private void instantiateMembers()
	{
	}
	#endregion
	public decimal Value
	{
		get
		{
			Altova.TypeInfo.MemberInfo meminfo = MaterialStructureActual_TypeInfo.binder.Members[ MaterialStructureActual_TypeInfo._altova_mi_altova_ToleranceType_altova_unnamed ];
			// Returns the node text converted to decimal using the ToleranceType member metadata.
			return Altova.Xml.XmlTreeOperations.CastToDecimal( this.Node, meminfo );
		}
		set
		{
			Altova.TypeInfo.MemberInfo meminfo = MaterialStructureActual_TypeInfo.binder.Members[ MaterialStructureActual_TypeInfo._altova_mi_altova_ToleranceType_altova_unnamed ];
			// Writes the decimal to the node through the decimal overload of SetValue.
			Altova.Xml.XmlTreeOperations.SetValue( this.Node, meminfo, value );
		}
	}
	internal class Enumerator : EnumeratorBase
	{
		public Enumerator(System.Collections.IEnumerator inner) : base(inner){}
		public override object Current
		{
			get { return new ToleranceType((XmlNode)InnerCurrent); }
		}
	} // Enumerator
} // ToleranceType
#endregion
#region ToleranceType2 Class
/// <summary>
/// Simple-type counterpart of ToleranceType exposing only StaticInfo.
/// </summary>
public class ToleranceType2 : TypeBase
{
	public static Altova.Xml.Meta.SimpleType StaticInfo
	{
		get
		{
			return new Altova.Xml.Meta.SimpleType( MaterialStructureActual_TypeInfo.binder.Types[ MaterialStructureActual_TypeInfo._altova_ti_altova_ToleranceType2 ] );
		}
	}
	#region Constructors
	public ToleranceType2(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
	#endregion
	#region Member Instantiation
	private void instantiateMembers()
	{
	}
	#endregion
}
#endregion
#region AssignedPercentageType Class
/// <summary>
/// Decimal-valued complex type bound to the AssignedPercentageType entries.
/// </summary>
public class AssignedPercentageType : TypeBase
{
	public static Altova.Xml.Meta.ComplexType StaticInfo
	{
		get
		{
			return new Altova.Xml.Meta.ComplexType( MaterialStructureActual_TypeInfo.binder.Types[ MaterialStructureActual_TypeInfo._altova_ti_altova_AssignedPercentageType ] );
		}
	}
	#region Constructors
	public AssignedPercentageType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
	#endregion
	#region Member Instantiation
	private void instantiateMembers()
	{
	}
	#endregion
	public decimal Value
	{
		get
		{
			Altova.TypeInfo.MemberInfo meminfo = MaterialStructureActual_TypeInfo.binder.Members[ MaterialStructureActual_TypeInfo._altova_mi_altova_AssignedPercentageType_altova_unnamed ];
			// Converts the node text to decimal; any range limit on the number depends on the
			// member metadata, not on this class.
			return Altova.Xml.XmlTreeOperations.CastToDecimal( this.Node, meminfo );
		}
		set
		{
			Altova.TypeInfo.MemberInfo meminfo = MaterialStructureActual_TypeInfo.binder.Members[ MaterialStructureActual_TypeInfo._altova_mi_altova_AssignedPercentageType_altova_unnamed ];
			Altova.Xml.XmlTreeOperations.SetValue( this.Node, meminfo, value );
		}
	}
	internal class Enumerator : EnumeratorBase
	{
		public Enumerator(System.Collections.IEnumerator inner) : base(inner){}
		public override object Current
		{
			// Yields a new AssignedPercentageType for the current inner node.
			get { return new AssignedPercentageType((XmlNode)InnerCurrent); }
		}
	} // Enumerator
} // AssignedPercentageType
#endregion
#region AssignedPercentageType2 Class
/// <summary>
/// Simple-type counterpart of AssignedPercentageType with metadata only.
/// </summary>
public class AssignedPercentageType2 : TypeBase
{
	public static Altova.Xml.Meta.SimpleType StaticInfo
	{
		get
		{
			return new Altova.Xml.Meta.SimpleType( MaterialStructureActual_TypeInfo.binder.Types[ MaterialStructureActual_TypeInfo._altova_ti_altova_AssignedPercentageType2 ] );
		}
	}
	#region Constructors
	public AssignedPercentageType2(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
	#endregion
	#region Member Instantiation
	private void instantiateMembers()
	{
	}
	#endregion
}
#endregion
#region LineNumberType Class
/// <summary>
/// Complex type whose content is read and written as a string, even though the class name suggests
/// a number.
/// </summary>
public class LineNumberType : TypeBase
{
	public static Altova.Xml.Meta.ComplexType StaticInfo
	{
		get
		{
			return new Altova.Xml.Meta.ComplexType( MaterialStructureActual_TypeInfo.binder.Types[ MaterialStructureActual_TypeInfo._altova_ti_altova_LineNumberType ] );
		}
	}
	#region Constructors
	public LineNumberType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
	#endregion
	#region Member Instantiation
	private void instantiateMembers()
	{
	}
	#endregion
	public string Value
	{
		get
		{
			Altova.TypeInfo.MemberInfo meminfo = MaterialStructureActual_TypeInfo.binder.Members[ MaterialStructureActual_TypeInfo._altova_mi_altova_LineNumberType_altova_unnamed ];
			// Returns the text as interpreted by the LineNumberType member metadata, with no
			// conversion to a numeric type.
			return Altova.Xml.XmlTreeOperations.CastToString( this.Node, meminfo );
		}
		set
		{
			Altova.TypeInfo.MemberInfo meminfo = MaterialStructureActual_TypeInfo.binder.Members[ MaterialStructureActual_TypeInfo._altova_mi_altova_LineNumberType_altova_unnamed ];
			Altova.Xml.XmlTreeOperations.SetValue( this.Node, meminfo, value );
		}
	}
	internal class Enumerator : EnumeratorBase
	{
		public Enumerator(System.Collections.IEnumerator inner) : base(inner){}
		public override object Current
		{
			// Each read of Current creates a LineNumberType over the current inner node.
			get { return new LineNumberType((XmlNode)InnerCurrent); }
		}
	} // Enumerator
} // LineNumberType
#endregion
#region LineNumberType2 Class
/// <summary>
/// Simple-type counterpart of LineNumberType, the last wrapper pair in the namespace.
/// </summary>
public class LineNumberType2 : TypeBase
{
	public static Altova.Xml.Meta.SimpleType StaticInfo
	{
		get
		{
			return new Altova.Xml.Meta.SimpleType( MaterialStructureActual_TypeInfo.binder.Types[ MaterialStructureActual_TypeInfo._altova_ti_altova_LineNumberType2 ] );
		}
	}
	#region Constructors
	public LineNumberType2(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
	#endregion
	#region Member Instantiation
	private void instantiateMembers()
	{
	}
	#endregion
}
#endregion
} // namespace XmlV2Class.MaterialStructureActual
