/*
 * Gives a typed view over one XML element that records an in/out movement. It has five attribute
 * accessors: a string Identifier, two booleans and two date-times. It also has a repeating
 * Equipment child collection of ContainerType. The constructor passes the node to the base class
 * and then binds each accessor to its MemberInfo through fixed indices into the shared binder
 * table. Accessors keep only the owner and that MemberInfo, so every read and write goes to the
 * live XML node when it is called. Enumerator wraps raw node enumerators so they yield
 * YardReceptionInOut views.
 */
using System;
using System.Collections;
using Altova.Types;
using Altova.TypeInfo;

namespace XmlV2Class.Purchase_Invoice_Service_Item
{
	/// <summary>
	/// Wraps an existing XmlNode exposed as Node; the public fields are accessors, not stored
	/// values.
	/// </summary>
	public class YardReceptionInOut : Altova.Xml.TypeBase
	{
		public MemberAttribute_Identifier Identifier;
		public MemberAttribute_IsOut IsOut;
		public MemberAttribute_IsLoaded IsLoaded;
		public MemberAttribute_DateOut DateOut;
		public MemberAttribute_DateIn DateIn;
		public MemberElement_Equipment Equipment;

		/// <summary>
		/// Builds a new ComplexType wrapper from the binder's type table on every call and hides
		/// the base StaticInfo through new.
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(Purchase_Invoice_Service_Item_TypeInfo.binder.Types[Purchase_Invoice_Service_Item_TypeInfo._altova_ti_altova_YardReceptionInOut]); } }
	
		#region Constructors and Destructors
		/// <summary>
		/// The accessor fields stay null until instantiateMembers runs right after the base
		/// constructor stores init.
		/// </summary>
		public YardReceptionInOut(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		/// <summary>
		/// Each accessor gets this wrapper as its owner and the MemberInfo at a fixed binder index;
		/// a wrong index constant would bind a field to the wrong schema member.
		/// </summary>
		void instantiateMembers()
		{
					Identifier = new MemberAttribute_Identifier(this, Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_YardReceptionInOut_altova_Identifier]);
					IsOut = new MemberAttribute_IsOut(this, Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_YardReceptionInOut_altova_IsOut]);
					IsLoaded = new MemberAttribute_IsLoaded(this, Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_YardReceptionInOut_altova_IsLoaded]);
					DateOut = new MemberAttribute_DateOut(this, Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_YardReceptionInOut_altova_DateOut]);
					DateIn = new MemberAttribute_DateIn(this, Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_YardReceptionInOut_altova_DateIn]);
					Equipment = new MemberElement_Equipment(this, Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_YardReceptionInOut_altova_Equipment]);
		}
	
		#endregion // Constructors and Destructors
	
		#region Structure Functions
		/// <summary>
		/// Sets xsi:type in the XML Schema instance namespace to the unqualified name
		/// YardReceptionInOut.
		/// </summary>
		public void SetXsiType() { Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("YardReceptionInOut", "")); }
		#endregion // Structure Functions
		
		#region Simple type access functions
		#endregion	// Simple type access functions

		/// <summary>
		/// Hides the base Enumerator so that enumeration yields YardReceptionInOut wrappers.
		/// </summary>
		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner) {  }
			/// <summary>
			/// Every read of Current builds a new wrapper around the current node.
			/// </summary>
			public override object Current { get { return new YardReceptionInOut((System.Xml.XmlNode)InnerCurrent); } }
		}

		/// <summary>
		/// String attribute accessor; Value reads through FindAttribute and CastToString and writes
		/// through SetValue on owner.Node.
		/// </summary>
		public class MemberAttribute_Identifier
		{
			private Altova.Xml.TypeBase owner;
			private MemberInfo info;
			public MemberAttribute_Identifier(Altova.Xml.TypeBase owner, MemberInfo info) { this.owner = owner; this.info = info; }
			public String Value { 
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			/// <summary>
			/// Presence is tested through owner.GetAttribute, not through the FindAttribute path
			/// used by Value.
			/// </summary>
			public Boolean Exists() { return owner.GetAttribute(info) != null; }
			public void Remove() { owner.RemoveAttribute(info); }
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		}
		/// <summary>
		/// Boolean attribute accessor; CastToBool converts the attribute text when Value is read.
		/// </summary>
		public class MemberAttribute_IsOut
		{
			private Altova.Xml.TypeBase owner;
			private MemberInfo info;
			public MemberAttribute_IsOut(Altova.Xml.TypeBase owner, MemberInfo info) { this.owner = owner; this.info = info; }
			public bool Value { 
				get { return Altova.Xml.XmlTreeOperations.CastToBool(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			public Boolean Exists() { return owner.GetAttribute(info) != null; }
			public void Remove() { owner.RemoveAttribute(info); }
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		}
		/// <summary>
		/// Boolean attribute accessor with the same read, write, Exists and Remove behaviour as
		/// IsOut.
		/// </summary>
		public class MemberAttribute_IsLoaded
		{
			private Altova.Xml.TypeBase owner;
			private MemberInfo info;
			public MemberAttribute_IsLoaded(Altova.Xml.TypeBase owner, MemberInfo info) { this.owner = owner; this.info = info; }
			public bool Value { 
				get { return Altova.Xml.XmlTreeOperations.CastToBool(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			public Boolean Exists() { return owner.GetAttribute(info) != null; }
			public void Remove() { owner.RemoveAttribute(info); }
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		}
		/// <summary>
		/// Date-time attribute accessor; Value converts with CastToDateTime and writes
		/// Altova.Types.DateTime through SetValue.
		/// </summary>
		public class MemberAttribute_DateOut
		{
			private Altova.Xml.TypeBase owner;
			private MemberInfo info;
			public MemberAttribute_DateOut(Altova.Xml.TypeBase owner, MemberInfo info) { this.owner = owner; this.info = info; }
			public Altova.Types.DateTime Value { 
				get { return Altova.Xml.XmlTreeOperations.CastToDateTime(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			public Boolean Exists() { return owner.GetAttribute(info) != null; }
			public void Remove() { owner.RemoveAttribute(info); }
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		}
		/// <summary>
		/// Date-time attribute accessor, the same in form as DateOut but bound to its own
		/// MemberInfo.
		/// </summary>
		public class MemberAttribute_DateIn
		{
			private Altova.Xml.TypeBase owner;
			private MemberInfo info;
			public MemberAttribute_DateIn(Altova.Xml.TypeBase owner, MemberInfo info) { this.owner = owner; this.info = info; }
			public Altova.Types.DateTime Value { 
				get { return Altova.Xml.XmlTreeOperations.CastToDateTime(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			public Boolean Exists() { return owner.GetAttribute(info) != null; }
			public void Remove() { owner.RemoveAttribute(info); }
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		}
		/// <summary>
		/// Collection view over Equipment children. At, the indexer, First and Last wrap the
		/// owner's node in a new ContainerType, and Append adds a child element.
		/// </summary>
		public class MemberElement_Equipment : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private MemberInfo info;
			public MemberElement_Equipment(Altova.Xml.TypeBase owner, MemberInfo info) { this.owner = owner; this.info = info; }
			public ContainerType this[int i] { get { return At(i); } }
			public ContainerType At(int index) { return new ContainerType(owner.GetElementAt(info, index)); }
			public ContainerType First { get { return new ContainerType(owner.GetElementFirst(info)); } }
			public ContainerType Last { get { return new ContainerType(owner.GetElementLast(info)); } }
			public ContainerType Append() { return new ContainerType(owner.CreateElement(info)); }
			/// <summary>
			/// Exists is a property here, true when Count is above zero, and Count is read again
			/// from the tree on every call.
			/// </summary>
			public bool Exists { get { return Count > 0; } }
			public int Count { get { return owner.CountElement(info); } }
			public void Remove() { owner.RemoveElement(info); }
			public void RemoveAt(int index) { owner.RemoveElementAt(info, index); }
			/// <summary>
			/// Takes the matching child nodes of owner.Node and wraps their enumerator so that each
			/// step yields a new ContainerType view.
			/// </summary>
			public IEnumerator GetEnumerator() { return new ContainerType.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator()); }
			public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element(info); } }
		}
	}
}
