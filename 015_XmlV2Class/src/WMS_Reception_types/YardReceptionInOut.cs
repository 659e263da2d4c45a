/*
 * Wraps an XML element node as a YardReceptionInOut object with five attribute accessors and one
 * repeating Equipment child list. The constructor hands the node to TypeBase and then builds one
 * member wrapper per field. Each wrapper holds this owner and a MemberInfo looked up in the shared
 * WMS_Reception_TypeInfo.binder table. Every read, write, count or removal goes straight to
 * owner.Node through TypeBase or XmlTreeOperations, so nothing is cached and edits to the
 * underlying XML show up at once. Equipment children come back as ContainerType wrappers, built
 * fresh on each access.
 */
namespace XmlV2Class.WMS_Reception
{
	using System;
	using System.Xml;
	using System.Collections;
	using Altova.Xml;
	using Altova.Types;
	using Altova.TypeInfo;

	public class YardReceptionInOut : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Hides the inherited Enumerator with one that turns each raw XmlNode from the inner
		/// enumerator into a YardReceptionInOut. A new wrapper is built on every Current read, so
		/// two reads return different objects over the same node.
		/// </summary>
		new internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner) {}
			public override object Current { get { return new YardReceptionInOut((XmlNode) InnerCurrent); } }
		}
		/// <summary>
		/// Each member field stays null until instantiateMembers runs. The optional markers are
		/// notes only: nothing here checks for the attribute or adds it.
		/// </summary>
		public MemberAttribute_Identifier Identifier;// optional
		public MemberAttribute_IsOut IsOut;// optional
		public MemberAttribute_IsLoaded IsLoaded;// optional
		public MemberAttribute_DateOut DateOut;// optional
		public MemberAttribute_DateIn DateIn;// optional
		public MemberElement_Equipment Equipment;// 0 or more elements
		public YardReceptionInOut(XmlNode init) : base(init)
		{
			// Runs after the base constructor has stored the node. Skipping it would leave every
			// member field null, and the first access would throw NullReferenceException.
			instantiateMembers();
		}

		private void instantiateMembers()
		{
			// Each index constant picks an entry in binder.Members, and the MemberInfo found there
			// decides which attribute or element the accessor reads and writes. A wrong constant
			// would quietly point a field at another member.
			Identifier = new MemberAttribute_Identifier(this, WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_YardReceptionInOut_altova_Identifier]);
			IsOut = new MemberAttribute_IsOut(this, WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_YardReceptionInOut_altova_IsOut]);
			IsLoaded = new MemberAttribute_IsLoaded(this, WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_YardReceptionInOut_altova_IsLoaded]);
			DateOut = new MemberAttribute_DateOut(this, WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_YardReceptionInOut_altova_DateOut]);
			DateIn = new MemberAttribute_DateIn(this, WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_YardReceptionInOut_altova_DateIn]);
			Equipment = new MemberElement_Equipment(this, WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_YardReceptionInOut_altova_Equipment]);

		}

		/// <summary>
		/// Returns a new ComplexType on every call, built from this class's entry in the binder's
		/// type table.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(XmlV2Class.WMS_Reception.WMS_Reception_TypeInfo.binder.Types[WMS_Reception_TypeInfo._altova_ti_altova_YardReceptionInOut]);
			}
		}
		/// <summary>
		/// Writes xsi:type in the XMLSchema-instance namespace with the unprefixed name
		/// YardReceptionInOut, so a schema-aware reader treats the element as this type even where
		/// a base type is declared.
		/// </summary>
		public void SetXsiType()
		{
			Altova.Xml.XmlTreeOperations.SetAttribute(this.Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName( "YardReceptionInOut", ""));
		}

		public class MemberAttribute_Identifier
		{
			private Altova.Xml.TypeBase owner;
			private MemberInfo info;
			public MemberAttribute_Identifier(Altova.Xml.TypeBase owner, MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			/// <summary>
			/// The getter looks the attribute up afresh on each call and casts it using this
			/// member's info; the setter writes through SetValue on the owner's node.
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
			/// Uses owner.GetAttribute rather than the FindAttribute call in Value, and only tests
			/// the result for null.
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
		}// Identifier

		public class MemberAttribute_IsOut
		{
			private Altova.Xml.TypeBase owner;
			private MemberInfo info;
			public MemberAttribute_IsOut(Altova.Xml.TypeBase owner, MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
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
		}// IsOut

		public class MemberAttribute_IsLoaded
		{
			private Altova.Xml.TypeBase owner;
			private MemberInfo info;
			public MemberAttribute_IsLoaded(Altova.Xml.TypeBase owner, MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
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
		}// IsLoaded

		public class MemberAttribute_DateOut
		{
			private Altova.Xml.TypeBase owner;
			private MemberInfo info;
			public MemberAttribute_DateOut(Altova.Xml.TypeBase owner, MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			/// <summary>
			/// Written as Altova.Types.DateTime in full because both System and Altova.Types are
			/// imported, which makes a bare DateTime ambiguous.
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
		}// DateOut

		public class MemberAttribute_DateIn
		{
			private Altova.Xml.TypeBase owner;
			private MemberInfo info;
			public MemberAttribute_DateIn(Altova.Xml.TypeBase owner, MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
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
		}// DateIn

		/// <summary>
		/// Implements only the non-generic IEnumerable, so foreach yields object, and a typed loop
		/// variable casts each item to ContainerType.
		/// </summary>
		public class MemberElement_Equipment : IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private MemberInfo info;
			public MemberElement_Equipment(Altova.Xml.TypeBase owner, MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			public ContainerType this[int i]
			{
				get
				{
					return this.At(i);
				}
			}

			/// <summary>
			/// Each call wraps the node found at that index in a new ContainerType. There is no
			/// bounds check here, so an index past Count is handled by GetElementAt.
			/// </summary>
			public ContainerType At(int index)
			{
				return new ContainerType(this.owner.GetElementAt(info, index));
			}

			public ContainerType First
			{
				get
				{
					return new ContainerType(this.owner.GetElementFirst(info));
				}
			}

			public ContainerType Last
			{
				get
				{
					return new ContainerType(this.owner.GetElementLast(info));
				}
			}

			/// <summary>
			/// Creates a new Equipment child under the owner node and returns it wrapped, so its
			/// own members can be filled in.
			/// </summary>
			public ContainerType Append()
			{
				return new ContainerType(this.owner.CreateElement(info));
			}

			public bool Exists
			{
				// Derived from Count, so each check counts the child elements again.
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
			/// Indices shift after a removal: removing index 0 of three elements moves the former
			/// index 1 to 0. A loop that removes entries should therefore run from the last index
			/// down.
			/// </summary>
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}
			public IEnumerator GetEnumerator()
			{
				// Takes the matching child nodes from XmlTreeOperations.GetElements and lets
				// ContainerType's Enumerator wrap each one as the loop advances.
				return new ContainerType.Enumerator(XmlTreeOperations.GetElements(this.owner.Node, info).GetEnumerator());
			}
			public Altova.Xml.Meta.Element Info
			{
				get
				{
					return new Altova.Xml.Meta.Element(info);
				}
			}
		}// Equipment

	} // YardReceptionInOut
}
