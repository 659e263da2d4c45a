/*
 * Wraps XML nodes of the sales invoice material item schema in typed classes: a set of enumeration
 * wrappers and one complex type, Release_ItemReference. Each class passes its node to TypeBase and
 * gets its schema metadata from Sales_Invoice_Material_Item_TypeInfo.binder through a fixed index
 * constant. The Release_ItemReference constructor builds one accessor object for each attribute
 * and child element. Each accessor stores only the owner and its MemberInfo, so every read or
 * write goes to the owner's current node. Child element accessors return fresh Release_Item or Log
 * wrappers around the nodes they find.
 */
namespace XmlV2Class.Sales_Invoice_Material_Item {
	using System; 
	using Altova.Xml; 

	/// <summary>
	/// Class representing enum ReceptionCondition
	/// </summary> 
	public class ReceptionCondition : Altova.Xml.TypeBase {
		/// <summary>
		/// eGOOD and eBAD get 0 and 1 from C# default numbering. Invalid is pinned to -1 so it
		/// cannot clash with any listed value.
		/// </summary>
		public enum EnumValues {
			eGOOD, 
			eBAD, 
			Invalid = -1
		}
		/// <summary>
		/// Builds a new SimpleType on every get from the binder's Types table at this type's index,
		/// so callers receive distinct metadata objects each time.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Sales_Invoice_Material_Item_TypeInfo.binder.Types[Sales_Invoice_Material_Item_TypeInfo._altova_ti_altova_ReceptionCondition]);
			}
		}
		/// <summary>
		/// The node goes to TypeBase first. instantiateMembers then runs, but it is empty here
		/// because an enumeration wrapper has no attribute or element accessors.
		/// </summary>
		public ReceptionCondition(System.Xml.XmlNode init) : base(init) {
			instantiateMembers(); } 
		private void instantiateMembers() {}
	}
}

namespace XmlV2Class.Sales_Invoice_Material_Item {
	using System; 
	using Altova.Xml; 

	/// <summary>
	/// Class representing enum RegimenType
	/// </summary> 
	public class RegimenType : Altova.Xml.TypeBase {
		/// <summary>
		/// These values take 0 through 9 in declared order. Inserting or reordering entries changes
		/// the numbers of every value after that point.
		/// </summary>
		public enum EnumValues {
			eIMD, 
			eEXD, 
			eITR, 
			eITE, 
			eETR, 
			eETE, 
			eDFI, 
			eRFE, 
			eTRA, 
			eRFS, 
			Invalid = -1
		}
		/// <summary>
		/// Works the same way as ReceptionCondition.StaticInfo, but reads the RegimenType index.
		/// </summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Sales_Invoice_Material_Item_TypeInfo.binder.Types[Sales_Invoice_Material_Item_TypeInfo._altova_ti_altova_RegimenType]);
			}
		}
		public RegimenType(System.Xml.XmlNode init) : base(init) {
			instantiateMembers(); } 
		private void instantiateMembers() {}
	}
}

namespace XmlV2Class.Sales_Invoice_Material_Item {
	using System; 
	using Altova.Xml; 

	/// <summary>
	/// Class representing enum RelationType
	/// </summary> 
	public class RelationType : Altova.Xml.TypeBase {
		/// <summary>
		/// eCLIENT is 0 and eSUPPLIER is 1. Invalid stays at -1 as in the other enumerations.
		/// </summary>
		public enum EnumValues {
			eCLIENT, 
			eSUPPLIER, 
			Invalid = -1
		}
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Sales_Invoice_Material_Item_TypeInfo.binder.Types[Sales_Invoice_Material_Item_TypeInfo._altova_ti_altova_RelationType]);
			}
		}
		public RelationType(System.Xml.XmlNode init) : base(init) {
			instantiateMembers(); } 
		private void instantiateMembers() {}
	}
}

namespace XmlV2Class.Sales_Invoice_Material_Item {
	using System; 
	using Altova.Xml; 

	/// <summary>
	/// Class representing enum ReleaseOrderType
	/// </summary> 
	public class ReleaseOrderType : Altova.Xml.TypeBase {
		/// <summary>
		/// ePURCHASE, eSALES and eRESHIPMENT take 0, 1 and 2.
		/// </summary>
		public enum EnumValues {
			ePURCHASE, 
			eSALES, 
			eRESHIPMENT, 
			Invalid = -1
		}
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Sales_Invoice_Material_Item_TypeInfo.binder.Types[Sales_Invoice_Material_Item_TypeInfo._altova_ti_altova_ReleaseOrderType]);
			}
		}
		public ReleaseOrderType(System.Xml.XmlNode init) : base(init) {
			instantiateMembers(); } 
		private void instantiateMembers() {}
	}
}

namespace XmlV2Class.Sales_Invoice_Material_Item {
	using System; 
	using Altova.Xml; 

