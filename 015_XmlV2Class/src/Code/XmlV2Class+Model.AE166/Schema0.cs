/*
 * Wraps the XML nodes of one schema as typed objects, each holding an XmlNode that it passes to
 * its base class and reads or writes through XmlTreeOperations. Every accessor first looks up a
 * MemberInfo in MaterialStructureActual_TypeInfo.binder by a fixed index and hands it, with Node,
 * to the read or write call. Most element kinds come as a pair: a complex-type wrapper with a
 * string Value and a nested Enumerator, and a second wrapper that only reports SimpleType
 * metadata. TransportTypeType also maps its text onto an enum by facet position and can stamp an
 * xsi:type attribute on its node. The enumerators turn a plain node sequence into wrapper objects
 * one Current read at a time.
 */
namespace XmlV2Class.MaterialStructureActual {
using System;
using System.Collections;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
		using Altova.Xml;
		using Altova.Types;
		using Altova.Xml.XPath;	
// TransportTypeType
public class TransportTypeType : Altova.Xml.TypeBase {
	/// <summary>
	/// The setter writes mi.DataType.facets[(int)value], and the getter searches from base index 0
	/// over a count of 13, so each member's integer must equal the position of its string in the
	/// facet list; inserting or reordering members here shifts every mapping.
	/// </summary>
	public enum EnumValues {
		eAIR = 0, // AIR
		eSEA, // SEA
		eTRUCK, // TRUCK
		eRAILROADER, // RAILROADER
		eRAILROADER_DBLR, // RAILROADER-DBLR
		eOTHERS, // OTHERS
		eMAIL, // MAIL
		eMULTIMODAL, // MULTIMODAL
		eWAGON_RAILROADER, // WAGON-RAILROADER
		ePIPE, // PIPE
		eCABLES, // CABLES
		ePIPELINES, // PIPELINES
		eUNDECLARED, // UNDECLARED
		/// <summary>
		/// Invalid is -1, outside the 0 to 12 range the setter accepts, so assigning it throws
		/// IndexOutOfRangeException and writes nothing.
		/// </summary>
		Invalid = -1
	};
	/// <summary>
	/// Hides the base StaticInfo with new, so the metadata returned depends on the static type used
	/// at the call site; each read builds a fresh ComplexType around this type's entry in the
	/// binder.
	/// </summary>
	public static new Altova.Xml.Meta.ComplexType StaticInfo {
		get {
			return new Altova.Xml.Meta.ComplexType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_TransportTypeType]);
		}
	}
	/// <summary>
	/// Adapts an untyped enumerator over XML nodes into one that yields TransportTypeType wrappers;
	/// moving through the sequence is left to EnumeratorBase.
	/// </summary>
	internal class Enumerator : Altova.Xml.TypeBase.EnumeratorBase {
		public Enumerator(IEnumerator inner)
		 : base(inner)
		 {
		}

		public override object Current
		{
			get
			{
				// A new wrapper is built on every Current read, so two reads at the same position
				// give distinct objects over the same node; an item that is not an XmlNode makes
				// the cast throw InvalidCastException.
				return new TransportTypeType((XmlNode)InnerCurrent);
			}
		}
	}	
	/// <summary>
	/// The node goes to the base, where the accessors later reach it as Node; instantiateMembers
	/// runs afterwards and has an empty body, so construction does no other work.
	/// </summary>
	public TransportTypeType(XmlNode init)
		 : base(init)
		{
		instantiateMembers();
		}

	// define member accessors (attributes, child elements, etc)

	void instantiateMembers() {
	}

		/// <summary>
		/// Converts between the node's text and EnumValues using the facet strings of the member's
		/// data type, in both directions.
		/// </summary>
		public EnumValues EnumerationValue {
			get	{
				Altova.TypeInfo.MemberInfo mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_TransportTypeType_altova_unnamed];
				// Whatever index GetEnumerationIndex returns is cast straight to EnumValues
				// without a check, so the member returned is simply the one whose integer equals
				// that index.
				return (EnumValues)Altova.Xml.TypeBase.GetEnumerationIndex(mi, XmlTreeOperations.CastToString(Node, mi), 0, 13); // value, baseIndex, count
		}
			set {
				Altova.TypeInfo.MemberInfo mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_TransportTypeType_altova_unnamed];
				// Example: eTRUCK is 2, passes the check and writes facets[2].stringValue; Invalid
				// (-1) or a cast value such as (EnumValues)13 fails the check and throws before
				// the node is changed.
				if ((int)value >= 0 && (int)value < 13)
                    XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int)value].stringValue);
				else
					throw new IndexOutOfRangeException();
			}
		}

		/// <summary>
		/// Raw text access that skips the range check EnumerationValue's setter makes, so any
		/// string is handed to SetValue as given.
		/// </summary>
		public string Value {
			get	{
				Altova.TypeInfo.MemberInfo mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_TransportTypeType_altova_unnamed];
				return (string)XmlTreeOperations.CastToString(Node, mi);
			}
			set {
				Altova.TypeInfo.MemberInfo mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_TransportTypeType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

// Extensions

	public void SetXsiType() {
		// Sets xsi:type, in the XML Schema instance namespace, to the qualified name TransportType
		// with an empty namespace, so the node states its type explicitly.
		XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("TransportType",""));
	}

} // TransportTypeType

