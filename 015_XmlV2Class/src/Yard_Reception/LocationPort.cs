/*
 * Wraps an XML node as a complex type with four attributes, each reached through its own nested
 * accessor object. The constructor builds these accessors from the generated member table. Each
 * accessor keeps the owning wrapper and its member info, so every read, write, existence check or
 * removal goes to the owner's current node. The nested Enumerator turns a sequence of nodes into
 * wrappers, and SetXsiType marks the node with an explicit schema type.
 */
using Altova.Xml;

namespace XmlV2Class.Yard_Reception
{
	public class LocationPort : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				// Builds a new metadata object from the binder's type table on every access. The
				// new modifier hides the base class's StaticInfo, so callers get the complex-type
				// view.
				return new Altova.Xml.Meta.ComplexType(Yard_Reception_TypeInfo.binder.Types[Yard_Reception_TypeInfo._altova_ti_altova_LocationPort]);
			}
		}

		public LocationPort(System.Xml.XmlNode init) : base(init)
		{
			// Must run in the constructor: until it does, the four public accessor fields are null
			// and any use of them throws.
			instantiateMembers();
		}

		private void instantiateMembers()
		{
			// Each accessor is bound to this wrapper and to its own entry in the member table; the
			// index picked here decides which attribute that accessor reads and writes.
			LOCODE = new MemberAttribute_LOCODE(this, Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_LocationPort_altova_LOCODE]);
			Name = new MemberAttribute_Name(this, Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_LocationPort_altova_Name]);
			IATACode = new MemberAttribute_IATACode(this, Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_LocationPort_altova_IATACode]);
			ZIPCode = new MemberAttribute_ZIPCode(this, Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_LocationPort_altova_ZIPCode]);
		}

		public void SetXsiType()
		{
			// Writes xsi:type in the XML Schema instance namespace with the name LocationPort and
			// an empty namespace, so the node states its type explicitly.
			XmlTreeOperations.SetAttribute(Node, "xsi:type","http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("LocationPort", ""));
		}
		public LocationPort.MemberAttribute_LOCODE LOCODE;
		public LocationPort.MemberAttribute_Name Name;
		public LocationPort.MemberAttribute_IATACode IATACode;
		public LocationPort.MemberAttribute_ZIPCode ZIPCode;

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}

			public override object Current {
				get {
					// Each read of Current wraps the inner node in a new LocationPort, so two
					// reads at the same position give distinct objects over the same node.
					return new LocationPort((System.Xml.XmlNode)this.InnerCurrent);
				}
			}
		}

		public class MemberAttribute_LOCODE
		{
			public MemberAttribute_LOCODE(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public string Value {
				get {
					// Finds the attribute on the owner's node through the member info and converts
					// it to text. The setter passes the same info to SetValue, so reads and writes
					// address one attribute.
					return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			public bool Exists()
			{
				return !(owner.GetAttribute(info) == null);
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

			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
		}

		public class MemberAttribute_Name
		{
			public MemberAttribute_Name(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public string Value {
				get {
					return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			public bool Exists()
			{
				return !(owner.GetAttribute(info) == null);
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

			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
		}

		public class MemberAttribute_IATACode
		{
			public MemberAttribute_IATACode(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public string Value {
				get {
					return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			public bool Exists()
			{
				return !(owner.GetAttribute(info) == null);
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

			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
		}

		public class MemberAttribute_ZIPCode
		{
			public MemberAttribute_ZIPCode(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public string Value {
				get {
					return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			public bool Exists()
			{
				return !(owner.GetAttribute(info) == null);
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

			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
		}
	}
}
