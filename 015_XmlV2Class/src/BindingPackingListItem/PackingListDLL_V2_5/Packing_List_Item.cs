/*
 * Wraps the XML nodes of a packing-list item document in typed C# classes: three enumeration types
 * with their value sets, and the complex types Currency and Description. Each wrapper is built
 * around an XmlNode, and its constructor creates one accessor object for each attribute or child
 * element it declares. Each accessor holds the owning wrapper and a member descriptor looked up in
 * the shared Packing_List_Item_TypeInfo.binder tables. Accessors read and write the owner's node
 * directly through XmlTreeOperations and TypeBase, so the wrappers cache no values. Currency
 * reaches Description through its Description2 element accessor, which turns each matching child
 * node into a new Description wrapper.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using Altova.Xml;
using Altova.Types;

namespace XmlV2Class.Packing_List_Item
{
#region Enumeration definitions
/// <summary>
/// Wraps a node holding a CostMethod value; the type declares no attributes or elements, so
/// instantiateMembers has nothing to create.
/// </summary>
public class CostMethod : Altova.Xml.TypeBase
{
	/// <summary>
	/// A new SimpleType is built from the binder's type table on every get, so two reads return two
	/// distinct objects over the same type entry.
	/// </summary>
	public static Altova.Xml.Meta.SimpleType StaticInfo
	{
		get
		{
			return new Altova.Xml.Meta.SimpleType(Packing_List_Item.Packing_List_Item_TypeInfo.binder.Types[Packing_List_Item.Packing_List_Item_TypeInfo._altova_ti_altova_CostMethod]);
		}
	}

	public CostMethod(System.Xml.XmlNode init) : base(init)
	{
		instantiateMembers();
	}

	private void instantiateMembers()
	{
	}
	/// <summary>
	/// The named values take default numbering from zero, eNC as 0 and eNO as 1, while Invalid is
	/// pinned to -1 so it can never collide with a named value.
	/// </summary>
	public enum EnumValues
	{
		eNC,
		eNO,
		Invalid = -1
	}}
/// <summary>
/// Same shape as CostMethod: a node wrapper with no members and its own entry in the binder's type
/// table.
/// </summary>
public class CostType : Altova.Xml.TypeBase
{
	public static Altova.Xml.Meta.SimpleType StaticInfo
	{
		get
		{
			return new Altova.Xml.Meta.SimpleType(Packing_List_Item.Packing_List_Item_TypeInfo.binder.Types[Packing_List_Item.Packing_List_Item_TypeInfo._altova_ti_altova_CostType]);
		}
	}

	public CostType(System.Xml.XmlNode init) : base(init)
	{
		instantiateMembers();
	}

	private void instantiateMembers()
	{
	}
	/// <summary>
	/// ePER is 0 and eFLAT is 1; Invalid stays at -1, outside that range.
	/// </summary>
	public enum EnumValues
	{
		ePER,
		eFLAT,
		Invalid = -1
	}}
public class CriteriaPreferential : Altova.Xml.TypeBase
{
	public static Altova.Xml.Meta.SimpleType StaticInfo
	{
		get
		{
			return new Altova.Xml.Meta.SimpleType(Packing_List_Item.Packing_List_Item_TypeInfo.binder.Types[Packing_List_Item.Packing_List_Item_TypeInfo._altova_ti_altova_CriteriaPreferential]);
		}
	}

	public CriteriaPreferential(System.Xml.XmlNode init) : base(init)
	{
		instantiateMembers();
	}

	private void instantiateMembers()
	{
	}
	/// <summary>
	/// Seven named values numbered 0 to 6, eA through eG; Invalid at -1 lies below the lowest of
	/// them.
	/// </summary>
	public enum EnumValues
	{
		eA,
		eB,
		eC,
		eD,
		eE,
		eF,
		eG,
		Invalid = -1
	}}
#endregion // Enumeration definitions


/// <summary>
/// Typed view over a Currency element; it holds no data itself, and every read or write goes to the
/// wrapped node through the public accessor fields.
/// </summary>
public class Currency : Altova.Xml.TypeBase // global
{
	/// <summary>
	/// These public fields are assigned only in instantiateMembers; each accessor keeps a reference
	/// to this wrapper, so an accessor taken from one Currency always targets that Currency's node.
	/// </summary>
	public Currency.MemberAttribute_Name Name;
	public Currency.MemberAttribute_ISOCodeCountry ISOCodeCountry;
	public Currency.MemberAttribute_ISOCode ISOCode;
	public Currency.MemberAttribute_Active Active;
	public Currency.MemberAttribute_CustomCode CustomCode;
	public Currency.MemberElement_Description2 Description2;
	
	public static Altova.Xml.Meta.ComplexType StaticInfo
	{
		get
		{
			return new Altova.Xml.Meta.ComplexType(Packing_List_Item.Packing_List_Item_TypeInfo.binder.Types[Packing_List_Item.Packing_List_Item_TypeInfo._altova_ti_altova_Currency]);
		}
	}

	/// <summary>
	/// The constructor must call instantiateMembers, or every accessor field stays null and the
	/// first use of Name, Active or the others throws.
	/// </summary>
	public Currency(XmlNode init) : base(init)
	{
		instantiateMembers();
	}

	/// <summary>
	/// Each accessor receives the wrapper itself rather than its node, so the node is read through
	/// owner.Node at the moment of access, not at construction.
	/// </summary>
	private void instantiateMembers()
	{
		Name = new Currency.MemberAttribute_Name(this, Packing_List_Item.Packing_List_Item_TypeInfo.binder.Members[Packing_List_Item.Packing_List_Item_TypeInfo._altova_mi_altova_Currency_altova_Name]);
		ISOCodeCountry = new Currency.MemberAttribute_ISOCodeCountry(this, Packing_List_Item.Packing_List_Item_TypeInfo.binder.Members[Packing_List_Item.Packing_List_Item_TypeInfo._altova_mi_altova_Currency_altova_ISOCodeCountry]);
		ISOCode = new Currency.MemberAttribute_ISOCode(this, Packing_List_Item.Packing_List_Item_TypeInfo.binder.Members[Packing_List_Item.Packing_List_Item_TypeInfo._altova_mi_altova_Currency_altova_ISOCode]);
		Active = new Currency.MemberAttribute_Active(this, Packing_List_Item.Packing_List_Item_TypeInfo.binder.Members[Packing_List_Item.Packing_List_Item_TypeInfo._altova_mi_altova_Currency_altova_Active]);
		CustomCode = new Currency.MemberAttribute_CustomCode(this, Packing_List_Item.Packing_List_Item_TypeInfo.binder.Members[Packing_List_Item.Packing_List_Item_TypeInfo._altova_mi_altova_Currency_altova_CustomCode]);
		Description2 = new Currency.MemberElement_Description2(this, Packing_List_Item.Packing_List_Item_TypeInfo.binder.Members[Packing_List_Item.Packing_List_Item_TypeInfo._altova_mi_altova_Currency_altova_Description2]);
	}

	/// <summary>
	/// Writes an xsi:type attribute in the XML Schema instance namespace naming Currency, so the
	/// element declares its type explicitly in the output.
	/// </summary>
	public void SetXsiType()
	{
		XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("Currency"));
	}

	#region Inner types
	/// <summary>
	/// Adapts a raw node enumerator: each read of Current builds a fresh Currency around the
	/// current node, so reading Current twice gives two wrappers over one node.
	/// </summary>
	internal class Enumerator : EnumeratorBase
	{
		public Enumerator(IEnumerator inner) : base(inner) {}
		public override object Current { get { return new Currency((XmlNode) InnerCurrent); } }
	}

	public class MemberAttribute_Name
	{
		TypeBase owner;
		Altova.TypeInfo.MemberInfo info;

		public MemberAttribute_Name(TypeBase owner, Altova.TypeInfo.MemberInfo info)
		{
			this.owner = owner;
			this.info = info;
		}

		/// <summary>
		/// The getter finds the attribute on the owner's node and converts it to a string using the
		/// member descriptor; the setter hands the value to SetValue with the same descriptor.
		/// </summary>
		public string Value
		{
			get { return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info); }
			set { XmlTreeOperations.SetValue(owner.Node, info, value); }
		}

		/// <summary>
		/// Presence is tested separately from Value, so check Exists before reading an optional
		/// attribute.
		/// </summary>
		public bool Exists() { return owner.GetAttribute(info) != null; }
		/// <summary>
		/// Removes only this attribute from the owner's node; the accessor itself stays usable and
		/// a later Value set can write the attribute again.
		/// </summary>
		public void Remove() { owner.RemoveAttribute(info); }
		public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
	}
	public class MemberAttribute_ISOCodeCountry
	{
		TypeBase owner;
		Altova.TypeInfo.MemberInfo info;

		public MemberAttribute_ISOCodeCountry(TypeBase owner, Altova.TypeInfo.MemberInfo info)
		{
			this.owner = owner;
			this.info = info;
		}

		public string Value
		{
			get { return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info); }
			set { XmlTreeOperations.SetValue(owner.Node, info, value); }
		}

		public bool Exists() { return owner.GetAttribute(info) != null; }
		public void Remove() { owner.RemoveAttribute(info); }
		public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
	}
	public class MemberAttribute_ISOCode
	{
		TypeBase owner;
		Altova.TypeInfo.MemberInfo info;

		public MemberAttribute_ISOCode(TypeBase owner, Altova.TypeInfo.MemberInfo info)
		{
			this.owner = owner;
			this.info = info;
		}

		public string Value
		{
			get { return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info); }
			set { XmlTreeOperations.SetValue(owner.Node, info, value); }
		}

		public bool Exists() { return owner.GetAttribute(info) != null; }
		public void Remove() { owner.RemoveAttribute(info); }
		public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
	}
	public class MemberAttribute_Active
	{
		TypeBase owner;
		Altova.TypeInfo.MemberInfo info;

		public MemberAttribute_Active(TypeBase owner, Altova.TypeInfo.MemberInfo info)
		{
			this.owner = owner;
			this.info = info;
		}

		/// <summary>
		/// Unlike the other attributes, Active is read through CastToBool, so the stored text is
		/// converted to a bool rather than returned as written.
		/// </summary>
		public bool Value
		{
			get { return XmlTreeOperations.CastToBool(XmlTreeOperations.FindAttribute(owner.Node, info), info); }
			set { XmlTreeOperations.SetValue(owner.Node, info, value); }
		}

		public bool Exists() { return owner.GetAttribute(info) != null; }
		public void Remove() { owner.RemoveAttribute(info); }
		public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
	}
	public class MemberAttribute_CustomCode
	{
		TypeBase owner;
		Altova.TypeInfo.MemberInfo info;

		public MemberAttribute_CustomCode(TypeBase owner, Altova.TypeInfo.MemberInfo info)
		{
			this.owner = owner;
			this.info = info;
		}

		public string Value
		{
			get { return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info); }
			set { XmlTreeOperations.SetValue(owner.Node, info, value); }
		}

		public bool Exists() { return owner.GetAttribute(info) != null; }
		public void Remove() { owner.RemoveAttribute(info); }
		public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
	}
	/// <summary>
	/// Accessor for the repeated Description2 child elements; every member works on the owner's
	/// live children, so counts and indexes reflect the node as it is at the time of the call.
	/// </summary>
	public class MemberElement_Description2 : System.Collections.IEnumerable
	{
		TypeBase owner;
		Altova.TypeInfo.MemberInfo info;

		public MemberElement_Description2(TypeBase owner, Altova.TypeInfo.MemberInfo info)
		{
			this.owner = owner;
			this.info = info;
		}

		/// <summary>
		/// The indexer is only a shorthand for At with the same index.
		/// </summary>
		public Description this[int i]
		{
			get { return At(i); }
		}

		/// <summary>
		/// At, First and Last each wrap the located node in a new Description; none of them caches
		/// the result.
		/// </summary>
		public Description At(int index) { return new Description(owner.GetElementAt(info, index)); }
		public Description First { get { return new Description(owner.GetElementFirst(info)); } }
		public Description Last { get { return new Description(owner.GetElementLast(info)); } }
		/// <summary>
		/// Append creates a new child element on the owner and returns a wrapper over it, so values
		/// set on the result land in the document directly.
		/// </summary>
		public Description Append() { return new Description(owner.CreateElement(info)); }
		/// <summary>
		/// Exists is derived from Count, so it counts the child elements on every call; with no
		/// Description2 children Count is 0 and Exists is false.
		/// </summary>
		public bool Exists { get { return Count > 0; } }
		public int Count { get { return owner.CountElement(info); } }
		public void Remove() { owner.RemoveElement(info); }
		public void RemoveAt(int index) { owner.RemoveElementAt(info, index); }

		/// <summary>
		/// The non-generic enumerator yields items typed as object; each is a Description built by
		/// Description.Enumerator, so foreach needs Description as its loop variable type.
		/// </summary>
		public System.Collections.IEnumerator GetEnumerator()
		{
			return new Description.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
		}
		public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element(info); } }
	}
	#endregion // Inner types
}
/// <summary>
/// Typed view over a Description element with two string attributes, created either directly from a
/// node or by Currency's Description2 accessor.
/// </summary>
public class Description : Altova.Xml.TypeBase // global
{
	public Description.MemberAttribute_DisplayDescription DisplayDescription;
	public Description.MemberAttribute_Culture Culture;
	
	public static Altova.Xml.Meta.ComplexType StaticInfo
	{
		get
		{
			return new Altova.Xml.Meta.ComplexType(Packing_List_Item.Packing_List_Item_TypeInfo.binder.Types[Packing_List_Item.Packing_List_Item_TypeInfo._altova_ti_altova_Description]);
		}
	}

	public Description(XmlNode init) : base(init)
	{
		instantiateMembers();
	}

	/// <summary>
	/// As in Currency, both accessors take this wrapper as owner and find its node only when they
	/// are used.
	/// </summary>
	private void instantiateMembers()
	{
		DisplayDescription = new Description.MemberAttribute_DisplayDescription(this, Packing_List_Item.Packing_List_Item_TypeInfo.binder.Members[Packing_List_Item.Packing_List_Item_TypeInfo._altova_mi_altova_Description_altova_DisplayDescription]);
		Culture = new Description.MemberAttribute_Culture(this, Packing_List_Item.Packing_List_Item_TypeInfo.binder.Members[Packing_List_Item.Packing_List_Item_TypeInfo._altova_mi_altova_Description_altova_Culture]);
	}

	/// <summary>
	/// Marks the element with xsi:type naming Description, using the same namespace and attribute
	/// name as Currency.SetXsiType.
	/// </summary>
	public void SetXsiType()
	{
		XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("Description"));
	}

	#region Inner types
	/// <summary>
	/// Used by Currency's Description2 enumeration; Current wraps each node in a new Description on
	/// every read.
	/// </summary>
	internal class Enumerator : EnumeratorBase
	{
		public Enumerator(IEnumerator inner) : base(inner) {}
		public override object Current { get { return new Description((XmlNode) InnerCurrent); } }
	}

	public class MemberAttribute_DisplayDescription
	{
		TypeBase owner;
		Altova.TypeInfo.MemberInfo info;

		public MemberAttribute_DisplayDescription(TypeBase owner, Altova.TypeInfo.MemberInfo info)
		{
			this.owner = owner;
			this.info = info;
		}

		public string Value
		{
			get { return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info); }
			set { XmlTreeOperations.SetValue(owner.Node, info, value); }
		}

		public bool Exists() { return owner.GetAttribute(info) != null; }
		public void Remove() { owner.RemoveAttribute(info); }
		public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
	}
	public class MemberAttribute_Culture
	{
		TypeBase owner;
		Altova.TypeInfo.MemberInfo info;

		public MemberAttribute_Culture(TypeBase owner, Altova.TypeInfo.MemberInfo info)
		{
			this.owner = owner;
			this.info = info;
		}

		/// <summary>
		/// Value reads the DisplayDescription attribute as a string and writes it back through
		/// SetValue with this member's descriptor.
		/// </summary>
		public string Value
		{
			// The getter converts whatever FindAttribute returns for the Culture attribute with
			// CastToString, the same path DisplayDescription uses.
			get { return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info); }
			set { XmlTreeOperations.SetValue(owner.Node, info, value); }
		}

		/// <summary>
		/// Exists checks only whether the attribute is present on the owner's node; it does not
		/// inspect the attribute's content.
		/// </summary>
		public bool Exists() { return owner.GetAttribute(info) != null; }
		public void Remove() { owner.RemoveAttribute(info); }
		public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
	}
	#endregion // Inner types
}
}