// CorporateNumberType
public class CorporateNumberType : Altova.Xml.TypeBase {
	/// <summary>
	/// Same complex-type pattern as TransportTypeType, minus the enumeration; the metadata comes
	/// from the CorporateNumberType entry in the binder and is rebuilt on every read.
	/// </summary>
	public static new Altova.Xml.Meta.ComplexType StaticInfo {
		get {
			return new Altova.Xml.Meta.ComplexType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_CorporateNumberType]);
		}
	}
	/// <summary>
	/// Lets callers walk a plain node sequence as CorporateNumberType objects.
	/// </summary>
	internal class Enumerator : Altova.Xml.TypeBase.EnumeratorBase {
		public Enumerator(IEnumerator inner)
		 : base(inner)
		 {
		}

		public override object Current
		{
			get
			{
				// Each read wraps the current node anew; a non-XmlNode item throws on the cast.
				return new CorporateNumberType((XmlNode)InnerCurrent);
			}
		}
	}	
	/// <summary>
	/// Keeps the node in the base; instantiateMembers is empty, so nothing else is set up.
	/// </summary>
	public CorporateNumberType(XmlNode init)
		 : base(init)
		{
		instantiateMembers();
		}

	// define member accessors (attributes, child elements, etc)

	void instantiateMembers() {
	}

		/// <summary>
		/// Reads and writes the node's text through this type's member entry; no format check is
		/// made here, so the setter passes the string unchanged to SetValue.
		/// </summary>
		public string Value {
			get	{
				Altova.TypeInfo.MemberInfo mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_CorporateNumberType_altova_unnamed];
				return (string)XmlTreeOperations.CastToString(Node, mi);
			}
			set {
				Altova.TypeInfo.MemberInfo mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_CorporateNumberType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

} // CorporateNumberType

// CorporateNumberType2
public class CorporateNumberType2 : Altova.Xml.TypeBase  {
	/// <summary>
	/// Unlike CorporateNumberType, this wrapper reports SimpleType rather than ComplexType metadata
	/// and has neither a Value property nor an Enumerator of its own.
	/// </summary>
	public static new Altova.Xml.Meta.SimpleType StaticInfo {
		get {
			return new Altova.Xml.Meta.SimpleType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_CorporateNumberType2]);
		}
	}

	/// <summary>
	/// Only stores the node through the base; the empty instantiateMembers adds nothing.
	/// </summary>
	public CorporateNumberType2(XmlNode init)
		: base(init)
	{
		instantiateMembers();
	}

	// define member accessors (attributes, child elements, etc)

	void instantiateMembers()
	{
	}
} // CorporateNumberType2

// CustomCodeType
public class CustomCodeType : Altova.Xml.TypeBase  {
	/// <summary>
	/// CustomCodeType appears here only as a simple-type wrapper, with no complex counterpart
	/// carrying Value or Enumerator, so its metadata is the one thing it adds.
	/// </summary>
	public static new Altova.Xml.Meta.SimpleType StaticInfo {
		get {
			return new Altova.Xml.Meta.SimpleType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_CustomCodeType]);
		}
	}

	public CustomCodeType(XmlNode init)
		: base(init)
	{
		instantiateMembers();
	}

	// define member accessors (attributes, child elements, etc)

	void instantiateMembers()
	{
	}
} // CustomCodeType

