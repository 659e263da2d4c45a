/*
 * Wraps an XML element node as a YardReceptionItem with four attribute accessors and three
 * repeating child lists: PackingList, YardLocation2 and ReceivedBy. Construction passes the node
 * to TypeBase and then binds each member wrapper to this owner and to a MemberInfo taken from
 * WMS_Reception_TypeInfo.binder by a fixed index constant. Attribute accessors read and write the
 * owner's node directly on every call. Each list wrapper counts, indexes, appends and removes
 * child elements through TypeBase, returning fresh TransportDocumentContainerReference,
 * YardLocation or User wrappers. Enumerating a list builds one wrapper per child node as the loop
 * advances.
 */
namespace XmlV2Class.WMS_Reception
{
	using System;
	using System.Xml;
	using System.Collections;
	using Altova.Xml;
	using Altova.Types;
	using Altova.TypeInfo;

	public class YardReceptionItem : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Hides the base Enumerator so that iterating over YardReceptionItem nodes yields
		/// YardReceptionItem wrappers; each Current read allocates a new one.
		/// </summary>
		new internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner) {}
			public override object Current { get { return new YardReceptionItem((XmlNode) InnerCurrent); } }
		}
		/// <summary>
		/// SerialNumber, Date and IsEmpty carry no optional marker, yet this class neither adds
		/// them at construction nor checks for them, so Exists can report false for them as well.
		/// </summary>
		public MemberAttribute_SerialNumber SerialNumber;
		public MemberAttribute_Brand Brand;// optional
		public MemberAttribute_Date Date;
		public MemberAttribute_IsEmpty IsEmpty;
		public MemberElement_PackingList PackingList;// 0 or more elements
		/// <summary>
		/// The field is named YardLocation2 while its items are YardLocation wrappers; the element
		/// it maps to comes from its binder entry, not from the field name.
		/// </summary>
		public MemberElement_YardLocation2 YardLocation2;// 0 or more elements
		public MemberElement_ReceivedBy ReceivedBy;// 0 or more elements
		public YardReceptionItem(XmlNode init) : base(init)
		{
			// Must run after the base constructor; without it all seven member fields stay null.
			instantiateMembers();
		}

		private void instantiateMembers()
		{
			// Each of the seven accessors is bound by its own index constant, so adding a member
			// needs both a field here and a matching constant in WMS_Reception_TypeInfo.
			SerialNumber = new MemberAttribute_SerialNumber(this, WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_YardReceptionItem_altova_SerialNumber]);
			Brand = new MemberAttribute_Brand(this, WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_YardReceptionItem_altova_Brand]);
			Date = new MemberAttribute_Date(this, WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_YardReceptionItem_altova_Date]);
			IsEmpty = new MemberAttribute_IsEmpty(this, WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_YardReceptionItem_altova_IsEmpty]);
			PackingList = new MemberElement_PackingList(this, WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_YardReceptionItem_altova_PackingList]);
			YardLocation2 = new MemberElement_YardLocation2(this, WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_YardReceptionItem_altova_YardLocation2]);
			ReceivedBy = new MemberElement_ReceivedBy(this, WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_YardReceptionItem_altova_ReceivedBy]);

		}

		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo.binder.Types[WMS_Reception_TypeInfo._altova_ti_altova_YardReceptionItem]);
			}
		}
		/// <summary>
		/// Marks the node with xsi:type YardReceptionItem in the XMLSchema-instance namespace, with
		/// an empty namespace on the type name, so a reader that expects a base type can recognise
		/// this one.
		/// </summary>
		public void SetXsiType()
		{
			Altova.Xml.XmlTreeOperations.SetAttribute(this.Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName( "YardReceptionItem", ""));
		}

		public class MemberAttribute_SerialNumber
		{
			private Altova.Xml.TypeBase owner;
			private MemberInfo info;
			public MemberAttribute_SerialNumber(Altova.Xml.TypeBase owner, MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			/// <summary>
			/// Read and written as plain text: the getter casts the attribute found on each call to
			/// string, and the setter hands the string to SetValue.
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
			/// Checks presence with GetAttribute and a null test, independently of the lookup that
			/// Value performs.
			/// </summary>
			public bool Exists() {
				return !(owner.GetAttribute(info) == null);
			}
			public void Remove() {
				owner.RemoveAttribute(info);
			}
			public Altova.Xml.Meta.Attribute Info {
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}// SerialNumber

		public class MemberAttribute_Brand
		{
			private Altova.Xml.TypeBase owner;
			private MemberInfo info;
			public MemberAttribute_Brand(Altova.Xml.TypeBase owner, MemberInfo info) {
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
				return !(owner.GetAttribute(info) == null);
			}
			public void Remove() {
				owner.RemoveAttribute(info);
			}
			public Altova.Xml.Meta.Attribute Info {
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}// Brand

		public class MemberAttribute_Date
		{
			private Altova.Xml.TypeBase owner;
			private MemberInfo info;
			public MemberAttribute_Date(Altova.Xml.TypeBase owner, MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			/// <summary>
			/// Fully qualified because the imported System and Altova.Types namespaces both define
			/// DateTime.
			/// </summary>
			public Altova.Types.DateTime Value {
				get {
					return Altova.Xml.XmlTreeOperations.CastToDateTime(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			public bool Exists() {
				return !(owner.GetAttribute(info) == null);
			}
			public void Remove() {
				owner.RemoveAttribute(info);
			}
			public Altova.Xml.Meta.Attribute Info {
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}// Date

		public class MemberAttribute_IsEmpty
		{
			private Altova.Xml.TypeBase owner;
			private MemberInfo info;
			public MemberAttribute_IsEmpty(Altova.Xml.TypeBase owner, MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			/// <summary>
			/// Each read parses the attribute through CastToBool. The setter passes a bool to
			/// SetValue, which produces the stored attribute text.
			/// </summary>
			public bool Value {
				get {
					return Altova.Xml.XmlTreeOperations.CastToBool(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			public bool Exists() {
				return !(owner.GetAttribute(info) == null);
			}
			public void Remove() {
				owner.RemoveAttribute(info);
			}
			public Altova.Xml.Meta.Attribute Info {
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}// IsEmpty

		public class MemberElement_PackingList : IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private MemberInfo info;
			public MemberElement_PackingList(Altova.Xml.TypeBase owner, MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			/// <summary>
			/// Only forwards to At, so list[2] and At(2) give equal but separate wrappers over the
			/// same node.
			/// </summary>
			public TransportDocumentContainerReference this[int i]
			{
				get
				{
					return this.At(i);
				}
			}

			public TransportDocumentContainerReference At(int index)
			{
				return new TransportDocumentContainerReference(this.owner.GetElementAt(info, index));
			}

			public TransportDocumentContainerReference First
			{
				get
				{
					return new TransportDocumentContainerReference(this.owner.GetElementFirst(info));
				}
			}

			public TransportDocumentContainerReference Last
			{
				get
				{
					return new TransportDocumentContainerReference(this.owner.GetElementLast(info));
				}
			}

			/// <summary>
			/// Adds a new PackingList child element under the owner and returns it as a
			/// TransportDocumentContainerReference, ready to be filled in.
			/// </summary>
			public TransportDocumentContainerReference Append()
			{
				return new TransportDocumentContainerReference(this.owner.CreateElement(info));
			}

			public bool Exists
			{
				// True when Count is above zero; each call counts the children again.
				get {return Count > 0;}
			}

			public int Count
			{
				get
				{
					return this.owner.CountElement(info);
				}
			}
			/// <summary>
			/// Passes only the member info to RemoveElement, with no index; to remove a single
			/// entry, use RemoveAt instead.
			/// </summary>
			public void Remove()
			{
				owner.RemoveElement(info);
			}

			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}
			public IEnumerator GetEnumerator()
			{
				// Wraps each child node from GetElements in a TransportDocumentContainerReference
				// as the enumeration reaches it; items arrive typed as object.
				return new TransportDocumentContainerReference.Enumerator(XmlTreeOperations.GetElements(this.owner.Node, info).GetEnumerator());
			}
			public Altova.Xml.Meta.Element Info
			{
				get
				{
					return new Altova.Xml.Meta.Element(info);
				}
			}
		}// PackingList

		public class MemberElement_YardLocation2 : IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private MemberInfo info;
			public MemberElement_YardLocation2(Altova.Xml.TypeBase owner, MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			public YardLocation this[int i]
			{
				get
				{
					return this.At(i);
				}
			}

			/// <summary>
			/// Builds a new YardLocation wrapper over the node at this index, without checking the
			/// index against Count.
			/// </summary>
			public YardLocation At(int index)
			{
				return new YardLocation(this.owner.GetElementAt(info, index));
			}

			public YardLocation First
			{
				get
				{
					return new YardLocation(this.owner.GetElementFirst(info));
				}
			}

			public YardLocation Last
			{
				get
				{
					return new YardLocation(this.owner.GetElementLast(info));
				}
			}

			public YardLocation Append()
			{
				return new YardLocation(this.owner.CreateElement(info));
			}

			public bool Exists
			{
				get {return Count > 0;}
			}

			public int Count
			{
				get
				{
					return this.owner.CountElement(info);
				}
			}
			public void Remove()
			{
				owner.RemoveElement(info);
			}

			/// <summary>
			/// After a removal, later entries move down by one: removing index 1 of three leaves
			/// the former index 2 at 1.
			/// </summary>
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}
			public IEnumerator GetEnumerator()
			{
				return new YardLocation.Enumerator(XmlTreeOperations.GetElements(this.owner.Node, info).GetEnumerator());
			}
			public Altova.Xml.Meta.Element Info
			{
				get
				{
					return new Altova.Xml.Meta.Element(info);
				}
			}
		}// YardLocation2

		public class MemberElement_ReceivedBy : IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private MemberInfo info;
			public MemberElement_ReceivedBy(Altova.Xml.TypeBase owner, MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			/// <summary>
			/// Indexer over the ReceivedBy children; it forwards to At and returns User wrappers.
			/// </summary>
			public User this[int i]
			{
				get
				{
					return this.At(i);
				}
			}

			public User At(int index)
			{
				return new User(this.owner.GetElementAt(info, index));
			}

			public User First
			{
				get
				{
					return new User(this.owner.GetElementFirst(info));
				}
			}

			public User Last
			{
				get
				{
					return new User(this.owner.GetElementLast(info));
				}
			}

			/// <summary>
			/// Creates a new ReceivedBy child under the owner and returns it wrapped as a User.
			/// </summary>
			public User Append()
			{
				return new User(this.owner.CreateElement(info));
			}

			public bool Exists
			{
				get {return Count > 0;}
			}

			public int Count
			{
				get
				{
					return this.owner.CountElement(info);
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
			public IEnumerator GetEnumerator()
			{
				// Uses User's own Enumerator, so each item in a foreach is a User created over the
				// current child node.
				return new User.Enumerator(XmlTreeOperations.GetElements(this.owner.Node, info).GetEnumerator());
			}
			public Altova.Xml.Meta.Element Info
			{
				get
				{
					return new Altova.Xml.Meta.Element(info);
				}
			}
		}// ReceivedBy

	} // YardReceptionItem
}
