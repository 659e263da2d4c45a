/*
 * Wraps nodes of an XML document in typed classes whose members read and write the node directly.
 * Release_ItemReference takes an XmlNode in its constructor, and instantiateMembers gives each
 * attribute or child-element member that same owner plus its entry from the
 * Sales_Invoice_TypeInfo.binder Members table. Each member then works on owner.Node through
 * XmlTreeOperations or TypeBase helpers on every call, so the node is the only shared state. The
 * smaller types expose only schema metadata and an EnumValues list.
 */
using System;
using System.Xml;
using System.Collections;
using Altova.Xml;

namespace XmlV2Class
{
namespace Sales_Invoice
{
	/// <summary>
	/// Member fields stay null until the constructor runs instantiateMembers, so every accessor
	/// below depends on that call having finished.
	/// </summary>
	public class Release_ItemReference : Altova.Xml.TypeBase
	{
		#region Attributes and Elements

		// property getter for attribute CompanyNumber:
		public MemberAttribute_CompanyNumber CompanyNumber;
		/// <summary>
		/// Stores no attribute value of its own: every operation goes back to the owner's node,
		/// keyed by the member info it was given.
		/// </summary>
		public class MemberAttribute_CompanyNumber
		{
			/// <summary>
			/// The wrapper whose Node holds the attribute, shared with the other members of the
			/// same instance.
			/// </summary>
			private Altova.Xml.TypeBase owner;
			/// <summary>
			/// Binder entry that identifies which attribute this accessor works on.
			/// </summary>
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_CompanyNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
		
			public System.String Value
			{
				// Looks up the attribute and converts it to a string on each read, so changes made
				// to the node by other code appear at once.
				get { return Altova.Xml.XmlTreeOperations.CastToString( Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info ); }
				// Writes straight to the owner's node. No copy is kept, so a later read returns
				// what the node holds.
				set { Altova.Xml.XmlTreeOperations.SetValue( 
				          owner.Node, 
				          info,
				          value);
				}
			}
		
			// optional attribute; check first for existence with Exists()
			public bool Exists() { return owner.GetAttribute(info) != null; }
			/// <summary>
			/// Removes the attribute from the owner's node, so Exists() returns false afterward.
			/// </summary>
			public void Remove() { owner.RemoveAttribute(info); }
		
			/// <summary>
			/// Builds a new metadata wrapper around the same member info on every access.
			/// </summary>
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		}
		
		// property getter for attribute OrderNumber:
		public MemberAttribute_OrderNumber OrderNumber;
		/// <summary>
		/// Same pattern as CompanyNumber, bound to the OrderNumber member info.
		/// </summary>
		public class MemberAttribute_OrderNumber
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_OrderNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
		
			public System.String Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToString( Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info ); }
				set { Altova.Xml.XmlTreeOperations.SetValue( 
				          owner.Node, 
				          info,
				          value);
				}
			}
		