// CompanyNameType
public class CompanyNameType : Altova.Xml.TypeBase {
	/// <summary>
	/// Metadata for company names is looked up by the CompanyNameType type index and wrapped as
	/// ComplexType on each access.
	/// </summary>
	public static new Altova.Xml.Meta.ComplexType StaticInfo {
		get {
			return new Altova.Xml.Meta.ComplexType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_CompanyNameType]);
		}
	}
	internal class Enumerator : Altova.Xml.TypeBase.EnumeratorBase {
		public Enumerator(IEnumerator inner)
		 : base(inner)
		 {
		}

		public override object Current
		{
			get
			{
				// The cast to XmlNode assumes the inner sequence yields nodes; each call returns a
				// fresh CompanyNameType.
				return new CompanyNameType((XmlNode)InnerCurrent);
			}
		}
	}	
	public CompanyNameType(XmlNode init)
		 : base(init)
		{
		instantiateMembers();
		}

	// define member accessors (attributes, child elements, etc)

	void instantiateMembers() {
	}

		/// <summary>
		/// Text access keyed by the CompanyNameType member index; changing that index would make
		/// both get and set touch a different member description.
		/// </summary>
		public string Value {
			get	{
				Altova.TypeInfo.MemberInfo mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_CompanyNameType_altova_unnamed];
				return (string)XmlTreeOperations.CastToString(Node, mi);
			}
			set {
				Altova.TypeInfo.MemberInfo mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_CompanyNameType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

} // CompanyNameType

// CompanyNameType2
public class CompanyNameType2 : Altova.Xml.TypeBase  {
	/// <summary>
	/// Simple-type metadata only; reading or writing the text needs a CompanyNameType built over
	/// the same node.
	/// </summary>
	public static new Altova.Xml.Meta.SimpleType StaticInfo {
		get {
			return new Altova.Xml.Meta.SimpleType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_CompanyNameType2]);
		}
	}

	public CompanyNameType2(XmlNode init)
		: base(init)
	{
		instantiateMembers();
	}

	// define member accessors (attributes, child elements, etc)

	void instantiateMembers()
	{
	}
} // CompanyNameType2

// AddressType
public class AddressType : Altova.Xml.TypeBase {
	public static new Altova.Xml.Meta.ComplexType StaticInfo {
		get {
			// Each get builds a new ComplexType over the AddressType binder entry, so comparing
			// two results by reference does not show they describe the same type.
			return new Altova.Xml.Meta.ComplexType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_AddressType]);
		}
	}
	internal class Enumerator : Altova.Xml.TypeBase.EnumeratorBase {
		public Enumerator(IEnumerator inner)
		 : base(inner)
		 {
		}

		public override object Current
		{
			get
			{
				// Wraps whatever the inner enumerator holds at this position; the wrapper holds no
				// state beyond the node.
				return new AddressType((XmlNode)InnerCurrent);
			}
		}
	}	
	public AddressType(XmlNode init)
		 : base(init)
		{
		instantiateMembers();
		}

	// define member accessors (attributes, child elements, etc)

	void instantiateMembers() {
	}

		/// <summary>
		/// Plain string round trip: the getter returns the cast result of CastToString and the
		/// setter forwards the value with the same MemberInfo.
		/// </summary>
		public string Value {
			get	{
				Altova.TypeInfo.MemberInfo mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_AddressType_altova_unnamed];
				return (string)XmlTreeOperations.CastToString(Node, mi);
			}
			set {
				Altova.TypeInfo.MemberInfo mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_AddressType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

} // AddressType

// AddressType2
public class AddressType2 : Altova.Xml.TypeBase  {
	/// <summary>
	/// Reports the AddressType2 entry as SimpleType; no accessors are defined on this class.
	/// </summary>
	public static new Altova.Xml.Meta.SimpleType StaticInfo {
		get {
			return new Altova.Xml.Meta.SimpleType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_AddressType2]);
		}
	}

	public AddressType2(XmlNode init)
		: base(init)
	{
		instantiateMembers();
	}

	// define member accessors (attributes, child elements, etc)

	void instantiateMembers()
	{
	}
} // AddressType2

// ISOCountryType
public class ISOCountryType : Altova.Xml.TypeBase {
	public static new Altova.Xml.Meta.ComplexType StaticInfo {
		get {
			// Country metadata comes from the ISOCountryType index; this class does not itself
			// check that a written value is a country code.
			return new Altova.Xml.Meta.ComplexType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_ISOCountryType]);
		}
	}
	internal class Enumerator : Altova.Xml.TypeBase.EnumeratorBase {
		public Enumerator(IEnumerator inner)
		 : base(inner)
		 {
		}

		public override object Current
		{
			get
			{
				// Produces an ISOCountryType per read of Current, sharing the underlying node.
				return new ISOCountryType((XmlNode)InnerCurrent);
			}
		}
	}	
	public ISOCountryType(XmlNode init)
		 : base(init)
		{
		instantiateMembers();
		}

	// define member accessors (attributes, child elements, etc)

	void instantiateMembers() {
	}

		/// <summary>
		/// The getter and setter look up the same MemberInfo each time rather than caching it, so
		/// every access repeats the binder lookup.
		/// </summary>
		public string Value {
			get	{
				Altova.TypeInfo.MemberInfo mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_ISOCountryType_altova_unnamed];
				return (string)XmlTreeOperations.CastToString(Node, mi);
			}
			set {
				Altova.TypeInfo.MemberInfo mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_ISOCountryType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

} // ISOCountryType

