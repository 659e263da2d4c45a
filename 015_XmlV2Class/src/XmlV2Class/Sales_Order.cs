/*
 * Typed wrappers over XML nodes for the schema types of a sales order document, built on the
 * Altova.Xml runtime. Each class takes an existing XmlNode in its constructor. Its StaticInfo
 * looks up the type's metadata by a fixed index into the shared Sales_Order_TypeInfo.binder
 * tables. The simple types add only an EnumValues list. Release_ItemReference gets one accessor
 * object per attribute or child element, created in instantiateMembers, and each accessor reads
 * and writes straight through to the node of its owner. The accessors hold no value of their own,
 * so every read reflects the current state of the XML tree.
 */
using System;
using Altova.Xml;
using Altova.Types;

namespace XmlV2Class.Sales_Order
{
/// <summary>
/// Carries no member accessors, because instantiateMembers is empty; the class adds only metadata
/// and the EnumValues list on top of TypeBase.
/// </summary>
public class ReceptionCondition : Altova.Xml.TypeBase
{
	/// <summary>
	/// Hides the base StaticInfo with this type's own metadata, taken from the binder entry at the
	/// _altova_ti_altova_ReceptionCondition index. A new SimpleType wrapper is built on every read,
	/// so two reads give distinct objects.
	/// </summary>
	public static new Altova.Xml.Meta.SimpleType StaticInfo
	{
		get
		{
			return new Altova.Xml.Meta.SimpleType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_ReceptionCondition]);
		}
	}
	// Constructors

	public ReceptionCondition(System.Xml.XmlNode init)
		: base(init)
	{
		// Runs from the constructor so that member accessors exist as soon as the wrapper does;
		// for this type there is nothing to create.
		instantiateMembers();
	}

	// Get/set members
	private void instantiateMembers() 
	{
	}
	/// <summary>
	/// The named constants take values from their order: eGOOD is 0 and eBAD is 1. Invalid is
	/// pinned to -1, so it cannot collide with any of them.
	/// </summary>
	public enum EnumValues
	{
		eGOOD,	// GOOD
		eBAD,	// BAD
		Invalid = -1
	}
}
}
namespace XmlV2Class.Sales_Order
{
public class RegimenType : Altova.Xml.TypeBase
{
	public static new Altova.Xml.Meta.SimpleType StaticInfo
	{
		get
		{
			return new Altova.Xml.Meta.SimpleType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_RegimenType]);
		}
	}
	// Constructors

	public RegimenType(System.Xml.XmlNode init)
		: base(init)
	{
		instantiateMembers();
	}

	// Get/set members
	private void instantiateMembers() 
	{
	}
	/// <summary>
	/// The values run from eIMD = 0 through eRFS = 9 in declaration order, and Invalid = -1 stays
	/// outside that range. Inserting or reordering a name shifts the number of every later entry.
	/// </summary>
	public enum EnumValues
	{
		eIMD,	// IMD
		eEXD,	// EXD
		eITR,	// ITR
		eITE,	// ITE
		eETR,	// ETR
		eETE,	// ETE
		eDFI,	// DFI
		eRFE,	// RFE
		eTRA,	// TRA
		eRFS,	// RFS
		Invalid = -1
	}
}
}
namespace XmlV2Class.Sales_Order
{
public class RelatedEntityType : Altova.Xml.TypeBase
{
	public static new Altova.Xml.Meta.SimpleType StaticInfo
	{
		get
		{
			return new Altova.Xml.Meta.SimpleType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_RelatedEntityType]);
		}
	}
	// Constructors

	public RelatedEntityType(System.Xml.XmlNode init)
		: base(init)
	{
		instantiateMembers();
	}

	// Get/set members
	private void instantiateMembers() 
	{
	}
	/// <summary>
	/// Each name has a leading e because a C# identifier cannot start with a digit. e0 is 0, e1 is
	/// 1 and e2 is 2 only by position, so each number matches its listed code only while this order
	/// holds.
	/// </summary>
	public enum EnumValues
	{
		e0,	// 0
		e1,	// 1
		e2,	// 2
		Invalid = -1
	}
}
}
namespace XmlV2Class.Sales_Order
{
public class RelationType : Altova.Xml.TypeBase
{
	public static new Altova.Xml.Meta.SimpleType StaticInfo
	{
		get
		{
			return new Altova.Xml.Meta.SimpleType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_RelationType]);
		}
	}
	// Constructors

	public RelationType(System.Xml.XmlNode init)
		: base(init)
	{
		instantiateMembers();
	}

	// Get/set members
	private void instantiateMembers() 
	{
	}
	/// <summary>
	/// eCLIENT is 0 and eSUPPLIER is 1 by position, and Invalid is fixed at -1.
	/// </summary>
	public enum EnumValues
	{
		eCLIENT,	// CLIENT
		eSUPPLIER,	// SUPPLIER
		Invalid = -1
	}
}
}
namespace XmlV2Class.Sales_Order
{
public class ReleaseOrderType : Altova.Xml.TypeBase
{
	public static new Altova.Xml.Meta.SimpleType StaticInfo
	{
		get
		{
			return new Altova.Xml.Meta.SimpleType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_ReleaseOrderType]);
		}
	}
	// Constructors

	public ReleaseOrderType(System.Xml.XmlNode init)
		: base(init)
	{
		instantiateMembers();
	}

	// Get/set members
	private void instantiateMembers() 
	{
	}
	/// <summary>
	/// ePURCHASE is 0, eSALES is 1 and eRESHIPMENT is 2 by position, and Invalid is -1.
	/// </summary>
	public enum EnumValues
	{
		ePURCHASE,	// PURCHASE
		eSALES,	// SALES
		eRESHIPMENT,	// RESHIPMENT
		Invalid = -1
	}
}
}
namespace XmlV2Class.Sales_Order
{
/// <summary>
/// Complex type wrapper with four string attributes and two repeatable child elements. Each one is
/// reached through a nested accessor class bound to this instance and to its own MemberInfo.
/// </summary>
public class Release_ItemReference : Altova.Xml.TypeBase
{
	/// <summary>
	/// Represents the attribute "Release_ItemReference\@Company_Number".
	/// </summary>
	public MemberAttribute_CompanyNumber CompanyNumber;
	/// <summary>
	/// The accessor keeps only its owner wrapper and the member metadata, so Value, Exists and
	/// Remove all go back to owner.Node on every call.
	/// </summary>
	public class MemberAttribute_CompanyNumber
	{
		private Altova.Xml.TypeBase owner; private Altova.TypeInfo.MemberInfo info;
		public MemberAttribute_CompanyNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
		{ this.owner = owner; this.info = info; }
		public string Value
		{
			get
			{
				// Finds the attribute matching info on the owner's node, then converts it to a
				// string using that same metadata.
				return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
			}
			// Writes through to the node with XmlTreeOperations.SetValue, keyed by the member
			// metadata.
			set	{ Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
		}
		/// <summary>
		/// Presence is judged by whether GetAttribute returns a non-null result, not by looking at
		/// the string Value.
		/// </summary>
		public bool Exists()	{ return owner.GetAttribute(info) != null; }
		public void Remove()	{ owner.RemoveAttribute(info); }
		public Altova.Xml.Meta.Attribute Info	{ get { return new Altova.Xml.Meta.Attribute(info); } }
	}
	