			// optional attribute; check first for existence with Exists()
			public bool Exists() { return owner.GetAttribute(info) != null; }
			public void Remove() { owner.RemoveAttribute(info); }
		
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		}
		
		// property getter for attribute Item:
		public MemberAttribute_Item Item;
		/// <summary>
		/// Same pattern as CompanyNumber, bound to the Item member info.
		/// </summary>
		public class MemberAttribute_Item
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_Item(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
		
			public System.String Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToString( Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info ); }
				set { Altova.Xml.XmlTreeOperations.SetValue( 
				          owner.Node, 
				          info,
				          value);
				}
			}
		
			// optional attribute; check first for existence with Exists()
			public bool Exists() { return owner.GetAttribute(info) != null; }
			public void Remove() { owner.RemoveAttribute(info); }
		
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		}
		
		// property getter for attribute ReleaseNumber:
		public MemberAttribute_ReleaseNumber ReleaseNumber;
		/// <summary>
		/// Same pattern as CompanyNumber, bound to the ReleaseNumber member info.
		/// </summary>
		public class MemberAttribute_ReleaseNumber
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_ReleaseNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
		
			public System.String Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToString( Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info ); }
				set { Altova.Xml.XmlTreeOperations.SetValue( 
				          owner.Node, 
				          info,
				          value);
				}
			}
		
			// optional attribute; check first for existence with Exists()
			public bool Exists() { return owner.GetAttribute(info) != null; }
			public void Remove() { owner.RemoveAttribute(info); }
		
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		}
		
		// property getter for element Release_Item2:
		public MemberElement_Release_Item2 Release_Item2;
		/// <summary>
		/// A live view over the Release_Item children of the owner node. Each accessor wraps a new
		/// Release_Item around the node the owner returns, so two calls give distinct wrappers over
		/// the same node.
		/// </summary>
		public class MemberElement_Release_Item2 : System.Collections.IEnumerable
		{
			// default element accessor (like Item[i])
			public Release_Item this[int i] { get { return At(i); } }
		
			// element accessor
			public Release_Item At(int index) { return new Release_Item(owner.GetElementAt(info, index)); }
		
			// first element
			public Release_Item First { get { return new Release_Item(owner.GetElementFirst(info)); } }
		
			// last element
			public Release_Item Last { get { return new Release_Item(owner.GetElementLast(info)); } }
		
			// append new element
			public Release_Item Append() { return new Release_Item(owner.CreateElement(info)); }
		
			// number of elements
			public bool Exists { get { return Count > 0; } }
			/// <summary>
			/// Asks the owner for the count on every call. Exists is derived from it: with 3
			/// children Count is 3, so Exists is true, and after Remove() Count is 0, so Exists is
			/// false.
			/// </summary>
			public int Count { get { return owner.CountElement(info); } }
		
			// remove all elements
			public void Remove() { owner.RemoveElement(info); }
		
			// remove element by index (starting at 0)
			public void RemoveAt(int index) { owner.RemoveElementAt(info, index); }
		
			/// <summary>
			/// Wraps the raw node enumerator so that each Current is turned into a Release_Item
			/// only when it is read.
			/// </summary>
			public IEnumerator GetEnumerator() { return new Release_Item.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator()); }
			/// <summary>
			/// Only this constructor sets owner and info, and instantiateMembers calls it once per
			/// Release_ItemReference.
			/// </summary>
			public MemberElement_Release_Item2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
		
			public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element(info); } }
		
			/// <summary>
			/// Shared with the other members of the same Release_ItemReference instance.
			/// </summary>
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;
		}
		
		// property getter for element Log2:
		public MemberElement_Log2 Log2;
		/// <summary>
		/// Works like Release_Item2, but its elements are wrapped as Log.
		/// </summary>
		public class MemberElement_Log2 : System.Collections.IEnumerable
		{
			// default element accessor (like Item[i])
			public Log this[int i] { get { return At(i); } }
		
			// element accessor
			public Log At(int index) { return new Log(owner.GetElementAt(info, index)); }
		
			// first element
			public Log First { get { return new Log(owner.GetElementFirst(info)); } }
		
			// last element
			public Log Last { get { return new Log(owner.GetElementLast(info)); } }
		
			// append new element
			public Log Append() { return new Log(owner.CreateElement(info)); }
		
			// number of elements
			public bool Exists { get { return Count > 0; } }
			/// <summary>
			/// Recounted on every call, so Exists follows additions and removals immediately.
			/// </summary>
			public int Count { get { return owner.CountElement(info); } }
		
			// remove all elements
			public void Remove() { owner.RemoveElement(info); }
		
			// remove element by index (starting at 0)
			public void RemoveAt(int index) { owner.RemoveElementAt(info, index); }
		
			/// <summary>
			/// Converts each node to a Log only when Current is read.
			/// </summary>
			public IEnumerator GetEnumerator() { return new Log.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator()); }
			/// <summary>
			/// instantiateMembers passes in the owner and the Log2 member info.
			/// </summary>
			public MemberElement_Log2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
		
			public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element(info); } }
		
			/// <summary>
			/// Set only by the constructor above.
			/// </summary>
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;
		}

		#endregion // Attributes and Elements
		
		/// <summary>
		/// Turns a sequence of nodes into Release_ItemReference wrappers, so callers that iterate
		/// child elements receive typed objects.
		/// </summary>
		internal class Enumerator : Altova.Xml.EnumeratorBase
		{ 
			public Enumerator(IEnumerator inner) : base (inner)
			{
			}
			
			public override object Current
			{
				// InnerCurrent must be an XmlNode; any other object makes the cast throw
				// InvalidCastException. A new wrapper, with its own member set, is built on every
				// read.
				get { return new Release_ItemReference((XmlNode) InnerCurrent); }
			}
		}
		/// <summary>
		/// Indexes the binder's Types table with this type's index and returns a new ComplexType
		/// wrapper on every access.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{ 
			get { return new Altova.Xml.Meta.ComplexType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_Release_ItemReference]); }
		}
		
		public void SetXsiType()
		{
			// Writes the qualified name Release_ItemReference, with an empty namespace, as the
			// xsi:type attribute of this node.
			Altova.Xml.XmlTreeOperations.SetAttribute( Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("Release_ItemReference", "") );
		}

		// Constructor
		public Release_ItemReference(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

		/// <summary>
		/// Each member receives this instance and the binder entry for its own index. If two
		/// entries were swapped, the accessors would work on each other's attribute or element.
		/// </summary>
		void instantiateMembers()
		{
			CompanyNumber = new MemberAttribute_CompanyNumber(this, Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_Release_ItemReference_altova_CompanyNumber]);
			OrderNumber = new MemberAttribute_OrderNumber(this, Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_Release_ItemReference_altova_OrderNumber]);
			Item = new MemberAttribute_Item(this, Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_Release_ItemReference_altova_Item]);
			ReleaseNumber = new MemberAttribute_ReleaseNumber(this, Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_Release_ItemReference_altova_ReleaseNumber]);
			Release_Item2 = new MemberElement_Release_Item2(this, Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_Release_ItemReference_altova_Release_Item2]);
			Log2 = new MemberElement_Log2(this, Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_Release_ItemReference_altova_Log2]);
		}
	}


	/// <summary>
	/// A simple-type wrapper with no members. It supplies only StaticInfo and the EnumValues list.
	/// </summary>
	public class RelatedEntityType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{ 
			get { return new Altova.Xml.Meta.SimpleType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_RelatedEntityType]); }
		}

		// the enumeration values for Altova.Xml.Type
		public enum EnumValues
		{
			/// <summary>
			/// Invalid lies outside the run of listed values, 0 through 2.
			/// </summary>
			Invalid = -1,
			e0 = 0,
			e1 = 1,
			e2 = 2,
		}
		
		// Constructor
		public RelatedEntityType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

		/// <summary>
		/// Empty because this type declares no attributes or elements.
		/// </summary>
		void instantiateMembers()
		{
		}
	}
	/// <summary>
	/// Same shape as RelatedEntityType, with two enumeration values.
	/// </summary>
	public class RelationType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{ 
			get { return new Altova.Xml.Meta.SimpleType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_RelationType]); }
		}

		// the enumeration values for Altova.Xml.Type
		public enum EnumValues
		{
			/// <summary>
			/// Invalid is -1, outside the listed values 0 and 1.
			/// </summary>
			Invalid = -1,
			eCLIENT = 0,
			eSUPPLIER = 1,
		}
		
		// Constructor
		public RelationType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

		void instantiateMembers()
		{
		}
	}
	/// <summary>
	/// Same shape as RelatedEntityType, with six enumeration values, 0 through 5.
	/// </summary>
	public class RouteType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{ 
			get { return new Altova.Xml.Meta.SimpleType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_RouteType]); }
		}

		// the enumeration values for Altova.Xml.Type
		public enum EnumValues
		{
			Invalid = -1,
			eDTD = 0,
			eDTPO = 1,
			eDTPD = 2,
			ePTP = 3,
			ePOTD = 4,
			ePDTD = 5,
		}
		
		// Constructor
		public RouteType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

		void instantiateMembers()
		{
		}
	}
	/// <summary>
	/// Same shape as RelatedEntityType, with three enumeration values, 0 through 2.
	/// </summary>
	public class ReleaseOrderType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{ 
			get { return new Altova.Xml.Meta.SimpleType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_ReleaseOrderType]); }
		}

		// the enumeration values for Altova.Xml.Type
		public enum EnumValues
		{
			Invalid = -1,
			ePURCHASE = 0,
			eSALES = 1,
			eRESHIPMENT = 2,
		}
		
		// Constructor
		public ReleaseOrderType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

		void instantiateMembers()
		{
		}
	}
	/// <summary>
	/// Same shape as RelatedEntityType, with ten enumeration values, 0 through 9.
	/// </summary>
	public class RegimenType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{ 
			get { return new Altova.Xml.Meta.SimpleType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_RegimenType]); }
		}

		// the enumeration values for Altova.Xml.Type
		public enum EnumValues
		{
			Invalid = -1,
			eIMD = 0,
			eEXD = 1,
			eITR = 2,
			eITE = 3,
			eETR = 4,
			eETE = 5,
			eDFI = 6,
			eRFE = 7,
			eTRA = 8,
			eRFS = 9,
		}
		
		// Constructor
		public RegimenType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

		void instantiateMembers()
		{
		}
	}
	/// <summary>
	/// Same shape as RelatedEntityType. Its EnumValues has two entries besides Invalid.
	/// </summary>
	public class ReceptionCondition : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{ 
			get { return new Altova.Xml.Meta.SimpleType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_ReceptionCondition]); }
		}

		// the enumeration values for Altova.Xml.Type
		public enum EnumValues
		{
			Invalid = -1,
			eGOOD = 0,
			eBAD = 1,
		}
		
		// Constructor
		public ReceptionCondition(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

		/// <summary>
		/// Empty because this type declares no attributes or elements.
		/// </summary>
		void instantiateMembers()
		{
		}
	}
}
}