// ISOCountryType2
public class ISOCountryType2 : Altova.Xml.TypeBase  {
	/// <summary>
	/// SimpleType view of the ISOCountryType2 entry, with no Value or Enumerator.
	/// </summary>
	public static new Altova.Xml.Meta.SimpleType StaticInfo {
		get {
			return new Altova.Xml.Meta.SimpleType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_ISOCountryType2]);
		}
	}

	public ISOCountryType2(XmlNode init)
		: base(init)
	{
		instantiateMembers();
	}

	// define member accessors (attributes, child elements, etc)

	void instantiateMembers()
	{
	}
} // ISOCountryType2

// ISOStateType
public class ISOStateType : Altova.Xml.TypeBase {
	public static new Altova.Xml.Meta.ComplexType StaticInfo {
		get {
			// State metadata, rebuilt from the ISOStateType binder entry on each read.
			return new Altova.Xml.Meta.ComplexType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_ISOStateType]);
		}
	}
	internal class Enumerator : Altova.Xml.TypeBase.EnumeratorBase {
		public Enumerator(IEnumerator inner)
		 : base(inner)
		 {
		}

		public override object Current
		{
			get
			{
				// Same wrapping as the other enumerators: cast the inner item to XmlNode and wrap
				// it.
				return new ISOStateType((XmlNode)InnerCurrent);
			}
		}
	}	
	public ISOStateType(XmlNode init)
		 : base(init)
		{
		instantiateMembers();
		}

	// define member accessors (attributes, child elements, etc)

	void instantiateMembers() {
	}

		/// <summary>
		/// Text is stored as given; no check is made here against an ISO list or a length limit.
		/// </summary>
		public string Value {
			get	{
				Altova.TypeInfo.MemberInfo mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_ISOStateType_altova_unnamed];
				return (string)XmlTreeOperations.CastToString(Node, mi);
			}
			set {
				Altova.TypeInfo.MemberInfo mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_ISOStateType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

} // ISOStateType

// ISOStateType2
public class ISOStateType2 : Altova.Xml.TypeBase  {
	/// <summary>
	/// Only the SimpleType description of ISOStateType2 is offered here.
	/// </summary>
	public static new Altova.Xml.Meta.SimpleType StaticInfo {
		get {
			return new Altova.Xml.Meta.SimpleType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_ISOStateType2]);
		}
	}

	public ISOStateType2(XmlNode init)
		: base(init)
	{
		instantiateMembers();
	}

	// define member accessors (attributes, child elements, etc)

	void instantiateMembers()
	{
	}
} // ISOStateType2

// ISOCityType
public class ISOCityType : Altova.Xml.TypeBase {
	public static new Altova.Xml.Meta.ComplexType StaticInfo {
		get {
			// City metadata through the ISOCityType index, hiding the base StaticInfo.
			return new Altova.Xml.Meta.ComplexType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_ISOCityType]);
		}
	}
	internal class Enumerator : Altova.Xml.TypeBase.EnumeratorBase {
		public Enumerator(IEnumerator inner)
		 : base(inner)
		 {
		}

		public override object Current
		{
			get
			{
				// A fresh ISOCityType for each Current read.
				return new ISOCityType((XmlNode)InnerCurrent);
			}
		}
	}	
	public ISOCityType(XmlNode init)
		 : base(init)
		{
		instantiateMembers();
		}

	// define member accessors (attributes, child elements, etc)

	void instantiateMembers() {
	}

		/// <summary>
		/// Read and write of the city text through the ISOCityType member entry.
		/// </summary>
		public string Value {
			get	{
				Altova.TypeInfo.MemberInfo mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_ISOCityType_altova_unnamed];
				return (string)XmlTreeOperations.CastToString(Node, mi);
			}
			set {
				Altova.TypeInfo.MemberInfo mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_ISOCityType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

} // ISOCityType

