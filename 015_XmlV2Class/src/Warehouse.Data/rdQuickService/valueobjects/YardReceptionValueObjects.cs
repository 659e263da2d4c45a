/*
 * Binds schema types for yard reception XML onto a System.Xml node tree. Four simple types each
 * pair a node wrapper with a nested EnumValues list of their permitted strings.
 * Release_ItemReference exposes four string attributes and two repeating child elements through
 * small accessor objects. Every wrapper and accessor finds its metadata by index in the shared
 * Yard_Reception_TypeInfo.binder tables and reads or writes the node on each call, so nothing is
 * cached and edits made through another wrapper on the same node show up at once.
 */
using System;
using System.Collections;
namespace XmlV2Class.Yard_Reception {
	/// <summary>
	/// Wraps a node whose text is one of the EnumValues strings; the enum numbers the allowed
	/// values 0 and 1 in schema order, and Invalid is -1 so it never clashes with a real position.
	/// </summary>
	public class ReceptionCondition : Altova.Xml.TypeBase {
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				// Each read builds a fresh SimpleType around the entry picked from binder.Types by
				// this type's index constant, so callers get equal content but never the same
				// object twice.
				return new Altova.Xml.Meta.SimpleType(Yard_Reception_TypeInfo.binder.Types[Yard_Reception_TypeInfo._altova_ti_altova_ReceptionCondition]);
			}
		}
		/// <summary>
		/// The node goes to the base class untouched; instantiateMembers is empty because this type
		/// declares no attributes or child elements.
		/// </summary>
		public ReceptionCondition(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}
		private void instantiateMembers() {
		}
		/// <summary>
		///Values of simple type ReceptionCondition.
		///</summary>
		public enum EnumValues {
			/// <summary>eGOOD="GOOD"</summary>
			eGOOD = 0, // "GOOD"
			/// <summary>eBAD="BAD"</summary>
			eBAD = 1, // "BAD"
			/// <summary>Invalid value.</summary>
			Invalid = -1,
		}
	}
	/// <summary>
	///Base type for that represents the atrribute RelationType.
	///</summary>
	public class RelationType : Altova.Xml.TypeBase {
		/// <summary>
		/// Same lookup as ReceptionCondition.StaticInfo but for the RelationType entry; its
		/// EnumValues map CLIENT to 0 and SUPPLIER to 1.
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Yard_Reception_TypeInfo.binder.Types[Yard_Reception_TypeInfo._altova_ti_altova_RelationType]);
			}
		}
		public RelationType(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}
		private void instantiateMembers() {
		}
		/// <summary>
		///Values of simple type RelationType.
		///</summary>
		public enum EnumValues {
			/// <summary>eCLIENT="CLIENT"</summary>
			eCLIENT = 0, // "CLIENT"
			/// <summary>eSUPPLIER="SUPPLIER"</summary>
			eSUPPLIER = 1, // "SUPPLIER"
			/// <summary>Invalid value.</summary>
			Invalid = -1,
		}
	}
	/// <summary>
	///Base type for that represents the atrribute ReleaseOrderType.
	///</summary>
	public class ReleaseOrderType : Altova.Xml.TypeBase {
		/// <summary>
		/// The enum member names replace each space of a value with an underscore, so "Sales
		/// Release" becomes eSales_Release with value 1 and "Reshipment Release" becomes
		/// eReshipment_Release with value 2.
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Yard_Reception_TypeInfo.binder.Types[Yard_Reception_TypeInfo._altova_ti_altova_ReleaseOrderType]);
			}
		}
		public ReleaseOrderType(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}
		private void instantiateMembers() {
		}
		/// <summary>
		///Values of simple type ReleaseOrderType.
		///</summary>
		public enum EnumValues {
			/// <summary>ePurchase_Release="Purchase Release"</summary>
			ePurchase_Release = 0, // "Purchase Release"
			/// <summary>eSales_Release="Sales Release"</summary>
			eSales_Release = 1, // "Sales Release"
			/// <summary>eReshipment_Release="Reshipment Release"</summary>
			eReshipment_Release = 2, // "Reshipment Release"
			/// <summary>Invalid value.</summary>
			Invalid = -1,
		}
	}
	/// <summary>
	///Complex type that represents the attribute Release_ItemReference.
	///</summary>
	public class Release_ItemReference : Altova.Xml.TypeBase {
		/// <summary>
		/// Each of the six member fields is assigned once, in instantiateMembers, and holds only a
		/// back reference to this wrapper plus that member's metadata; the four attribute accessors
		/// yield strings, the two element accessors yield collections.
		/// </summary>
		public Release_ItemReference.MemberAttribute_CompanyNumber CompanyNumber;
		public Release_ItemReference.MemberAttribute_OrderNumber OrderNumber;
		public Release_ItemReference.MemberAttribute_Item Item;
		public Release_ItemReference.MemberAttribute_ReleaseNumber ReleaseNumber;
		public Release_ItemReference.MemberElement_Release_Item2 Release_Item2;
		public Release_ItemReference.MemberElement_Log2 Log2;
		public static new Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(Yard_Reception_TypeInfo.binder.Types[Yard_Reception_TypeInfo._altova_ti_altova_Release_ItemReference]);
			}
		}
		/// <summary>
		/// Binds all six accessors before the constructor returns, so the fields are non-null even
		/// when the node lacks those attributes or children.
		/// </summary>
		public Release_ItemReference(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}
		private void instantiateMembers() {
			// Each accessor receives the binder.Members entry chosen by its own index constant;
			// pairing a field with the wrong constant would make it read and write a different
			// member without any error here.
			CompanyNumber = new Release_ItemReference.MemberAttribute_CompanyNumber(this, Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_Release_ItemReference_altova_CompanyNumber]);
			OrderNumber = new Release_ItemReference.MemberAttribute_OrderNumber(this, Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_Release_ItemReference_altova_OrderNumber]);
			Item = new Release_ItemReference.MemberAttribute_Item(this, Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_Release_ItemReference_altova_Item]);
			ReleaseNumber = new Release_ItemReference.MemberAttribute_ReleaseNumber(this, Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_Release_ItemReference_altova_ReleaseNumber]);
			Release_Item2 = new Release_ItemReference.MemberElement_Release_Item2(this, Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_Release_ItemReference_altova_Release_Item2]);
			Log2 = new Release_ItemReference.MemberElement_Log2(this, Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_Release_ItemReference_altova_Log2]);
		}
		/// <summary>
		/// Writes an xsi:type attribute in the XML Schema instance namespace naming
		/// Release_ItemReference with no namespace, so a schema-aware reader can take the element
		/// as this type rather than the one its declaration names.
		/// </summary>
		public void SetXsiType() {
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("Release_ItemReference", ""));
		}
		/// <summary>
		/// Adapts an enumerator over raw node items; Current casts each item to XmlNode and wraps
		/// it in a new Release_ItemReference, so two reads of Current at one position give two
		/// distinct objects over the same node, and a non-XmlNode item throws InvalidCastException.
		/// </summary>
		internal new class Enumerator : EnumeratorBase {
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current {
				get {
					return new Release_ItemReference((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
		/// <summary>
		///Class represents the attribute CompanyNumber
		///</summary>
		public class MemberAttribute_CompanyNumber {
			/// <summary>
			/// owner.Node is read on every call rather than stored in the accessor.
			/// </summary>
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_CompanyNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			/// <summary>
			/// The getter finds the attribute on the owner's node and converts it to a string using
			/// the member metadata; the setter passes the string to SetValue with the same
			/// metadata, so both directions address one attribute.
			/// </summary>
			public string Value {
				get {
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			/// <summary>
			/// Checks through the owner's GetAttribute rather than the FindAttribute used by Value;
			/// true only says a non-null result came back for this member, whatever the attribute's
			/// text.
			/// </summary>
			public bool Exists() {
				return owner.GetAttribute(info) != null;
			}
			public void Remove() {
				owner.RemoveAttribute(info);
			}
			/// <summary>
			/// Returns a new metadata wrapper on each read, as StaticInfo does.
			/// </summary>
			public Altova.Xml.Meta.Attribute Info  {
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}
		/// <summary>
		///Class represents the attribute OrderNumber
		///</summary>
		public class MemberAttribute_OrderNumber {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			/// <summary>
			/// Works like MemberAttribute_CompanyNumber; only the metadata handed in by
			/// instantiateMembers differs, and that alone selects the OrderNumber attribute.
			/// </summary>
			public MemberAttribute_OrderNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			public string Value {
				get {
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			public bool Exists() {
				return owner.GetAttribute(info) != null;
			}
			public void Remove() {
				owner.RemoveAttribute(info);
			}
			public Altova.Xml.Meta.Attribute Info  {
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}
		/// <summary>
		///Class represents the attribute Item
		///</summary>
		public class MemberAttribute_Item {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			/// <summary>
			/// Same pattern again, bound to the Item metadata.
			/// </summary>
			public MemberAttribute_Item(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			public string Value {
				get {
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			public bool Exists() {
				return owner.GetAttribute(info) != null;
			}
			public void Remove() {
				owner.RemoveAttribute(info);
			}
			public Altova.Xml.Meta.Attribute Info  {
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}
		/// <summary>
		///Class represents the attribute ReleaseNumber
		///</summary>
		public class MemberAttribute_ReleaseNumber {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			/// <summary>
			/// Same pattern again, bound to the ReleaseNumber metadata.
			/// </summary>
			public MemberAttribute_ReleaseNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			public string Value {
				get {
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			public bool Exists() {
				return owner.GetAttribute(info) != null;
			}
			public void Remove() {
				owner.RemoveAttribute(info);
			}
			public Altova.Xml.Meta.Attribute Info  {
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}
		/// <summary>
		///Class representing the element Release_Item2 and the sequence Release_Item2_Group1.
		///</summary>
		public class MemberElement_Release_Item2 : IEnumerable {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberElement_Release_Item2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			/// <summary>
			/// The indexer forwards to At, so both behave identically for any index.
			/// </summary>
			public Release_Item this[int i] {
				get {
					return At(i);
				}
			}
			/// <summary>
			/// Asks the owner for the child at the position and wraps it in a new Release_Item on
			/// each call.
			/// </summary>
			public Release_Item At(int index) {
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
			/// Returns the wrapper of the element CreateElement produced, so its fields can be
			/// filled straight away.
			/// </summary>
			public Release_Item Append() {
				return new Release_Item(owner.CreateElement(info));
			}
			/// <summary>
			/// Derived from Count, so each read counts the matching children again; one child gives
			/// Count 1 and Exists true, none gives 0 and false.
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
			/// Passes only the metadata, unlike RemoveAt, which also passes a position; which
			/// children go is decided by the owner's RemoveElement.
			/// </summary>
			public void Remove() {
				owner.RemoveElement(info);
			}
			public void RemoveAt(int index) {
				owner.RemoveElementAt(info, index);
			}
			/// <summary>
			/// Lists the matching children straight from the node and lets Release_Item.Enumerator
			/// wrap each one as it is reached.
			/// </summary>
			public IEnumerator GetEnumerator() {
				return (new Release_Item.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator()));
			}
			public Altova.Xml.Meta.Element Info {
				get {
					return new Altova.Xml.Meta.Element(info);
				}
			}
		}
		/// <summary>
		///Class representing the element Log2 and the sequence Log2_Group.
		///</summary>
		public class MemberElement_Log2 : IEnumerable {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			/// <summary>
			/// Mirrors MemberElement_Release_Item2 step for step, but every child it returns is
			/// wrapped in Log.
			/// </summary>
			public MemberElement_Log2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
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
			public IEnumerator GetEnumerator() {
				return (new Log.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator()));
			}
			public Altova.Xml.Meta.Element Info {
				get {
					return new Altova.Xml.Meta.Element(info);
				}
			}
		}
	}
	/// <summary>
	///Base type for that represents the atrribute RouteType.
	///</summary>
	public class RouteType : Altova.Xml.TypeBase {
		/// <summary>
		/// Besides spaces, each parenthesis also becomes an underscore in the enum names, so "DOOR
		/// TO PORT (O)" turns into eDOOR_TO_PORT__O_ with value 1 and "PORT (D) TO DOOR" into
		/// ePORT__D__TO_DOOR with value 5; the six routes run 0 to 5 and Invalid stays at -1.
		/// </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Yard_Reception_TypeInfo.binder.Types[Yard_Reception_TypeInfo._altova_ti_altova_RouteType]);
			}
		}
		public RouteType(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}
		private void instantiateMembers() {
		}
		/// <summary>
		///Values of simple type RouteType.
		///</summary>
		public enum EnumValues {
			/// <summary>eDOOR_TO_DOOR="DOOR TO DOOR"</summary>
			eDOOR_TO_DOOR = 0, // "DOOR TO DOOR"
			/// <summary>eDOOR_TO_PORT__O_="DOOR TO PORT (O)"</summary>
			eDOOR_TO_PORT__O_ = 1, // "DOOR TO PORT (O)"
			/// <summary>eDOOR_TO_PORT__D_="DOOR TO PORT (D)"</summary>
			eDOOR_TO_PORT__D_ = 2, // "DOOR TO PORT (D)"
			/// <summary>ePORT_TO_PORT="PORT TO PORT"</summary>
			ePORT_TO_PORT = 3, // "PORT TO PORT"
			/// <summary>ePORT__O__TO_DOOR="PORT (O) TO DOOR"</summary>
			ePORT__O__TO_DOOR = 4, // "PORT (O) TO DOOR"
			/// <summary>ePORT__D__TO_DOOR="PORT (D) TO DOOR"</summary>
			ePORT__D__TO_DOOR = 5, // "PORT (D) TO DOOR"
			/// <summary>Invalid value.</summary>
			Invalid = -1,
		}
	}
}
