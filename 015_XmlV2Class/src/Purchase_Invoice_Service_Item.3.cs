/*
 * Wraps XML nodes as typed objects built on TypeBase, with schema metadata looked up by index
 * constants from the binder tables in Purchase_Invoice_Service_Item_TypeInfo. The simple types
 * here expose only a StaticInfo descriptor and an EnumValues enum. Release_ItemReference adds
 * accessor objects for four attributes and two repeatable child elements. Each accessor holds only
 * its owner wrapper and a MemberInfo, and every read or write goes straight to the owner's Node
 * through XmlTreeOperations. Each constructor calls instantiateMembers, so accessor fields are set
 * before any caller can reach them.
 */
namespace XmlV2Class.Purchase_Invoice_Service_Item {
	using System;
	using System.Xml;
	using System.Xml.Schema;
	using System.Collections;
	using System.Collections.Generic;
	using System.Reflection;
	using Altova.Types;
	using Altova.Xml;
	
	
	/// <summary>
	/// StaticInfo builds a new SimpleType on every access from the binder's Types table, indexed by
	/// this type's constant.
	/// </summary>
	public class ReceptionCondition : Altova.Xml.TypeBase {
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get { return new Altova.Xml.Meta.SimpleType(Purchase_Invoice_Service_Item_TypeInfo.binder.Types[Purchase_Invoice_Service_Item_TypeInfo._altova_ti_altova_ReceptionCondition]); }
		}
	
		/// <summary>
		/// The base constructor keeps the node, then instantiateMembers runs; for a simple type it
		/// sets nothing.
		/// </summary>
		public ReceptionCondition(XmlNode init) : base(init) {
			instantiateMembers();
		}
	
		private void instantiateMembers() {
		}
	
	
		/// <summary>
		/// Implicit numbering gives eGOOD 0 and eBAD 1, while Invalid is pinned to -1; a member
		/// added after Invalid would implicitly get 0 and clash with eGOOD, so new values belong
		/// before it.
		/// </summary>
		public enum EnumValues {
			eGOOD,
			eBAD,
			