// ISOCityType2
public class ISOCityType2 : Altova.Xml.TypeBase  {
	/// <summary>
	/// SimpleType metadata only; construction just stores the node.
	/// </summary>
	public static new Altova.Xml.Meta.SimpleType StaticInfo {
		get {
			return new Altova.Xml.Meta.SimpleType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_ISOCityType2]);
		}
	}

	public ISOCityType2(XmlNode init)
		: base(init)
	{
		instantiateMembers();
	}

	// define member accessors (attributes, child elements, etc)

	void instantiateMembers()
	{
	}
} // ISOCityType2

// ZIPCodeType
public class ZIPCodeType : Altova.Xml.TypeBase {
	public static new Altova.Xml.Meta.ComplexType StaticInfo {
		get {
			// ZIP code metadata from the ZIPCodeType entry; a new ComplexType is returned on every
			// get.
			return new Altova.Xml.Meta.ComplexType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_ZIPCodeType]);
		}
	}
	internal class Enumerator : Altova.Xml.TypeBase.EnumeratorBase {
		public Enumerator(IEnumerator inner)
		 : base(inner)
		 {
		}

		public override object Current
		{
			get
			{
				// The InnerCurrent cast throws if the sequence holds anything other than XmlNode
				// objects.
				return new ZIPCodeType((XmlNode)InnerCurrent);
			}
		}
	}	
	public ZIPCodeType(XmlNode init)
		 : base(init)
		{
		instantiateMembers();
		}

	// define member accessors (attributes, child elements, etc)

	void instantiateMembers() {
	}

		/// <summary>
		/// Postal codes pass through as strings, so leading zeros or letters are kept exactly as
		/// written.
		/// </summary>
		public string Value {
			get	{
				Altova.TypeInfo.MemberInfo mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_ZIPCodeType_altova_unnamed];
				return (string)XmlTreeOperations.CastToString(Node, mi);
			}
			set {
				Altova.TypeInfo.MemberInfo mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_ZIPCodeType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

} // ZIPCodeType

// ZIPCodeType2
public class ZIPCodeType2 : Altova.Xml.TypeBase  {
	/// <summary>
	/// SimpleType description of ZIPCodeType2, with no accessors.
	/// </summary>
	public static new Altova.Xml.Meta.SimpleType StaticInfo {
		get {
			return new Altova.Xml.Meta.SimpleType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_ZIPCodeType2]);
		}
	}

	public ZIPCodeType2(XmlNode init)
		: base(init)
	{
		instantiateMembers();
	}

	// define member accessors (attributes, child elements, etc)

	void instantiateMembers()
	{
	}
} // ZIPCodeType2

// PhoneNumber1Type
public class PhoneNumber1Type : Altova.Xml.TypeBase {
	public static new Altova.Xml.Meta.ComplexType StaticInfo {
		get {
			// Metadata for the first phone number, looked up by the PhoneNumber1Type index.
			return new Altova.Xml.Meta.ComplexType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_PhoneNumber1Type]);
		}
	}
	internal class Enumerator : Altova.Xml.TypeBase.EnumeratorBase {
		public Enumerator(IEnumerator inner)
		 : base(inner)
		 {
		}

		public override object Current
		{
			get
			{
				// Wraps each node of the inner sequence as PhoneNumber1Type.
				return new PhoneNumber1Type((XmlNode)InnerCurrent);
			}
		}
	}	
	public PhoneNumber1Type(XmlNode init)
		 : base(init)
		{
		instantiateMembers();
		}

	// define member accessors (attributes, child elements, etc)

	void instantiateMembers() {
	}

		/// <summary>
		/// Both accessors use the PhoneNumber1Type member index; mixing it up with
		/// PhoneNumber2Type's index would read the wrong member description.
		/// </summary>
		public string Value {
			get	{
				Altova.TypeInfo.MemberInfo mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_PhoneNumber1Type_altova_unnamed];
				return (string)XmlTreeOperations.CastToString(Node, mi);
			}
			set {
				Altova.TypeInfo.MemberInfo mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_PhoneNumber1Type_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

} // PhoneNumber1Type

// PhoneNumber1Type2
public class PhoneNumber1Type2 : Altova.Xml.TypeBase  {
	/// <summary>
	/// SimpleType only; no Value or Enumerator.
	/// </summary>
	public static new Altova.Xml.Meta.SimpleType StaticInfo {
		get {
			return new Altova.Xml.Meta.SimpleType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_PhoneNumber1Type2]);
		}
	}

	public PhoneNumber1Type2(XmlNode init)
		: base(init)
	{
		instantiateMembers();
	}

	// define member accessors (attributes, child elements, etc)

	void instantiateMembers()
	{
	}
} // PhoneNumber1Type2

