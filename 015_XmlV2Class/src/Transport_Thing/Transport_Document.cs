/*
 * Wraps nodes of an XML document in typed objects whose metadata comes from the tables on
 * Transport_Document_TypeInfo.binder. Four classes pair an EnumValues set with a StaticInfo lookup
 * in binder.Types. Release_ItemReference is built on an XmlNode and then, in instantiateMembers,
 * gets one accessor object for each of its four attributes and two repeated child elements. Each
 * accessor is given the owning wrapper and its MemberInfo from binder.Members. It reads and writes
 * owner.Node on every call and keeps no copy of any value, so changes made through one wrapper
 * show up through any other wrapper on the same node.
 */
namespace XmlV2Class.Transport_Document 
{
	using System;
	using System.Xml.XPath;
	using System.Xml.Schema;
	using altova = Altova;

	public class ReceptionCondition : Altova.Xml.TypeBase
	{
		/// <summary>
		/// No value is set for the first two members, so C# numbers them from zero: eGOOD is 0 and
		/// eBAD is 1. Invalid is pinned to -1, so it can never clash with a real member.
		/// </summary>
		public enum EnumValues
		{
			eGOOD,
			eBAD,
			Invalid = -1,
		};

		/// <summary>
		/// The new modifier hides the base StaticInfo. Each read builds a fresh SimpleType around
		/// the binder.Types entry at the fixed index, so two reads give two separate objects.
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_ReceptionCondition]);
			}
		}

		/// <summary>
		/// The base constructor stores init first, and only then is instantiateMembers called.
		/// </summary>
		public ReceptionCondition(System.Xml.XmlNode init) : base( init )
		{
			instantiateMembers();
		}
		
		void instantiateMembers()
		{

		}
	}

	public class RelationType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// eCLIENT is 0 and eSUPPLIER is 1 by C# numbering from zero, and Invalid stays at -1.
		/// </summary>
		public enum EnumValues
		{
			eCLIENT,
			eSUPPLIER,
			Invalid = -1,
		};

		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_RelationType]);
			}
		}

		public RelationType(System.Xml.XmlNode init) : base( init )
		{
			instantiateMembers();
		}
		
		void instantiateMembers()
		{

		}
	}

	public class ReleaseOrderType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// ePURCHASE is 0, eSALES is 1 and eRESHIPMENT is 2, while Invalid is -1.
		/// </summary>
		public enum EnumValues
		{
			ePURCHASE,
			eSALES,
			eRESHIPMENT,
			Invalid = -1,
		};

		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_ReleaseOrderType]);
			}
		}

		public ReleaseOrderType(System.Xml.XmlNode init) : base( init )
		{
			instantiateMembers();
		}
		
		void instantiateMembers()
		{

		}
	}

	/// <summary>
	/// Complex type that exposes four string attributes and two repeated child element lists
	/// through public accessor fields. These fields stay null until the constructor has run
	/// instantiateMembers.
	/// </summary>
	public class Release_ItemReference : Altova.Xml.TypeBase
	{
		// __attributes
		public MemberAttribute_CompanyNumber CompanyNumber;
		/// <summary>
		/// Holds only the owner wrapper and the attribute's MemberInfo, so every operation goes
		/// back to owner.Node at the time of the call.
		/// </summary>
		public class MemberAttribute_CompanyNumber
		{
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_CompanyNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
			/// <summary>
			/// The getter looks up the attribute on the owner's node and converts it to a string
			/// using the member info. The setter writes the value back through SetValue.
			/// </summary>
			public string Value
			{
    			get {
    				return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
    			}
    			set {
    				Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
    			}
    		}
    		/// <summary>
    		/// True only when GetAttribute returns a non-null result for this member.
    		/// </summary>
    		public bool Exists()
			{
				return owner.GetAttribute(info) != null;
			}
			/// <summary>
			/// Removal goes through the owner. A later Exists call then reflects whatever
			/// RemoveAttribute left on the node.
			/// </summary>
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}
			
			/// <summary>
			/// Builds a new Attribute metadata wrapper on every read.
			/// </summary>
			public Altova.Xml.Meta.Attribute Info {
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}
		
		/// <summary>
		/// Same layout as CompanyNumber, bound to the OrderNumber member info.
		/// </summary>
		public MemberAttribute_OrderNumber OrderNumber;
		public class MemberAttribute_OrderNumber
		{
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_OrderNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
			public string Value
			{
    			get {
    				return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
    			}
    			set {
    				Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
    			}
    		}
    		public bool Exists()
			{
				return owner.GetAttribute(info) != null;
			}
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}
			
			public Altova.Xml.Meta.Attribute Info {
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}
		
		/// <summary>
		/// Same layout as CompanyNumber, bound to the Item member info.
		/// </summary>
		public MemberAttribute_Item Item;
		public class MemberAttribute_Item
		{
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_Item(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
			public string Value
			{
    			get {
    				return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
    			}
    			set {
    				Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
    			}
    		}
    		public bool Exists()
			{
				return owner.GetAttribute(info) != null;
			}
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}
			
			public Altova.Xml.Meta.Attribute Info {
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}
		
		/// <summary>
		/// Same layout as CompanyNumber, bound to the ReleaseNumber member info.
		/// </summary>
		public MemberAttribute_ReleaseNumber ReleaseNumber;
		public class MemberAttribute_ReleaseNumber
		{
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_ReleaseNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
			public string Value
			{
    			get {
    				return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
    			}
    			set {
    				Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
    			}
    		}
    		public bool Exists()
			{
				return owner.GetAttribute(info) != null;
			}
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}
			
			public Altova.Xml.Meta.Attribute Info {
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}
		
		
		// __elements
		public MemberElement_Release_Item2 Release_Item2;
		/// <summary>
		/// Gives list access to the Release_Item2 child elements. Every access wraps the node
		/// returned by the owner in a new Release_Item, and none of these wrappers is cached.
		/// </summary>
		public class MemberElement_Release_Item2 : System.Collections.IEnumerable
		{
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;
			public MemberElement_Release_Item2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			// Indexer
			public Release_Item this[int i] {
				get {
					return At(i);
				}
			}

			/// <summary>
			/// The indexer above forwards here, so both return the same node wrapped in a new
			/// Release_Item.
			/// </summary>
			public Release_Item At(int index) {
				return new Release_Item( this.owner.GetElementAt( this.info, index ) );
    		}
    		
    		public Release_Item First {
    			get {
    				return new Release_Item( owner.GetElementFirst(info) );
    			}
    		}
    		public Release_Item Last {
    			get {
    				return new Release_Item( owner.GetElementLast(info) );
    			}
    		}
    		/// <summary>
    		/// Creates the element through the owner and returns a wrapper for the new node.
    		/// </summary>
    		public Release_Item Append() {
    			return new Release_Item( owner.CreateElement(info) );
    		}
    		
			/// <summary>
			/// Built on Count, so each check counts the elements again. For example, a count of 3
			/// gives true and a count of 0 gives false.
			/// </summary>
			public bool Exists
			{
				get {
					return this.Count > 0;
				}
			}
    		public int Count {
    			get {
    				return owner.CountElement(info);
    			}
    		}
    		
    		
    		/// <summary>
    		/// Calls RemoveElement for this member as a whole, while RemoveAt below passes one
    		/// index.
    		/// </summary>
    		public void Remove()
    		{
	    		owner.RemoveElement(info);
    		}
    		
    		public void RemoveAt(int index)
    		{
	    		owner.RemoveElementAt(info, index);
    		}

			/// <summary>
			/// Enumerates the nodes from GetElements on the owner's node, and
			/// Release_Item.Enumerator turns each one into a Release_Item.
			/// </summary>
			public System.Collections.IEnumerator GetEnumerator()
			{
		    	return new Release_Item.Enumerator( Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator() );
			}

			public Altova.Xml.Meta.Element Info {
				get {
					return new Altova.Xml.Meta.Element(info);
				}
			}
		}
		
		public MemberElement_Log2 Log2;
		/// <summary>
		/// Same operations as MemberElement_Release_Item2, but every node is wrapped as Log and
		/// enumerated through Log.Enumerator.
		/// </summary>
		public class MemberElement_Log2 : System.Collections.IEnumerable
		{
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;
			public MemberElement_Log2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			// Indexer
			public Log this[int i] {
				get {
					return At(i);
				}
			}

			public Log At(int index) {
				return new Log( this.owner.GetElementAt( this.info, index ) );
    		}
    		
    		public Log First {
    			get {
    				return new Log( owner.GetElementFirst(info) );
    			}
    		}
    		public Log Last {
    			get {
    				return new Log( owner.GetElementLast(info) );
    			}
    		}
    		public Log Append() {
    			return new Log( owner.CreateElement(info) );
    		}
    		
			public bool Exists
			{
				get {
					return this.Count > 0;
				}
			}
    		public int Count {
    			get {
    				return owner.CountElement(info);
    			}
    		}
    		
    		
    		public void Remove()
    		{
	    		owner.RemoveElement(info);
    		}
    		
    		public void RemoveAt(int index)
    		{
	    		owner.RemoveElementAt(info, index);
    		}

			public System.Collections.IEnumerator GetEnumerator()
			{
		    	return new Log.Enumerator( Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator() );
			}

			public Altova.Xml.Meta.Element Info {
				get {
					return new Altova.Xml.Meta.Element(info);
				}
			}
		}
		

		/// <summary>
		/// Each read returns a new ComplexType built from the binder.Types entry for
		/// Release_ItemReference.
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_Release_ItemReference]);
			}
		}

		public Release_ItemReference(System.Xml.XmlNode init) : base( init )
		{
			instantiateMembers();
		}
		
		/// <summary>
		/// Every accessor is passed this as owner together with the binder.Members entry at its
		/// fixed index. Until this runs, all six accessor fields are null.
		/// </summary>
		void instantiateMembers()
		{
			// __attributes
			CompanyNumber = new MemberAttribute_CompanyNumber( this, Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_Release_ItemReference_altova_CompanyNumber] );
			OrderNumber = new MemberAttribute_OrderNumber( this, Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_Release_ItemReference_altova_OrderNumber] );
			Item = new MemberAttribute_Item( this, Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_Release_ItemReference_altova_Item] );
			ReleaseNumber = new MemberAttribute_ReleaseNumber( this, Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_Release_ItemReference_altova_ReleaseNumber] );
			
			// __elements
			Release_Item2 = new MemberElement_Release_Item2( this, Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_Release_ItemReference_altova_Release_Item2] );
			Log2 = new MemberElement_Log2( this, Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_Release_ItemReference_altova_Log2] );

		}
		
		// SetXsiType() sets this node's xsi:type attribute to this element's name
		public void SetXsiType() {
        	// The type name is a fixed literal, so the written value does not depend on the
        	// runtime class. The attribute goes in the XML Schema instance namespace under the xsi
        	// prefix.
        	Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("Release_ItemReference",""));
    	}
		
		/// <summary>
		/// Adapts an enumerator over XML nodes so that it yields Release_ItemReference objects.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner)
				: base(inner)
			{
			}
			/// <summary>
			/// Casts the inner current item to XmlNode and wraps it in a new Release_ItemReference
			/// on every read.
			/// </summary>
			public override object Current
			{
				get
				{
					return new Release_ItemReference((System.Xml.XmlNode)InnerCurrent);
				}
			}

		}
	}

	public class RouteType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Values run from 0 for eDTD up to 5 for ePDTD in declaration order, and Invalid is -1.
		/// </summary>
		public enum EnumValues
		{
			eDTD,
			eDTPO,
			eDTPD,
			ePTP,
			ePOTD,
			ePDTD,
			Invalid = -1,
		};

		/// <summary>
		/// Like the other simple types, each read gives a new SimpleType for the RouteType entry in
		/// binder.Types.
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_RouteType]);
			}
		}

		public RouteType(System.Xml.XmlNode init) : base( init )
		{
			instantiateMembers();
		}
		
		void instantiateMembers()
		{

		}
	}

}
