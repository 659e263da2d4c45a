/*
 * Wraps an XML element node for a port and gives its four attributes accessor objects that read,
 * write, test and remove each attribute directly on that node. The constructor builds one accessor
 * per attribute, pairing this wrapper with that attribute's member metadata from the shared
 * type-info binder. Every access therefore goes to the current node rather than to cached values.
 * An enumerator turns each item of an inner node sequence into a fresh wrapper.
 */
namespace XmlV2Class.Transport_Document_Container
{
	/// <summary>
	/// Details of a Port
	///  
	///  
	///  
	/// Attributes:
	///  LOCODE:
	///    UN/LOCODE Air or Sea Port Code
	///    type="UNLOCODE"
	///  Name:
	///    Name of Port
	///    type="string"
	///  IATACode:
	///    type="string"
	///  ZIPCode:
	///    type="string"
	/// Schema Component Location: elementdecl/altova:LocationPort
	/// </summary>
	public class LocationPort : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Each get builds a new metadata object from the binder's type table at this type's index;
		/// "new" hides the base class member of the same name.
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Transport_Document_Container_TypeInfo.binder.Types[Transport_Document_Container_TypeInfo._altova_ti_altova_LocationPort]); }
		}

		/// <summary>
		/// The accessor fields are assigned only in instantiateMembers, so they are ready once
		/// construction ends. The wrapper works on the node it is given and does not create one.
		/// </summary>
		public LocationPort(System.Xml.XmlNode init) : base(init){ instantiateMembers(); }
		private void instantiateMembers()
		{
			LOCODE = new MemberAttribute_LOCODE(this, Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_LocationPort_altova_LOCODE]);
			Name = new MemberAttribute_Name(this, Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_LocationPort_altova_Name]);
			IATACode = new MemberAttribute_IATACode(this, Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_LocationPort_altova_IATACode]);
			ZIPCode = new MemberAttribute_ZIPCode(this, Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_LocationPort_altova_ZIPCode]);
		}

		public void SetXsiType()
		{
			// Writes xsi:type in the XML Schema instance namespace, naming LocationPort with an
			// empty namespace.
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("LocationPort", ""));
		}

		/// <summary>
		/// Current casts each inner item to XmlNode, so an item of another type throws
		/// InvalidCastException. Each read of Current builds a new wrapper, so two reads never
		/// return the same object.
		/// </summary>
		internal new class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			public override object Current
			{
				get { return new LocationPort((System.Xml.XmlNode) InnerCurrent); }
			}
		}

		/// <summary>
		/// Accessors for attribute LOCODE
		/// </summary>
		public MemberAttribute_LOCODE LOCODE; // name=LOCODE, type=UNLOCODENoBlanks-ListType, ns = , scope= altova:LocationPort
		/// <summary>
		/// Stores no attribute value itself. Value's getter finds the attribute on the owner's node
		/// through the member info and converts it to a string, and its setter writes through
		/// SetValue. Exists and Remove go through the owner's GetAttribute and RemoveAttribute.
		/// </summary>
		public class MemberAttribute_LOCODE
		{
			private Altova.Xml.TypeBase owner;			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_LOCODE(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			public string Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			public bool Exists()
			{
				return owner.GetAttribute(info) != null;
			}
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}
			/// <summary>
			/// Wraps the member info in a new metadata object on each get.
			/// </summary>
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		}

		/// <summary>
		/// Accessors for attribute Name
		/// </summary>
		public MemberAttribute_Name Name; // name=Name, type=string, ns = , scope= altova:LocationPort
		/// <summary>
		/// Same shape as the LOCODE accessor; only the member info passed in differs, so a change
		/// to one accessor class usually belongs in all four.
		/// </summary>
		public class MemberAttribute_Name
		{
			private Altova.Xml.TypeBase owner;			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_Name(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			public string Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			public bool Exists()
			{
				return owner.GetAttribute(info) != null;
			}
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		}

		/// <summary>
		/// Accessors for attribute IATACode
		/// </summary>
		public MemberAttribute_IATACode IATACode; // name=IATACode, type=string, ns = , scope= altova:LocationPort
		/// <summary>
		/// Same pattern again, bound to the IATACode member info.
		/// </summary>
		public class MemberAttribute_IATACode
		{
			private Altova.Xml.TypeBase owner;			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_IATACode(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			public string Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			public bool Exists()
			{
				return owner.GetAttribute(info) != null;
			}
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		}

		/// <summary>
		/// Accessors for attribute ZIPCode
		/// </summary>
		public MemberAttribute_ZIPCode ZIPCode; // name=ZIPCode, type=string, ns = , scope= altova:LocationPort
		/// <summary>
		/// Same pattern again, bound to the ZIPCode member info.
		/// </summary>
		public class MemberAttribute_ZIPCode
		{
			private Altova.Xml.TypeBase owner;			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_ZIPCode(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			public string Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			public bool Exists()
			{
				return owner.GetAttribute(info) != null;
			}
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		}
	}
}