// PhoneNumber2Type
public class PhoneNumber2Type : Altova.Xml.TypeBase {
	public static new Altova.Xml.Meta.ComplexType StaticInfo {
		get {
			// Second phone number's metadata, kept apart from the first by its own type index.
			return new Altova.Xml.Meta.ComplexType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_PhoneNumber2Type]);
		}
	}
	internal class Enumerator : Altova.Xml.TypeBase.EnumeratorBase {
		public Enumerator(IEnumerator inner)
		 : base(inner)
		 {
		}

		public override object Current
		{
			get
			{
				// A fresh PhoneNumber2Type per Current read.
				return new PhoneNumber2Type((XmlNode)InnerCurrent);
			}
		}
	}	
	public PhoneNumber2Type(XmlNode init)
		 : base(init)
		{
		instantiateMembers();
		}

	// define member accessors (attributes, child elements, etc)

	void instantiateMembers() {
	}

		/// <summary>
		/// Text access through the PhoneNumber2Type member entry, stored unchanged.
		/// </summary>
		public string Value {
			get	{
				Altova.TypeInfo.MemberInfo mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_PhoneNumber2Type_altova_unnamed];
				return (string)XmlTreeOperations.CastToString(Node, mi);
			}
			set {
				Altova.TypeInfo.MemberInfo mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_PhoneNumber2Type_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

} // PhoneNumber2Type

// PhoneNumber2Type2
public class PhoneNumber2Type2 : Altova.Xml.TypeBase  {
	/// <summary>
	/// SimpleType view of PhoneNumber2Type2.
	/// </summary>
	public static new Altova.Xml.Meta.SimpleType StaticInfo {
		get {
			return new Altova.Xml.Meta.SimpleType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_PhoneNumber2Type2]);
		}
	}

	public PhoneNumber2Type2(XmlNode init)
		: base(init)
	{
		instantiateMembers();
	}

	// define member accessors (attributes, child elements, etc)

	void instantiateMembers()
	{
	}
} // PhoneNumber2Type2

// FaxType
public class FaxType : Altova.Xml.TypeBase {
	public static new Altova.Xml.Meta.ComplexType StaticInfo {
		get {
			// Fax metadata from the FaxType entry, wrapped as ComplexType on each get.
			return new Altova.Xml.Meta.ComplexType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_FaxType]);
		}
	}
	internal class Enumerator : Altova.Xml.TypeBase.EnumeratorBase {
		public Enumerator(IEnumerator inner)
		 : base(inner)
		 {
		}

		public override object Current
		{
			get
			{
				// Wraps the current inner node as FaxType.
				return new FaxType((XmlNode)InnerCurrent);
			}
		}
	}	
	public FaxType(XmlNode init)
		 : base(init)
		{
		instantiateMembers();
		}

	// define member accessors (attributes, child elements, etc)

	void instantiateMembers() {
	}

		/// <summary>
		/// The fax text is handed to SetValue as given, with no formatting applied here.
		/// </summary>
		public string Value {
			get	{
				Altova.TypeInfo.MemberInfo mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_FaxType_altova_unnamed];
				return (string)XmlTreeOperations.CastToString(Node, mi);
			}
			set {
				Altova.TypeInfo.MemberInfo mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_FaxType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

} // FaxType

// FaxType2
public class FaxType2 : Altova.Xml.TypeBase  {
	/// <summary>
	/// Only the SimpleType description is exposed for FaxType2.
	/// </summary>
	public static new Altova.Xml.Meta.SimpleType StaticInfo {
		get {
			return new Altova.Xml.Meta.SimpleType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_FaxType2]);
		}
	}

	public FaxType2(XmlNode init)
		: base(init)
	{
		instantiateMembers();
	}

	// define member accessors (attributes, child elements, etc)

	void instantiateMembers()
	{
	}
} // FaxType2