	/// <summary>
	/// Represents the attribute "Release_ItemReference\@Order_Number".
	/// </summary>
	public MemberAttribute_OrderNumber OrderNumber;
	/// <summary>
	/// Same pattern as MemberAttribute_CompanyNumber, bound to the metadata of the Order_Number
	/// attribute.
	/// </summary>
	public class MemberAttribute_OrderNumber
	{
		private Altova.Xml.TypeBase owner; private Altova.TypeInfo.MemberInfo info;
		public MemberAttribute_OrderNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
		{ this.owner = owner; this.info = info; }
		public string Value
		{
			get
			{
				return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
			}
			set	{ Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
		}
		public bool Exists()	{ return owner.GetAttribute(info) != null; }
		public void Remove()	{ owner.RemoveAttribute(info); }
		public Altova.Xml.Meta.Attribute Info	{ get { return new Altova.Xml.Meta.Attribute(info); } }
	}
	
	/// <summary>
	/// Represents the attribute "Release_ItemReference\@Item".
	/// </summary>
	public MemberAttribute_Item Item;
	public class MemberAttribute_Item
	{
		private Altova.Xml.TypeBase owner; private Altova.TypeInfo.MemberInfo info;
		public MemberAttribute_Item(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
		{ this.owner = owner; this.info = info; }
		public string Value
		{
			get
			{
				return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
			}
			set	{ Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
		}
		public bool Exists()	{ return owner.GetAttribute(info) != null; }
		public void Remove()	{ owner.RemoveAttribute(info); }
		public Altova.Xml.Meta.Attribute Info	{ get { return new Altova.Xml.Meta.Attribute(info); } }
	}
	
	/// <summary>
	/// Represents the attribute "Release_ItemReference\@Release_Number".
	/// </summary>
	public MemberAttribute_ReleaseNumber ReleaseNumber;
	public class MemberAttribute_ReleaseNumber
	{
		private Altova.Xml.TypeBase owner; private Altova.TypeInfo.MemberInfo info;
		public MemberAttribute_ReleaseNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
		{ this.owner = owner; this.info = info; }
		public string Value
		{
			get
			{
				return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
			}
			set	{ Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
		}
		public bool Exists()	{ return owner.GetAttribute(info) != null; }
		public void Remove()	{ owner.RemoveAttribute(info); }
		public Altova.Xml.Meta.Attribute Info	{ get { return new Altova.Xml.Meta.Attribute(info); } }
	}

	/// <summary>
	/// Represents the element "Release_Item2\Release_Item".
	/// </summary>
	public MemberElement_Release_Item2 Release_Item2;
	/// <summary>
	/// Collection view over the matching child elements. At, First and Last each wrap whatever node
	/// the owner returns in a new Release_Item, so two reads of one index give distinct wrappers
	/// over the same node.
	/// </summary>
	public class MemberElement_Release_Item2 : System.Collections.IEnumerable
	{
		private Altova.Xml.TypeBase owner; private Altova.TypeInfo.MemberInfo info;
		public MemberElement_Release_Item2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
		{ this.owner = owner; this.info = info; }
		public Release_Item this[int i]	{ get { return this.At(i); } }
		public Release_Item At(int index)	{ return new Release_Item(owner.GetElementAt(info, index)); }
		public Release_Item First	{ get { return new Release_Item(owner.GetElementFirst(info)); } }
		public Release_Item Last	{ get { return new Release_Item(owner.GetElementLast(info)); } }
		/// <summary>
		/// Creates a child element through owner.CreateElement and returns it wrapped, ready for
		/// its own members to be set.
		/// </summary>
		public Release_Item Append()	{ return new Release_Item(owner.CreateElement(info)); }
		/// <summary>
		/// Derived from Count, so an element list whose Count is 0 reports false.
		/// </summary>
		public bool Exists	{ get { return Count > 0; } }
		public int Count	{ get { return owner.CountElement(info); } }
		/// <summary>
		/// Remove calls owner.RemoveElement with no index, while RemoveAt passes one position
		/// through to RemoveElementAt.
		/// </summary>
		public void Remove()	{ owner.RemoveElement(info); }
		public void RemoveAt(int index)	{ owner.RemoveElementAt(info, index); }
		/// <summary>
		/// Gets the matching nodes from XmlTreeOperations.GetElements and lets
		/// Release_Item.Enumerator wrap each one as it is reached.
		/// </summary>
		public System.Collections.IEnumerator GetEnumerator()	{ return new Release_Item.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator()); }
		public Altova.Xml.Meta.Element Info	{ get { return new Altova.Xml.Meta.Element(info); } }
	}
	
	/// <summary>
	/// Represents the element "Release_Item2\Log".
	/// </summary>
	public MemberElement_Log2 Log2;
	/// <summary>
	/// Mirrors MemberElement_Release_Item2 but yields Log wrappers for the Log children.
	/// </summary>
	public class MemberElement_Log2 : System.Collections.IEnumerable
	{
		private Altova.Xml.TypeBase owner; private Altova.TypeInfo.MemberInfo info;
		public MemberElement_Log2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
		{ this.owner = owner; this.info = info; }
		public Log this[int i]	{ get { return this.At(i); } }
		public Log At(int index)	{ return new Log(owner.GetElementAt(info, index)); }
		public Log First	{ get { return new Log(owner.GetElementFirst(info)); } }
		public Log Last	{ get { return new Log(owner.GetElementLast(info)); } }
		public Log Append()	{ return new Log(owner.CreateElement(info)); }
		public bool Exists	{ get { return Count > 0; } }
		public int Count	{ get { return owner.CountElement(info); } }
		public void Remove()	{ owner.RemoveElement(info); }
		public void RemoveAt(int index)	{ owner.RemoveElementAt(info, index); }
		public System.Collections.IEnumerator GetEnumerator()	{ return new Log.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator()); }
		public Altova.Xml.Meta.Element Info	{ get { return new Altova.Xml.Meta.Element(info); } }
	}
	
	
	/// <summary>
	/// Returns complex type metadata for Release_ItemReference from the binder's type table, built
	/// anew on each read.
	/// </summary>
	public static new Altova.Xml.Meta.ComplexType StaticInfo
	{
		get
		{
			return new Altova.Xml.Meta.ComplexType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_Release_ItemReference]);
		}
	}
	// Constructors

