/*
 * Wraps XML nodes of the purchase-invoice service-item schema in typed objects, so callers read
 * and write element content as decimal, string or a two-value enumeration instead of handling raw
 * nodes. Each class passes the XmlNode from its constructor to TypeBase, and every accessor then
 * works on the base's Node; no class here declares fields of its own. Accessors look up a member
 * descriptor in the shared Purchase_Invoice_Service_Item_TypeInfo.binder tables by a fixed index
 * constant and pass conversion and writing to XmlTreeOperations. Classes for simple types carry
 * only metadata and a constructor, while each complex-type class also has a nested Enumerator that
 * turns a sequence of nodes into wrappers.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using Altova.Xml;

namespace XmlV2Class.Purchase_Invoice_Service_Item
{
///<summary>A class representing the simple type "HTSSupplierType2" in the schema.</summary>
public class HTSSupplierType2 : Altova.Xml.TypeBase {

	/// <summary>
	/// Returns schema metadata for HTSSupplierType2 by wrapping the binder's type-table entry at
	/// its own index constant. A new SimpleType object is built on every read, so two reads give
	/// two distinct objects.
	/// </summary>
	public static Altova.Xml.Meta.SimpleType StaticInfo
	{
		get
		{
			return new Altova.Xml.Meta.SimpleType(Purchase_Invoice_Service_Item_TypeInfo.binder.Types[Purchase_Invoice_Service_Item_TypeInfo._altova_ti_altova_HTSSupplierType2]);
		}
	}
	
	// constructor
	public HTSSupplierType2(System.Xml.XmlNode init) : base(init) {
      // Runs after the base constructor has received init. The wrapper stores no reference of its
      // own, so all later access goes through the base's Node.
      instantiateMembers();
	}
	
	/// <summary>
	/// Empty because the class declares no member wrappers to create. The constructor still calls
	/// it, so setup for added members belongs here.
	/// </summary>
	private void instantiateMembers()
	{
	}
	
} // HTSSupplierType2

///<summary>A class representing the complex type "DedicatedTimeType" in the schema.</summary>
public class DedicatedTimeType : Altova.Xml.TypeBase {

	/// <summary>
	/// Same lookup as the simple types, but the entry is wrapped in ComplexType, which matches the
	/// kind named in the class summary.
	/// </summary>
	public static Altova.Xml.Meta.ComplexType StaticInfo
	{
		get
		{
			return new Altova.Xml.Meta.ComplexType(Purchase_Invoice_Service_Item_TypeInfo.binder.Types[Purchase_Invoice_Service_Item_TypeInfo._altova_ti_altova_DedicatedTimeType]);
		}
	}
	
	// constructor
	public DedicatedTimeType(System.Xml.XmlNode init) : base(init) {
      instantiateMembers();
	}
	
	private void instantiateMembers()
	{
	}
	

	/// <summary>The value of the element (or the element's type was a simple type).</summary>
	public decimal Value {
		// Exposes the element's content as decimal. Decimal holds base-10 values such as 0.1
		// exactly, where a double would round them.
		get
		{
			// The descriptor is fetched from the shared binder on every get and set rather than
			// cached. Each access costs one table lookup, and the instance needs no state of its
			// own.
			Altova.TypeInfo.MemberInfo __member = Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_DedicatedTimeType_altova_unnamed];
			// CastToDecimal reads Node as described by the unnamed-content descriptor. Parsing and
			// the handling of empty or non-numeric text happen inside XmlTreeOperations, not in
			// this class.
			return Altova.Xml.XmlTreeOperations.CastToDecimal(Node, __member);
		}
		set
		{
			Altova.TypeInfo.MemberInfo __member = Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_DedicatedTimeType_altova_unnamed];
			// The decimal is handed over as is. Its text form in the document is chosen by
			// XmlTreeOperations from the same descriptor the getter uses.
			Altova.Xml.XmlTreeOperations.SetValue(Node, __member, value);
		}
	}
	
	/// <summary>
	/// Hides the base Enumerator with new, adapting an IEnumerator of nodes so that each item comes
	/// out typed as DedicatedTimeType.
	/// </summary>
	internal new class Enumerator : EnumeratorBase
	{
		public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
		/// <summary>
		/// Builds a new wrapper on each read of Current, so reading it twice gives two objects over
		/// the same node. The cast throws InvalidCastException if an inner item is not an XmlNode.
		/// </summary>
		public override object Current { get { return new DedicatedTimeType((System.Xml.XmlNode)InnerCurrent); } }
	}
	

} // DedicatedTimeType

///<summary>A class representing the simple type "DedicatedTimeType2" in the schema.</summary>
public class DedicatedTimeType2 : Altova.Xml.TypeBase {

	/// <summary>
	/// Unlike DedicatedTimeType, this class exposes no Value, so an instance offers only metadata
	/// and the node held by the base.
	/// </summary>
	public static Altova.Xml.Meta.SimpleType StaticInfo
	{
		get
		{
			return new Altova.Xml.Meta.SimpleType(Purchase_Invoice_Service_Item_TypeInfo.binder.Types[Purchase_Invoice_Service_Item_TypeInfo._altova_ti_altova_DedicatedTimeType2]);
		}
	}
	
	// constructor
	public DedicatedTimeType2(System.Xml.XmlNode init) : base(init) {
      instantiateMembers();
	}
	
	private void instantiateMembers()
	{
	}
	
} // DedicatedTimeType2

///<summary>A class representing the complex type "TransitTimeType" in the schema.</summary>
public class TransitTimeType : Altova.Xml.TypeBase {

	public static Altova.Xml.Meta.ComplexType StaticInfo
	{
		get
		{
			return new Altova.Xml.Meta.ComplexType(Purchase_Invoice_Service_Item_TypeInfo.binder.Types[Purchase_Invoice_Service_Item_TypeInfo._altova_ti_altova_TransitTimeType]);
		}
	}
	
	// constructor
	public TransitTimeType(System.Xml.XmlNode init) : base(init) {
      instantiateMembers();
	}
	
	private void instantiateMembers()
	{
	}
	

	/// <summary>The value of the element (or the element's type was a simple type).</summary>
	public decimal Value {
		// The getter and the setter each resolve the TransitTimeType content descriptor. Both must
		// use the same index constant, or a value could be written through one member and read
		// back through another.
		get
		{
			Altova.TypeInfo.MemberInfo __member = Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_TransitTimeType_altova_unnamed];
			// Returns decimal, so a caller comparing transit times compares numbers rather than
			// text, and "5" and "5.0" are not told apart by their spelling.
			return Altova.Xml.XmlTreeOperations.CastToDecimal(Node, __member);
		}
		set
		{
			Altova.TypeInfo.MemberInfo __member = Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_TransitTimeType_altova_unnamed];
			Altova.Xml.XmlTreeOperations.SetValue(Node, __member, value);
		}
	}
	
	internal new class Enumerator : EnumeratorBase
	{
		public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
		/// <summary>
		/// Yields TransitTimeType wrappers, so code iterating this enumerator receives typed
		/// objects while the inner sequence supplies raw nodes.
		/// </summary>
		public override object Current { get { return new TransitTimeType((System.Xml.XmlNode)InnerCurrent); } }
	}
	

} // TransitTimeType

///<summary>A class representing the simple type "TransitTimeType2" in the schema.</summary>
public class TransitTimeType2 : Altova.Xml.TypeBase {

	/// <summary>
	/// Metadata-only wrapper with no Value, built the same way as the other simple-type classes in
	/// this file.
	/// </summary>
	public static Altova.Xml.Meta.SimpleType StaticInfo
	{
		get
		{
			return new Altova.Xml.Meta.SimpleType(Purchase_Invoice_Service_Item_TypeInfo.binder.Types[Purchase_Invoice_Service_Item_TypeInfo._altova_ti_altova_TransitTimeType2]);
		}
	}
	
	// constructor
	public TransitTimeType2(System.Xml.XmlNode init) : base(init) {
      instantiateMembers();
	}
	
	private void instantiateMembers()
	{
	}
	
} // TransitTimeType2

///<summary>A class representing the complex type "HandlingTimeType" in the schema.</summary>
public class HandlingTimeType : Altova.Xml.TypeBase {

	public static Altova.Xml.Meta.ComplexType StaticInfo
	{
		get
		{
			return new Altova.Xml.Meta.ComplexType(Purchase_Invoice_Service_Item_TypeInfo.binder.Types[Purchase_Invoice_Service_Item_TypeInfo._altova_ti_altova_HandlingTimeType]);
		}
	}
	
	// constructor
	public HandlingTimeType(System.Xml.XmlNode init) : base(init) {
      instantiateMembers();
	}
	
	private void instantiateMembers()
	{
	}
	

	/// <summary>The value of the element (or the element's type was a simple type).</summary>
	public decimal Value {
		// Reads the HandlingTimeType content through its own descriptor. Sharing a pattern with
		// the other decimal classes does not share a descriptor, since each class passes its own
		// index.
		get
		{
			Altova.TypeInfo.MemberInfo __member = Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_HandlingTimeType_altova_unnamed];
			return Altova.Xml.XmlTreeOperations.CastToDecimal(Node, __member);
		}
		set
		{
			Altova.TypeInfo.MemberInfo __member = Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_HandlingTimeType_altova_unnamed];
			// Assigning Value rewrites the node content through SetValue. Nothing in this class
			// checks range or sign, so any limit on handling time can only come from the
			// descriptor's data type.
			Altova.Xml.XmlTreeOperations.SetValue(Node, __member, value);
		}
	}
	
	internal new class Enumerator : EnumeratorBase
	{
		public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
		/// <summary>
		/// Yields a new HandlingTimeType for each node. Holding the wrapper keeps only the node, so
		/// edits made through it land in the same XML tree the enumerator walks.
		/// </summary>
		public override object Current { get { return new HandlingTimeType((System.Xml.XmlNode)InnerCurrent); } }
	}
	

} // HandlingTimeType

///<summary>A class representing the simple type "HandlingTimeType2" in the schema.</summary>
public class HandlingTimeType2 : Altova.Xml.TypeBase {

	/// <summary>
	/// Carries only the StaticInfo lookup and a constructor. Code that needs the number must use
	/// the complex HandlingTimeType wrapper.
	/// </summary>
	public static Altova.Xml.Meta.SimpleType StaticInfo
	{
		get
		{
			return new Altova.Xml.Meta.SimpleType(Purchase_Invoice_Service_Item_TypeInfo.binder.Types[Purchase_Invoice_Service_Item_TypeInfo._altova_ti_altova_HandlingTimeType2]);
		}
	}
	
	// constructor
	public HandlingTimeType2(System.Xml.XmlNode init) : base(init) {
      instantiateMembers();
	}
	
	private void instantiateMembers()
	{
	}
	
} // HandlingTimeType2

///<summary>A class representing the complex type "ToleranceType" in the schema.</summary>
public class ToleranceType : Altova.Xml.TypeBase {

	public static Altova.Xml.Meta.ComplexType StaticInfo
	{
		get
		{
			return new Altova.Xml.Meta.ComplexType(Purchase_Invoice_Service_Item_TypeInfo.binder.Types[Purchase_Invoice_Service_Item_TypeInfo._altova_ti_altova_ToleranceType]);
		}
	}
	
	// constructor
	public ToleranceType(System.Xml.XmlNode init) : base(init) {
      instantiateMembers();
	}
	
	private void instantiateMembers()
	{
	}
	

	/// <summary>The value of the element (or the element's type was a simple type).</summary>
	public decimal Value {
		get
		{
			Altova.TypeInfo.MemberInfo __member = Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_ToleranceType_altova_unnamed];
			// A negative or fractional tolerance passes through this getter unchanged, because no
			// check is made here. The returned number is whatever CastToDecimal yields for the
			// node.
			return Altova.Xml.XmlTreeOperations.CastToDecimal(Node, __member);
		}
		set
		{
			Altova.TypeInfo.MemberInfo __member = Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_ToleranceType_altova_unnamed];
			Altova.Xml.XmlTreeOperations.SetValue(Node, __member, value);
		}
	}
	
	/// <summary>
	/// Yields a ToleranceType wrapper per node, the same adaptation the other complex classes use,
	/// with the type of the new object as the only difference.
	/// </summary>
	internal new class Enumerator : EnumeratorBase
	{
		public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
		public override object Current { get { return new ToleranceType((System.Xml.XmlNode)InnerCurrent); } }
	}
	

} // ToleranceType

///<summary>A class representing the simple type "ToleranceType2" in the schema.</summary>
public class ToleranceType2 : Altova.Xml.TypeBase {

	/// <summary>
	/// Simple-type metadata only. StaticInfo indexes binder.Types with the ToleranceType2 constant
	/// rather than the ToleranceType one, so the two metadata objects differ.
	/// </summary>
	public static Altova.Xml.Meta.SimpleType StaticInfo
	{
		get
		{
			return new Altova.Xml.Meta.SimpleType(Purchase_Invoice_Service_Item_TypeInfo.binder.Types[Purchase_Invoice_Service_Item_TypeInfo._altova_ti_altova_ToleranceType2]);
		}
	}
	
	// constructor
	public ToleranceType2(System.Xml.XmlNode init) : base(init) {
      instantiateMembers();
	}
	
	private void instantiateMembers()
	{
	}
	
} // ToleranceType2

///<summary>A class representing the complex type "AssignedPercentageType" in the schema.</summary>
public class AssignedPercentageType : Altova.Xml.TypeBase {

	public static Altova.Xml.Meta.ComplexType StaticInfo
	{
		get
		{
			return new Altova.Xml.Meta.ComplexType(Purchase_Invoice_Service_Item_TypeInfo.binder.Types[Purchase_Invoice_Service_Item_TypeInfo._altova_ti_altova_AssignedPercentageType]);
		}
	}
	
	// constructor
	public AssignedPercentageType(System.Xml.XmlNode init) : base(init) {
      instantiateMembers();
	}
	
	private void instantiateMembers()
	{
	}
	

	/// <summary>The value of the element (or the element's type was a simple type).</summary>
	public decimal Value {
		// No scaling is applied, so a node holding 12.5 yields 12.5. Whether that means a percent
		// or a fraction is left to callers.
		get
		{
			Altova.TypeInfo.MemberInfo __member = Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_AssignedPercentageType_altova_unnamed];
			return Altova.Xml.XmlTreeOperations.CastToDecimal(Node, __member);
		}
		set
		{
			Altova.TypeInfo.MemberInfo __member = Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_AssignedPercentageType_altova_unnamed];
			// Stores the decimal exactly as given. Writing 0.125 when the document expects 12.5 is
			// not detected here.
			Altova.Xml.XmlTreeOperations.SetValue(Node, __member, value);
		}
	}
	
	internal new class Enumerator : EnumeratorBase
	{
		public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
		public override object Current { get { return new AssignedPercentageType((System.Xml.XmlNode)InnerCurrent); } }
	}
	

} // AssignedPercentageType

///<summary>A class representing the simple type "AssignedPercentageType2" in the schema.</summary>
public class AssignedPercentageType2 : Altova.Xml.TypeBase {

	/// <summary>
	/// Metadata-only counterpart with no accessor for content.
	/// </summary>
	public static Altova.Xml.Meta.SimpleType StaticInfo
	{
		get
		{
			return new Altova.Xml.Meta.SimpleType(Purchase_Invoice_Service_Item_TypeInfo.binder.Types[Purchase_Invoice_Service_Item_TypeInfo._altova_ti_altova_AssignedPercentageType2]);
		}
	}
	
	// constructor
	public AssignedPercentageType2(System.Xml.XmlNode init) : base(init) {
      instantiateMembers();
	}
	
	private void instantiateMembers()
	{
	}
	
} // AssignedPercentageType2

///<summary>A class representing the complex type "LineNumberType" in the schema.</summary>
public class LineNumberType : Altova.Xml.TypeBase {

	public static Altova.Xml.Meta.ComplexType StaticInfo
	{
		get
		{
			return new Altova.Xml.Meta.ComplexType(Purchase_Invoice_Service_Item_TypeInfo.binder.Types[Purchase_Invoice_Service_Item_TypeInfo._altova_ti_altova_LineNumberType]);
		}
	}
	
	// constructor
	public LineNumberType(System.Xml.XmlNode init) : base(init) {
      instantiateMembers();
	}
	
	private void instantiateMembers()
	{
	}
	

	/// <summary>The value of the element (or the element's type was a simple type).</summary>
	public string Value {
		// The line number is kept as a string, so leading zeros or non-digit text survive a
		// read-write round trip. Parse it before comparing or sorting numerically, since "10"
		// sorts before "9" as text.
		get
		{
			Altova.TypeInfo.MemberInfo __member = Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_LineNumberType_altova_unnamed];
			// CastToString returns the content as text without numeric conversion, so no parsing
			// errors can arise in this getter.
			return Altova.Xml.XmlTreeOperations.CastToString(Node, __member);
		}
		set
		{
			Altova.TypeInfo.MemberInfo __member = Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_LineNumberType_altova_unnamed];
			Altova.Xml.XmlTreeOperations.SetValue(Node, __member, value);
		}
	}
	
	internal new class Enumerator : EnumeratorBase
	{
		public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
		/// <summary>
		/// Wraps each node as a LineNumberType, so iteration keeps the same string-based access for
		/// every line.
		/// </summary>
		public override object Current { get { return new LineNumberType((System.Xml.XmlNode)InnerCurrent); } }
	}
	

} // LineNumberType

///<summary>A class representing the simple type "LineNumberType2" in the schema.</summary>
public class LineNumberType2 : Altova.Xml.TypeBase {

	/// <summary>
	/// Simple-type metadata only. Its StaticInfo returns SimpleType, while LineNumberType's returns
	/// ComplexType.
	/// </summary>
	public static Altova.Xml.Meta.SimpleType StaticInfo
	{
		get
		{
			return new Altova.Xml.Meta.SimpleType(Purchase_Invoice_Service_Item_TypeInfo.binder.Types[Purchase_Invoice_Service_Item_TypeInfo._altova_ti_altova_LineNumberType2]);
		}
	}
	
	// constructor
	public LineNumberType2(System.Xml.XmlNode init) : base(init) {
      instantiateMembers();
	}
	
	private void instantiateMembers()
	{
	}
	
} // LineNumberType2

///<summary>A class representing the complex type "SOLMERENCodeType" in the schema.</summary>
public class SOLMERENCodeType : Altova.Xml.TypeBase {

	public static Altova.Xml.Meta.ComplexType StaticInfo
	{
		get
		{
			// Complex-type metadata for SOLMERENCodeType, looked up by its own index constant in
			// the shared binder table.
			return new Altova.Xml.Meta.ComplexType(Purchase_Invoice_Service_Item_TypeInfo.binder.Types[Purchase_Invoice_Service_Item_TypeInfo._altova_ti_altova_SOLMERENCodeType]);
		}
	}
	
	// constructor
	public SOLMERENCodeType(System.Xml.XmlNode init) : base(init) {
      instantiateMembers();
	}
	
	private void instantiateMembers()
	{
	}
	

	/// <summary>The value of the element (or the element's type was a simple type).</summary>
	public string Value {
		get
		{
			Altova.TypeInfo.MemberInfo __member = Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_SOLMERENCodeType_altova_unnamed];
			// The code is read as plain text. No trimming, case change or validation against a
			// code list happens in this class.
			return Altova.Xml.XmlTreeOperations.CastToString(Node, __member);
		}
		set
		{
			Altova.TypeInfo.MemberInfo __member = Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_SOLMERENCodeType_altova_unnamed];
			Altova.Xml.XmlTreeOperations.SetValue(Node, __member, value);
		}
	}
	
	internal new class Enumerator : EnumeratorBase
	{
		public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
		public override object Current { get { return new SOLMERENCodeType((System.Xml.XmlNode)InnerCurrent); } }
	}
	

} // SOLMERENCodeType

///<summary>A class representing the simple type "SOLMERENCodeType2" in the schema.</summary>
public class SOLMERENCodeType2 : Altova.Xml.TypeBase {

	public static Altova.Xml.Meta.SimpleType StaticInfo
	{
		get
		{
			return new Altova.Xml.Meta.SimpleType(Purchase_Invoice_Service_Item_TypeInfo.binder.Types[Purchase_Invoice_Service_Item_TypeInfo._altova_ti_altova_SOLMERENCodeType2]);
		}
	}
	
	// constructor
	public SOLMERENCodeType2(System.Xml.XmlNode init) : base(init) {
      instantiateMembers();
	}
	
	private void instantiateMembers()
	{
	}
	
} // SOLMERENCodeType2

///<summary>A class representing the complex type "RevType" in the schema.</summary>
public class RevType : Altova.Xml.TypeBase {

	public static Altova.Xml.Meta.ComplexType StaticInfo
	{
		get
		{
			// RevType metadata is rebuilt on each access. Keep the result in a local if you read
			// it repeatedly.
			return new Altova.Xml.Meta.ComplexType(Purchase_Invoice_Service_Item_TypeInfo.binder.Types[Purchase_Invoice_Service_Item_TypeInfo._altova_ti_altova_RevType]);
		}
	}
	
	// constructor
	public RevType(System.Xml.XmlNode init) : base(init) {
      instantiateMembers();
	}
	
	private void instantiateMembers()
	{
	}
	

	/// <summary>The value of the element (or the element's type was a simple type).</summary>
	public string Value {
		get
		{
			Altova.TypeInfo.MemberInfo __member = Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_RevType_altova_unnamed];
			// Returns the RevType content as a string, so any spelling held in the document is
			// handed back unchanged.
			return Altova.Xml.XmlTreeOperations.CastToString(Node, __member);
		}
		set
		{
			Altova.TypeInfo.MemberInfo __member = Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_RevType_altova_unnamed];
			Altova.Xml.XmlTreeOperations.SetValue(Node, __member, value);
		}
	}
	
	internal new class Enumerator : EnumeratorBase
	{
		public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
		public override object Current { get { return new RevType((System.Xml.XmlNode)InnerCurrent); } }
	}
	

} // RevType

///<summary>A class representing the simple type "RevType2" in the schema.</summary>
public class RevType2 : Altova.Xml.TypeBase {

	public static Altova.Xml.Meta.SimpleType StaticInfo
	{
		get
		{
			return new Altova.Xml.Meta.SimpleType(Purchase_Invoice_Service_Item_TypeInfo.binder.Types[Purchase_Invoice_Service_Item_TypeInfo._altova_ti_altova_RevType2]);
		}
	}
	
	// constructor
	public RevType2(System.Xml.XmlNode init) : base(init) {
      instantiateMembers();
	}
	
	private void instantiateMembers()
	{
	}
	
} // RevType2

///<summary>A class representing the complex type "StatusType" in the schema.</summary>
public class StatusType : Altova.Xml.TypeBase {

	public static Altova.Xml.Meta.ComplexType StaticInfo
	{
		get
		{
			return new Altova.Xml.Meta.ComplexType(Purchase_Invoice_Service_Item_TypeInfo.binder.Types[Purchase_Invoice_Service_Item_TypeInfo._altova_ti_altova_StatusType]);
		}
	}
	
	// constructor
	public StatusType(System.Xml.XmlNode init) : base(init) {
      instantiateMembers();
	}
	
	private void instantiateMembers()
	{
	}
	

	/// <summary>The value of the element (or the element's type was a simple type).</summary>
	public string Value {
		get
		{
			Altova.TypeInfo.MemberInfo __member = Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_StatusType_altova_unnamed];
			// Reads StatusType as free text. Unlike ItemTypeType, this class offers no enumeration
			// accessor, so status values are not mapped to constants.
			return Altova.Xml.XmlTreeOperations.CastToString(Node, __member);
		}
		set
		{
			Altova.TypeInfo.MemberInfo __member = Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_StatusType_altova_unnamed];
			// Any string is passed to SetValue. Nothing here restricts which status texts may be
			// written.
			Altova.Xml.XmlTreeOperations.SetValue(Node, __member, value);
		}
	}
	
	internal new class Enumerator : EnumeratorBase
	{
		public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
		public override object Current { get { return new StatusType((System.Xml.XmlNode)InnerCurrent); } }
	}
	

} // StatusType

///<summary>A class representing the simple type "StatusType2" in the schema.</summary>
public class StatusType2 : Altova.Xml.TypeBase {

	public static Altova.Xml.Meta.SimpleType StaticInfo
	{
		get
		{
			return new Altova.Xml.Meta.SimpleType(Purchase_Invoice_Service_Item_TypeInfo.binder.Types[Purchase_Invoice_Service_Item_TypeInfo._altova_ti_altova_StatusType2]);
		}
	}
	
	// constructor
	public StatusType2(System.Xml.XmlNode init) : base(init) {
      instantiateMembers();
	}
	
	private void instantiateMembers()
	{
	}
	
} // StatusType2

///<summary>A class representing the complex type "ExtraSupplierDataType" in the schema.</summary>
public class ExtraSupplierDataType : Altova.Xml.TypeBase {

	public static Altova.Xml.Meta.ComplexType StaticInfo
	{
		get
		{
			return new Altova.Xml.Meta.ComplexType(Purchase_Invoice_Service_Item_TypeInfo.binder.Types[Purchase_Invoice_Service_Item_TypeInfo._altova_ti_altova_ExtraSupplierDataType]);
		}
	}
	
	// constructor
	public ExtraSupplierDataType(System.Xml.XmlNode init) : base(init) {
      instantiateMembers();
	}
	
	private void instantiateMembers()
	{
	}
	

	/// <summary>The value of the element (or the element's type was a simple type).</summary>
	public string Value {
		get
		{
			Altova.TypeInfo.MemberInfo __member = Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_ExtraSupplierDataType_altova_unnamed];
			// The content is returned as a single string. Structure inside the text, if any, is
			// not split up by this class.
			return Altova.Xml.XmlTreeOperations.CastToString(Node, __member);
		}
		set
		{
			Altova.TypeInfo.MemberInfo __member = Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_ExtraSupplierDataType_altova_unnamed];
			Altova.Xml.XmlTreeOperations.SetValue(Node, __member, value);
		}
	}
	
	internal new class Enumerator : EnumeratorBase
	{
		public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
		/// <summary>
		/// Yields ExtraSupplierDataType wrappers over the inner nodes. The cast to XmlNode is the
		/// only check made on each item.
		/// </summary>
		public override object Current { get { return new ExtraSupplierDataType((System.Xml.XmlNode)InnerCurrent); } }
	}
	

} // ExtraSupplierDataType

///<summary>A class representing the simple type "ExtraSupplierDataType2" in the schema.</summary>
public class ExtraSupplierDataType2 : Altova.Xml.TypeBase {

	public static Altova.Xml.Meta.SimpleType StaticInfo
	{
		get
		{
			return new Altova.Xml.Meta.SimpleType(Purchase_Invoice_Service_Item_TypeInfo.binder.Types[Purchase_Invoice_Service_Item_TypeInfo._altova_ti_altova_ExtraSupplierDataType2]);
		}
	}
	
	// constructor
	public ExtraSupplierDataType2(System.Xml.XmlNode init) : base(init) {
      instantiateMembers();
	}
	
	private void instantiateMembers()
	{
	}
	
} // ExtraSupplierDataType2

///<summary>A class representing the complex type "CompanyPartNumberType3" in the schema.</summary>
public class CompanyPartNumberType3 : Altova.Xml.TypeBase {

	public static Altova.Xml.Meta.ComplexType StaticInfo
	{
		get
		{
			return new Altova.Xml.Meta.ComplexType(Purchase_Invoice_Service_Item_TypeInfo.binder.Types[Purchase_Invoice_Service_Item_TypeInfo._altova_ti_altova_CompanyPartNumberType3]);
		}
	}
	
	// constructor
	public CompanyPartNumberType3(System.Xml.XmlNode init) : base(init) {
      instantiateMembers();
	}
	
	private void instantiateMembers()
	{
	}
	

	/// <summary>The value of the element (or the element's type was a simple type).</summary>
	public string Value {
		get
		{
			Altova.TypeInfo.MemberInfo __member = Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_CompanyPartNumberType3_altova_unnamed];
			return Altova.Xml.XmlTreeOperations.CastToString(Node, __member);
		}
		set
		{
			Altova.TypeInfo.MemberInfo __member = Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_CompanyPartNumberType3_altova_unnamed];
			// Writes the part number through the CompanyPartNumberType3 descriptor. The value
			// stays a string, so formatting such as dashes or leading zeros is kept.
			Altova.Xml.XmlTreeOperations.SetValue(Node, __member, value);
		}
	}
	
	internal new class Enumerator : EnumeratorBase
	{
		public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
		public override object Current { get { return new CompanyPartNumberType3((System.Xml.XmlNode)InnerCurrent); } }
	}
	

} // CompanyPartNumberType3

///<summary>A class representing the simple type "CompanyPartNumberType4" in the schema.</summary>
public class CompanyPartNumberType4 : Altova.Xml.TypeBase {

	public static Altova.Xml.Meta.SimpleType StaticInfo
	{
		get
		{
			// Metadata-only wrapper for a simple type. Like the others, it declares no Value.
			return new Altova.Xml.Meta.SimpleType(Purchase_Invoice_Service_Item_TypeInfo.binder.Types[Purchase_Invoice_Service_Item_TypeInfo._altova_ti_altova_CompanyPartNumberType4]);
		}
	}
	
	// constructor
	public CompanyPartNumberType4(System.Xml.XmlNode init) : base(init) {
      instantiateMembers();
	}
	
	private void instantiateMembers()
	{
	}
	
} // CompanyPartNumberType4

///<summary>A class representing the complex type "ItemTypeType" in the schema.</summary>
public class ItemTypeType : Altova.Xml.TypeBase {
  /// <summary>
  /// Positions 0 and 1 are what both accessors work with. The setter writes facet value + 1, so eP
  /// maps to facet 1 and eM to facet 2.
  /// </summary>
  public enum EnumValues {
    eP, // P
    eM, // M
    /// <summary>
    /// -1 lies outside the 0 to 1 range the setter accepts, so Invalid can come back from the
    /// getter but cannot be assigned.
    /// </summary>
    Invalid = -1
  }

	public static Altova.Xml.Meta.ComplexType StaticInfo
	{
		get
		{
			return new Altova.Xml.Meta.ComplexType(Purchase_Invoice_Service_Item_TypeInfo.binder.Types[Purchase_Invoice_Service_Item_TypeInfo._altova_ti_altova_ItemTypeType]);
		}
	}
	
	// constructor
	public ItemTypeType(System.Xml.XmlNode init) : base(init) {
      instantiateMembers();
	}
	
	private void instantiateMembers()
	{
	}
	
  /// <summary>
  /// Maps the node's text to EnumValues by matching it against the data type's facets, and writes
  /// the facet text for a chosen value back.
  /// </summary>
  public EnumValues EnumerationValue
  {
    get
    {
	    Altova.TypeInfo.MemberInfo __member = Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_ItemTypeType_altova_unnamed];
      // The facet start 1 and count 2 passed here line up with the setter's facets[value + 1]
      // mapping. A returned index of -1 becomes Invalid through the cast.
      return (EnumValues) Altova.Xml.TypeBase.GetEnumerationIndex(__member, Altova.Xml.XmlTreeOperations.CastToString(Node, __member), 1, 2);
    }
    set
    {
	    Altova.TypeInfo.MemberInfo __member = Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_ItemTypeType_altova_unnamed];
		  // Example: setting eM (1) passes the check 0 <= 1 < 2 and writes facets[2].stringValue.
		  // Setting Invalid (-1) fails the check and throws IndexOutOfRangeException before
		  // SetValue runs, so the node is left unchanged.
		  if ((int)value >= 0 && (int)value < 2)	Altova.Xml.XmlTreeOperations.SetValue(Node, __member, __member.DataType.facets[(int)value + 1].stringValue);
		  else throw new System.IndexOutOfRangeException();
    }
  }

	/// <summary>The value of the element (or the element's type was a simple type).</summary>
	public string Value {
		// Gives the raw text behind EnumerationValue. Assigning it bypasses the facet check, so
		// text matching neither facet can be stored and then reads back as Invalid.
		get
		{
			Altova.TypeInfo.MemberInfo __member = Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_ItemTypeType_altova_unnamed];
			return Altova.Xml.XmlTreeOperations.CastToString(Node, __member);
		}
		set
		{
			Altova.TypeInfo.MemberInfo __member = Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_ItemTypeType_altova_unnamed];
			Altova.Xml.XmlTreeOperations.SetValue(Node, __member, value);
		}
	}
	
	internal new class Enumerator : EnumeratorBase
	{
		public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
		/// <summary>
		/// Each item becomes an ItemTypeType, so EnumerationValue and SetXsiType are available on
		/// every node in the sequence.
		/// </summary>
		public override object Current { get { return new ItemTypeType((System.Xml.XmlNode)InnerCurrent); } }
	}
	
  /// <summary>
  /// Marks the element's type explicitly. Call it when the element's declared type differs from
  /// ItemType.
  /// </summary>
  public void SetXsiType() {
	  // Writes an xsi:type attribute in the XML Schema instance namespace whose value is the
	  // qualified name ItemType with an empty namespace, so schema-aware readers resolve the
	  // element's type as ItemType.
	  Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("ItemType", ""));
  }

} // ItemTypeType

///<summary>A class representing the complex type "ISOCountryType5" in the schema.</summary>
public class ISOCountryType5 : Altova.Xml.TypeBase {

	public static Altova.Xml.Meta.ComplexType StaticInfo
	{
		get
		{
			return new Altova.Xml.Meta.ComplexType(Purchase_Invoice_Service_Item_TypeInfo.binder.Types[Purchase_Invoice_Service_Item_TypeInfo._altova_ti_altova_ISOCountryType5]);
		}
	}
	
	// constructor
	public ISOCountryType5(System.Xml.XmlNode init) : base(init) {
      instantiateMembers();
	}
	
	private void instantiateMembers()
	{
	}
	

	/// <summary>The value of the element (or the element's type was a simple type).</summary>
	public string Value {
		get
		{
			Altova.TypeInfo.MemberInfo __member = Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_ISOCountryType5_altova_unnamed];
			// Returns the country code exactly as stored. Letter case and length are not checked
			// here.
			return Altova.Xml.XmlTreeOperations.CastToString(Node, __member);
		}
		set
		{
			Altova.TypeInfo.MemberInfo __member = Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_ISOCountryType5_altova_unnamed];
			Altova.Xml.XmlTreeOperations.SetValue(Node, __member, value);
		}
	}
	
	internal new class Enumerator : EnumeratorBase
	{
		public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
		/// <summary>
		/// Builds an ISOCountryType5 for each node the inner enumerator returns, creating a new
		/// object on each read of Current.
		/// </summary>
		public override object Current { get { return new ISOCountryType5((System.Xml.XmlNode)InnerCurrent); } }
	}
	

} // ISOCountryType5

///<summary>A class representing the simple type "ISOCountryType6" in the schema.</summary>
public class ISOCountryType6 : Altova.Xml.TypeBase {

	public static Altova.Xml.Meta.SimpleType StaticInfo
	{
		get
		{
			// Simple-type metadata for ISOCountryType6, wrapped in a new SimpleType on each read.
			// The class exposes no content accessor.
			return new Altova.Xml.Meta.SimpleType(Purchase_Invoice_Service_Item_TypeInfo.binder.Types[Purchase_Invoice_Service_Item_TypeInfo._altova_ti_altova_ISOCountryType6]);
		}
	}
	
	// constructor
	public ISOCountryType6(System.Xml.XmlNode init) : base(init) {
      instantiateMembers();
	}
	
	private void instantiateMembers()
	{
	}
	
} // ISOCountryType6

} // XmlV2Class.Purchase_Invoice_Service_Item