// TaxidType
public class TaxidType : Altova.Xml.TypeBase {
	public static new Altova.Xml.Meta.ComplexType StaticInfo {
		get {
			// Tax identifier metadata from the TaxidType entry.
			return new Altova.Xml.Meta.ComplexType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_TaxidType]);
		}
	}
	internal class Enumerator : Altova.Xml.TypeBase.EnumeratorBase {
		public Enumerator(IEnumerator inner)
		 : base(inner)
		 {
		}

		public override object Current
		{
			get
			{
				// Each Current read returns a new TaxidType over the same node.
				return new TaxidType((XmlNode)InnerCurrent);
			}
		}
	}	
	public TaxidType(XmlNode init)
		 : base(init)
		{
		instantiateMembers();
		}

	// define member accessors (attributes, child elements, etc)

	void instantiateMembers() {
	}

		/// <summary>
		/// Read and write of the identifier through the TaxidType member index.
		/// </summary>
		public string Value {
			get	{
				Altova.TypeInfo.MemberInfo mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_TaxidType_altova_unnamed];
				return (string)XmlTreeOperations.CastToString(Node, mi);
			}
			set {
				Altova.TypeInfo.MemberInfo mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_TaxidType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

} // TaxidType

// TaxidType2
public class TaxidType2 : Altova.Xml.TypeBase  {
	/// <summary>
	/// SimpleType metadata only for TaxidType2.
	/// </summary>
	public static new Altova.Xml.Meta.SimpleType StaticInfo {
		get {
			return new Altova.Xml.Meta.SimpleType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_TaxidType2]);
		}
	}

	public TaxidType2(XmlNode init)
		: base(init)
	{
		instantiateMembers();
	}

	// define member accessors (attributes, child elements, etc)

	void instantiateMembers()
	{
	}
} // TaxidType2

// UrlType
public class UrlType : Altova.Xml.TypeBase {
	public static new Altova.Xml.Meta.ComplexType StaticInfo {
		get {
			// Metadata for the URL element, from the UrlType entry in the binder.
			return new Altova.Xml.Meta.ComplexType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_UrlType]);
		}
	}
	internal class Enumerator : Altova.Xml.TypeBase.EnumeratorBase {
		public Enumerator(IEnumerator inner)
		 : base(inner)
		 {
		}

		public override object Current
		{
			get
			{
				// Wraps the inner node as UrlType; no state is kept between reads.
				return new UrlType((XmlNode)InnerCurrent);
			}
		}
	}	
	public UrlType(XmlNode init)
		 : base(init)
		{
		instantiateMembers();
		}

	// define member accessors (attributes, child elements, etc)

	void instantiateMembers() {
	}

		/// <summary>
		/// The URL is treated as a plain string; it is neither parsed nor checked here.
		/// </summary>
		public string Value {
			get	{
				Altova.TypeInfo.MemberInfo mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_UrlType_altova_unnamed];
				return (string)XmlTreeOperations.CastToString(Node, mi);
			}
			set {
				Altova.TypeInfo.MemberInfo mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_UrlType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

} // UrlType

// UrlType2
public class UrlType2 : Altova.Xml.TypeBase  {
	/// <summary>
	/// SimpleType description of UrlType2, no accessors.
	/// </summary>
	public static new Altova.Xml.Meta.SimpleType StaticInfo {
		get {
			return new Altova.Xml.Meta.SimpleType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_UrlType2]);
		}
	}

	public UrlType2(XmlNode init)
		: base(init)
	{
		instantiateMembers();
	}

	// define member accessors (attributes, child elements, etc)

	void instantiateMembers()
	{
	}
} // UrlType2

// UrllogoType
public class UrllogoType : Altova.Xml.TypeBase {
	public static new Altova.Xml.Meta.ComplexType StaticInfo {
		get {
			// Logo URL metadata, looked up by the UrllogoType index, separate from UrlType.
			return new Altova.Xml.Meta.ComplexType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_UrllogoType]);
		}
	}
	internal class Enumerator : Altova.Xml.TypeBase.EnumeratorBase {
		public Enumerator(IEnumerator inner)
		 : base(inner)
		 {
		}

		public override object Current
		{
			get
			{
				// A fresh UrllogoType for every Current read.
				return new UrllogoType((XmlNode)InnerCurrent);
			}
		}
	}	
	public UrllogoType(XmlNode init)
		 : base(init)
		{
		instantiateMembers();
		}

	// define member accessors (attributes, child elements, etc)

	void instantiateMembers() {
	}

		/// <summary>
		/// String access through the UrllogoType member entry; the value is not checked here.
		/// </summary>
		public string Value {
			get	{
				Altova.TypeInfo.MemberInfo mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_UrllogoType_altova_unnamed];
				return (string)XmlTreeOperations.CastToString(Node, mi);
			}
			set {
				Altova.TypeInfo.MemberInfo mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_UrllogoType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

} // UrllogoType