			Invalid = -1,
		}
	
	
	}

	public class RelationType : Altova.Xml.TypeBase {
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get { return new Altova.Xml.Meta.SimpleType(Purchase_Invoice_Service_Item_TypeInfo.binder.Types[Purchase_Invoice_Service_Item_TypeInfo._altova_ti_altova_RelationType]); }
		}
	
		public RelationType(XmlNode init) : base(init) {
			instantiateMembers();
		}
	
		private void instantiateMembers() {
		}
	
	
		/// <summary>
		/// eCLIENT is 0 and eSUPPLIER is 1; Invalid stays -1 and so never equals a listed position.
		/// </summary>
		public enum EnumValues {
			eCLIENT,
			eSUPPLIER,
			Invalid = -1,
		}
	
	
	}

	public class ReleaseOrderType : Altova.Xml.TypeBase {
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get { return new Altova.Xml.Meta.SimpleType(Purchase_Invoice_Service_Item_TypeInfo.binder.Types[Purchase_Invoice_Service_Item_TypeInfo._altova_ti_altova_ReleaseOrderType]); }
		}
	
		public ReleaseOrderType(XmlNode init) : base(init) {
			instantiateMembers();
		}
	
		private void instantiateMembers() {
		}
	
	
		/// <summary>
		/// Values count up from 0 in declaration order, so eReshipment_Release is 2; reordering
		/// changes every number after the move.
		/// </summary>
		public enum EnumValues {
			ePurchase_Release,
			eSales_Release,
			eReshipment_Release,
			
			Invalid = -1,
		}
	
	
	}

	/// <summary>
	/// Unlike the simple types above, this complex type carries member accessors, so its fields are
	/// only usable after instantiateMembers has run in the constructor.
	/// </summary>
	public class Release_ItemReference : Altova.Xml.TypeBase {
		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get { return new Altova.Xml.Meta.ComplexType(Purchase_Invoice_Service_Item_TypeInfo.binder.Types[Purchase_Invoice_Service_Item_TypeInfo._altova_ti_altova_Release_ItemReference]); }
		}
	
		public Release_ItemReference(XmlNode init) : base(init) {
			instantiateMembers();
		}
	
		/// <summary>
		/// Each accessor gets this wrapper as owner and its MemberInfo from the binder's Members
		/// table; a wrong index constant here would bind an accessor to another member's name and
		/// type.
		/// </summary>
		private void instantiateMembers() {
			CompanyNumber = new MemberAttribute_CompanyNumber(this, Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_Release_ItemReference_altova_CompanyNumber]);
			OrderNumber = new MemberAttribute_OrderNumber(this, Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_Release_ItemReference_altova_OrderNumber]);
			Item = new MemberAttribute_Item(this, Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_Release_ItemReference_altova_Item]);
			ReleaseNumber = new MemberAttribute_ReleaseNumber(this, Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_Release_ItemReference_altova_ReleaseNumber]);
			Release_Item2 = new MemberElement_Release_Item2(this, Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_Release_ItemReference_altova_Release_Item2]);
			Log2 = new MemberElement_Log2(this, Purchase_Invoice_Service_Item_TypeInfo.binder.Members[Purchase_Invoice_Service_Item_TypeInfo._altova_mi_altova_Release_ItemReference_altova_Log2]);
		}
	
		/// <summary>
		/// Writes an xsi:type attribute in the XML Schema instance namespace, naming
		/// Release_ItemReference with an empty namespace, onto this wrapper's node.
		/// </summary>
		public void SetXsiType() {
			XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("Release_ItemReference", ""));
		}
	
	
		#region Enumerator for Release_ItemReference
		/// <summary>
		/// Current creates a fresh Release_ItemReference around the inner node on each read, so two
		/// reads give different wrapper objects over the same XmlNode.
		/// </summary>
		internal class Enumerator : EnumeratorBase {
			public Enumerator(IEnumerator inner) : base(inner) {}
			public override object Current { get {
				return new Release_ItemReference((XmlNode) InnerCurrent);
			}}
		}
		#endregion
	
		public MemberAttribute_CompanyNumber CompanyNumber;
	
		/// <summary>
		/// Caches no value: the getter finds the attribute on owner.Node each time and converts it
		/// with info, and the setter writes through SetValue, so changes made elsewhere to the node
		/// show up at once.
		/// </summary>
		public class MemberAttribute_CompanyNumber {
			private TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
	
			public MemberAttribute_CompanyNumber(TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
	
			public string Value {
				get { return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
				
			/// <summary>
			/// Exists tests only whether the attribute is present on the owner, not whether its
			/// text is non-empty.
			/// </summary>
			public bool Exists() { return owner.GetAttribute(info) != null; }
			public void Remove() { owner.RemoveAttribute(info); }
				
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		
		}
	
	
		public MemberAttribute_OrderNumber OrderNumber;
	
		/// <summary>
		/// Same pattern as CompanyNumber, bound to the OrderNumber member info.
		/// </summary>
		public class MemberAttribute_OrderNumber {
			private TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
	
			public MemberAttribute_OrderNumber(TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
	
			public string Value {
				get { return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
				
			public bool Exists() { return owner.GetAttribute(info) != null; }
			public void Remove() { owner.RemoveAttribute(info); }
				
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		
		}
	
	
		public MemberAttribute_Item Item;
	
		/// <summary>
		/// Same pattern as CompanyNumber, bound to the Item member info; the field name Item is the
		/// attribute accessor, not a child element.
		/// </summary>
		public class MemberAttribute_Item {
			private TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
	
			public MemberAttribute_Item(TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
	
			public string Value {
				get { return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
				
			public bool Exists() { return owner.GetAttribute(info) != null; }
			public void Remove() { owner.RemoveAttribute(info); }
				
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		
		}
	
	
		public MemberAttribute_ReleaseNumber ReleaseNumber;
	
		/// <summary>
		/// Same pattern as CompanyNumber, bound to the ReleaseNumber member info.
		/// </summary>
		public class MemberAttribute_ReleaseNumber {
			private TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
	
			public MemberAttribute_ReleaseNumber(TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
	
			public string Value {
				get { return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
				
			public bool Exists() { return owner.GetAttribute(info) != null; }
			public void Remove() { owner.RemoveAttribute(info); }
				
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		
		}
	
	
		public MemberElement_Release_Item2 Release_Item2;
		public MemberElement_Log2 Log2;
	
		/// <summary>
		/// Collection view over the owner's child elements matching info; it keeps no list, so
		/// Count and the indexed getters query the tree on each call and return a new Release_Item
		/// wrapper around the node found.
		/// </summary>
		public class MemberElement_Release_Item2 : IEnumerable {
			private TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
	
			public MemberElement_Release_Item2(TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
				
			/// <summary>
			/// Delegates to At, so both forms behave the same on a bad index.
			/// </summary>
			public Release_Item this[int i] { get { return At(i); } }
			public Release_Item At(int index) { return new Release_Item(owner.GetElementAt(info, index)); }
			public Release_Item First { get { return new Release_Item(owner.GetElementFirst(info)); } }
			public Release_Item Last { get { return new Release_Item(owner.GetElementLast(info)); } }
			/// <summary>
			/// Creates a new child element through the owner and returns it already wrapped, ready
			/// for its members to be set.
			/// </summary>
			public Release_Item Append() { return new Release_Item(owner.CreateElement(info)); }
			/// <summary>
			/// True when Count is greater than 0, for example false right after Remove.
			/// </summary>
			public bool Exists { get { return Count > 0; } }
			public int Count { get { return owner.CountElement(info); } }
				
			/// <summary>
			/// Remove goes through owner.RemoveElement with this member's info, while RemoveAt
			/// drops only the element at the given position.
			/// </summary>
			public void Remove() { owner.RemoveElement(info); }
			public void RemoveAt(int index) { owner.RemoveElementAt(info, index); }
				
			/// <summary>
			/// Gets the matching child nodes from XmlTreeOperations.GetElements and lets
			/// Release_Item.Enumerator wrap each one as it is reached.
			/// </summary>
			public IEnumerator GetEnumerator() { return new Release_Item.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator()); }
			public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element(info); } }
		}
	
		/// <summary>
		/// Same shape as MemberElement_Release_Item2, but it wraps the matching child nodes as Log
		/// objects.
		/// </summary>
		public class MemberElement_Log2 : IEnumerable {
			private TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
	
			public MemberElement_Log2(TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
				
			public Log this[int i] { get { return At(i); } }
			public Log At(int index) { return new Log(owner.GetElementAt(info, index)); }
			public Log First { get { return new Log(owner.GetElementFirst(info)); } }
			public Log Last { get { return new Log(owner.GetElementLast(info)); } }
			public Log Append() { return new Log(owner.CreateElement(info)); }
			public bool Exists { get { return Count > 0; } }
			public int Count { get { return owner.CountElement(info); } }
				
			public void Remove() { owner.RemoveElement(info); }
			public void RemoveAt(int index) { owner.RemoveElementAt(info, index); }
				
			public IEnumerator GetEnumerator() { return new Log.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator()); }
			public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element(info); } }
		}
	
	}

	/// <summary>
	/// Route type as a simple type: only metadata and an enum, no accessors.
	/// </summary>
	public class RouteType : Altova.Xml.TypeBase {
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get { return new Altova.Xml.Meta.SimpleType(Purchase_Invoice_Service_Item_TypeInfo.binder.Types[Purchase_Invoice_Service_Item_TypeInfo._altova_ti_altova_RouteType]); }
		}
	
		public RouteType(XmlNode init) : base(init) {
			instantiateMembers();
		}
	
		private void instantiateMembers() {
		}
	
	
		/// <summary>
		/// Six values numbered 0 to 5 in order, from eDOOR_TO_DOOR at 0 to ePORT__D__TO_DOOR at 5,
		/// with Invalid at -1.
		/// </summary>
		public enum EnumValues {
			eDOOR_TO_DOOR,
			eDOOR_TO_PORT__O_,
			eDOOR_TO_PORT__D_,
			ePORT_TO_PORT,
			ePORT__O__TO_DOOR,
			ePORT__D__TO_DOOR,
			
			Invalid = -1,
		}
	
	
	}
}