	public Release_ItemReference(System.Xml.XmlNode init)
		: base(init)
	{
		// Must run before any field is used. Until it does, all six accessor fields are null.
		instantiateMembers();
	}

	// Get/set members
	private void instantiateMembers() 
	{
		// Each accessor receives this wrapper and its entry from binder.Members. The index picks
		// which attribute name the accessor reads and writes.
		CompanyNumber = new MemberAttribute_CompanyNumber(this, Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_Release_ItemReference_altova_CompanyNumber]);
		OrderNumber = new MemberAttribute_OrderNumber(this, Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_Release_ItemReference_altova_OrderNumber]);
		Item = new MemberAttribute_Item(this, Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_Release_ItemReference_altova_Item]);
		ReleaseNumber = new MemberAttribute_ReleaseNumber(this, Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_Release_ItemReference_altova_ReleaseNumber]);
		{
			// The element accessors are set up in the same pass, so all six fields are non-null
			// once the constructor returns.
			Release_Item2 = new MemberElement_Release_Item2(this, Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_Release_ItemReference_altova_Release_Item2]);
			Log2 = new MemberElement_Log2(this, Sales_Order_TypeInfo.binder.Members[Sales_Order_TypeInfo._altova_mi_altova_Release_ItemReference_altova_Log2]);
		}
	}
	public void SetXsiType()
	{
		// Adds an xsi:type attribute in the XML Schema instance namespace, naming
		// Release_ItemReference with an empty namespace. A reader that honours xsi:type then
		// treats the node as this type.
		Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("Release_ItemReference", ""));
	}

	/// <summary>
	/// Adapts an enumerator over raw XmlNodes. Current casts the inner item to XmlNode and wraps it
	/// in a new Release_ItemReference on each read.
	/// </summary>
	internal class Enumerator : Altova.Xml.EnumeratorBase
	{
		public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
		public override object Current	{ get { return new Release_ItemReference((System.Xml.XmlNode)InnerCurrent); } }
	}
}
}
namespace XmlV2Class.Sales_Order
{
public class RouteType : Altova.Xml.TypeBase
{
	public static new Altova.Xml.Meta.SimpleType StaticInfo
	{
		get
		{
			return new Altova.Xml.Meta.SimpleType(Sales_Order_TypeInfo.binder.Types[Sales_Order_TypeInfo._altova_ti_altova_RouteType]);
		}
	}
	// Constructors

	public RouteType(System.Xml.XmlNode init)
		: base(init)
	{
		instantiateMembers();
	}

	// Get/set members
	private void instantiateMembers() 
	{
	}
	/// <summary>
	/// eDTD is 0 through ePDTD = 5 by position, and Invalid = -1 lies outside that range.
	/// </summary>
	public enum EnumValues
	{
		eDTD,	// DTD
		eDTPO,	// DTPO
		eDTPD,	// DTPD
		ePTP,	// PTP
		ePOTD,	// POTD
		ePDTD,	// PDTD
		Invalid = -1
	}
}
}