// UrllogoType2
public class UrllogoType2 : Altova.Xml.TypeBase  {
	/// <summary>
	/// SimpleType metadata for UrllogoType2 only.
	/// </summary>
	public static new Altova.Xml.Meta.SimpleType StaticInfo {
		get {
			return new Altova.Xml.Meta.SimpleType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_UrllogoType2]);
		}
	}

	public UrllogoType2(XmlNode init)
		: base(init)
	{
		instantiateMembers();
	}

	// define member accessors (attributes, child elements, etc)

	void instantiateMembers()
	{
	}
} // UrllogoType2

// eMailType
public class eMailType : Altova.Xml.TypeBase {
	public static new Altova.Xml.Meta.ComplexType StaticInfo {
		get {
			// Email metadata from the eMailType entry, rebuilt as ComplexType on each access.
			return new Altova.Xml.Meta.ComplexType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_eMailType]);
		}
	}
	internal class Enumerator : Altova.Xml.TypeBase.EnumeratorBase {
		public Enumerator(IEnumerator inner)
		 : base(inner)
		 {
		}

		public override object Current
		{
			get
			{
				// Casts the current inner item to XmlNode and wraps it as eMailType.
				return new eMailType((XmlNode)InnerCurrent);
			}
		}
	}	
	public eMailType(XmlNode init)
		 : base(init)
		{
		instantiateMembers();
		}

	// define member accessors (attributes, child elements, etc)

	void instantiateMembers() {
	}

		/// <summary>
		/// No address syntax is checked here; whatever string is assigned reaches SetValue
		/// unchanged.
		/// </summary>
		public string Value {
			get	{
				Altova.TypeInfo.MemberInfo mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_eMailType_altova_unnamed];
				return (string)XmlTreeOperations.CastToString(Node, mi);
			}
			set {
				Altova.TypeInfo.MemberInfo mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_eMailType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

} // eMailType

// eMailType2
public class eMailType2 : Altova.Xml.TypeBase  {
	/// <summary>
	/// SimpleType view of eMailType2, with construction that only stores the node.
	/// </summary>
	public static new Altova.Xml.Meta.SimpleType StaticInfo {
		get {
			return new Altova.Xml.Meta.SimpleType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_eMailType2]);
		}
	}

	public eMailType2(XmlNode init)
		: base(init)
	{
		instantiateMembers();
	}

	// define member accessors (attributes, child elements, etc)

	void instantiateMembers()
	{
	}
} // eMailType2

// ContactNameType
public class ContactNameType : Altova.Xml.TypeBase {
	public static new Altova.Xml.Meta.ComplexType StaticInfo {
		get {
			// Contact name metadata from the ContactNameType entry in the binder.
			return new Altova.Xml.Meta.ComplexType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_ContactNameType]);
		}
	}
	internal class Enumerator : Altova.Xml.TypeBase.EnumeratorBase {
		public Enumerator(IEnumerator inner)
		 : base(inner)
		 {
		}

		public override object Current
		{
			get
			{
				// A new ContactNameType per Current read, over the node the inner enumerator
				// holds.
				return new ContactNameType((XmlNode)InnerCurrent);
			}
		}
	}	
	public ContactNameType(XmlNode init)
		 : base(init)
		{
		instantiateMembers();
		}

	// define member accessors (attributes, child elements, etc)

	void instantiateMembers() {
	}

		/// <summary>
		/// Reads and writes the contact name text through the ContactNameType member index.
		/// </summary>
		public string Value {
			get	{
				Altova.TypeInfo.MemberInfo mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_ContactNameType_altova_unnamed];
				return (string)XmlTreeOperations.CastToString(Node, mi);
			}
			set {
				Altova.TypeInfo.MemberInfo mi = MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_ContactNameType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

} // ContactNameType

// ContactNameType2
public class ContactNameType2 : Altova.Xml.TypeBase  {
	/// <summary>
	/// SimpleType metadata for ContactNameType2; like every other second wrapper here, it has no
	/// Value or Enumerator.
	/// </summary>
	public static new Altova.Xml.Meta.SimpleType StaticInfo {
		get {
			return new Altova.Xml.Meta.SimpleType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_ContactNameType2]);
		}
	}

	public ContactNameType2(XmlNode init)
		: base(init)
	{
		instantiateMembers();
	}

	// define member accessors (attributes, child elements, etc)

	void instantiateMembers()
	{
	}
} // ContactNameType2

} // namespace XmlV2Class.MaterialStructureActual