	/// <summary>
	/// Class representing complexType Release_ItemReference
	/// </summary> 
	public class Release_ItemReference : Altova.Xml.TypeBase {
		/// <summary>
		/// Returns a ComplexType rather than a SimpleType because this type carries attributes and
		/// child elements. It is rebuilt on each get from the binder entry at this type's index.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(Sales_Invoice_Material_Item_TypeInfo.binder.Types[Sales_Invoice_Material_Item_TypeInfo._altova_ti_altova_Release_ItemReference]);
			}
		} 
		/// <summary>
		/// Adapts a raw node enumerator so that Current yields Release_ItemReference wrappers. Each
		/// read of Current creates a new wrapper over the same node. An inner item that is not an
		/// XmlNode makes the cast throw InvalidCastException.
		/// </summary>
		internal class Enumerator : EnumeratorBase { 
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {} 
			
			public override object Current {
				get {
					return new Release_ItemReference((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
		public Release_ItemReference(System.Xml.XmlNode init) : base(init) {
			instantiateMembers(); } 
		/// <summary>
		/// Runs in the constructor, so every public accessor field is set before the object is
		/// returned. Each accessor receives this object and the MemberInfo found at its own index
		/// in binder.Members. A missing assignment would leave that field null.
		/// </summary>
		private void instantiateMembers() {
			CompanyNumber = new MemberAttribute_CompanyNumber(this, Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_Release_ItemReference_altova_CompanyNumber]);
			OrderNumber = new MemberAttribute_OrderNumber(this, Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_Release_ItemReference_altova_OrderNumber]);
			Item = new MemberAttribute_Item(this, Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_Release_ItemReference_altova_Item]);
			ReleaseNumber = new MemberAttribute_ReleaseNumber(this, Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_Release_ItemReference_altova_ReleaseNumber]);
			Release_Item2 = new MemberElement_Release_Item2(this, Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_Release_ItemReference_altova_Release_Item2]);
			Log2 = new MemberElement_Log2(this, Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_Release_ItemReference_altova_Log2]);
		}
		
		public MemberAttribute_CompanyNumber CompanyNumber;
		public class MemberAttribute_CompanyNumber {
			public string Value {
				get {
					// Looks up the attribute that info describes on the owner's current node, then
					// converts it to a string using the same info.
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					// Writes the string back through SetValue on the owner's node, keyed by the
					// same MemberInfo that the getter reads.
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			
			public bool Exists() {
				{
					// Only checks whether the owner reports an attribute for info. The value is
					// not read or converted.
					return !(owner.GetAttribute(info) == null);
				}
			}
			
			public void Remove() {
				{
					owner.RemoveAttribute(info);
				}
			}
			
			/// <summary>
			/// Wraps the stored MemberInfo in a new Meta.Attribute on each call, for callers that
			/// need schema details of this attribute.
			/// </summary>
			public Altova.Xml.Meta.Attribute Info {
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
			
			public MemberAttribute_CompanyNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			} 
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
		}
		/// <summary>
		/// Same shape as MemberAttribute_CompanyNumber. Only the MemberInfo passed in differs, so
		/// it reads and writes a different attribute.
		/// </summary>
		public MemberAttribute_OrderNumber OrderNumber;
		public class MemberAttribute_OrderNumber {
			public string Value {
				get {
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			
			public bool Exists() {
				{
					return !(owner.GetAttribute(info) == null);
				}
			}
			
			public void Remove() {
				{
					owner.RemoveAttribute(info);
				}
			}
			
			public Altova.Xml.Meta.Attribute Info {
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
			
			public MemberAttribute_OrderNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			} 
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
		}
		/// <summary>
		/// Same pattern again. Item names an attribute accessor here, not a child element.
		/// </summary>
		public MemberAttribute_Item Item;
		public class MemberAttribute_Item {
			public string Value {
				get {
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			
			public bool Exists() {
				{
					return !(owner.GetAttribute(info) == null);
				}
			}
			
			public void Remove() {
				{
					owner.RemoveAttribute(info);
				}
			}
			
			public Altova.Xml.Meta.Attribute Info {
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
			
			public MemberAttribute_Item(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			} 
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
		}
		/// <summary>
		/// Same pattern as the other attribute accessors, bound to the ReleaseNumber member info.
		/// </summary>
		public MemberAttribute_ReleaseNumber ReleaseNumber;
		public class MemberAttribute_ReleaseNumber {
			public string Value {
				get {
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			
			public bool Exists() {
				{
					return !(owner.GetAttribute(info) == null);
				}
			}
			
			public void Remove() {
				{
					owner.RemoveAttribute(info);
				}
			}
			
			public Altova.Xml.Meta.Attribute Info {
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
			
			public MemberAttribute_ReleaseNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			} 
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
		}
		public MemberElement_Release_Item2 Release_Item2;
		/// <summary>
		/// A live collection view over the Release_Item2 child elements of the owner. Count,
		/// indexing and enumeration all query the owner's node on each call, so the view reflects
		/// later appends and removals.
		/// </summary>
		public class MemberElement_Release_Item2 : System.Collections.IEnumerable {
			public Release_Item this[int i] {
				get {
					return At(i);
				}
			}
			
			public Release_Item At(int index) {
				// The owner resolves the index against the child elements described by info, and
				// the node it returns is wrapped in a new Release_Item.
				return new Release_Item(owner.GetElementAt(info, index));
			}
			
			public Release_Item First {
				get { 
					return new Release_Item(owner.GetElementFirst(info));
				}
			}
			
			public Release_Item Last {
				get { 
					return new Release_Item(owner.GetElementLast(info));
				}
			}
			
			/// <summary>
			/// The owner creates a new child element for info, and a Release_Item wrapper around it
			/// is returned so the caller can fill it in.
			/// </summary>
			public Release_Item Append() {
				return new Release_Item(owner.CreateElement(info));
			}
			
			/// <summary>
			/// Derived from Count, so checking it counts the matching children each time.
			/// </summary>
			public bool Exists {
				get {
					return Count > 0;
				}
			}
			
			public int Count {
				get {
					return owner.CountElement(info);
				}
			}
			
			/// <summary>
			/// Remove takes no index and hands the whole removal to the owner, while RemoveAt
			/// removes the child at the given index.
			/// </summary>
			public void Remove() {
				owner.RemoveElement(info);
			}
			
			public void RemoveAt(int index) {
		        owner.RemoveElementAt(info, index);
			}
			
			/// <summary>
			/// Uses Release_Item.Enumerator, so foreach yields Release_Item wrappers rather than
			/// raw nodes. The wrappers come from the element list that GetElements returns for the
			/// owner's node.
			/// </summary>
			public System.Collections.IEnumerator GetEnumerator() {
				return new Release_Item.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			
			public Altova.Xml.Meta.Element Info {
				get {
					return new Altova.Xml.Meta.Element(info);
				}
			}
			
			public MemberElement_Release_Item2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			} 
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
		}
		public MemberElement_Log2 Log2;
		/// <summary>
		/// Same collection pattern as MemberElement_Release_Item2, but it wraps the Log2 child
		/// elements in Log objects.
		/// </summary>
		public class MemberElement_Log2 : System.Collections.IEnumerable {
			public Log this[int i] {
				get {
					return At(i);
				}
			}
			
			public Log At(int index) {
				return new Log(owner.GetElementAt(info, index));
			}
			
			public Log First {
				get { 
					return new Log(owner.GetElementFirst(info));
				}
			}
			
			public Log Last {
				get { 
					return new Log(owner.GetElementLast(info));
				}
			}
			
			public Log Append() {
				return new Log(owner.CreateElement(info));
			}
			
			public bool Exists {
				get {
					return Count > 0;
				}
			}
			
			public int Count {
				get {
					return owner.CountElement(info);
				}
			}
			
			public void Remove() {
				owner.RemoveElement(info);
			}
			
			public void RemoveAt(int index) {
		        owner.RemoveElementAt(info, index);
			}
			
			public System.Collections.IEnumerator GetEnumerator() {
				// Log.Enumerator converts each node from GetElements into a Log wrapper as the
				// enumeration moves forward.
				return new Log.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			
			public Altova.Xml.Meta.Element Info {
				get {
					return new Altova.Xml.Meta.Element(info);
				}
			}
			
			public MemberElement_Log2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			} 
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
		}
		
		public void SetXsiType() {
			// Writes an xsi:type attribute in the XML Schema instance namespace. Its qualified
			// name is Release_ItemReference with an empty namespace, which marks the node's type
			// explicitly in the instance document.
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("Release_ItemReference", ""));
		} 
	}
}

namespace XmlV2Class.Sales_Invoice_Material_Item {
	using System; 
	using Altova.Xml; 

	/// <summary>
	/// Class representing enum RouteType
	/// </summary> 
	public class RouteType : Altova.Xml.TypeBase {
		/// <summary>
		/// The six route values take 0 through 5 in declared order, and Invalid is -1.
		/// </summary>
		public enum EnumValues {
			eDTD, 
			eDTPO, 
			eDTPD, 
			ePTP, 
			ePOTD, 
			ePDTD, 
			Invalid = -1
		}
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Sales_Invoice_Material_Item_TypeInfo.binder.Types[Sales_Invoice_Material_Item_TypeInfo._altova_ti_altova_RouteType]);
			}
		}
		/// <summary>
		/// Same construction as the other enumeration wrappers: the node goes to TypeBase and
		/// instantiateMembers has nothing to set up.
		/// </summary>
		public RouteType(System.Xml.XmlNode init) : base(init) {
			instantiateMembers(); } 
		private void instantiateMembers() {}
	}
}
