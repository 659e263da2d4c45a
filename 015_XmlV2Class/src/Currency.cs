/*
 * Wraps an XML element and exposes four of its attributes through typed accessor objects that read
 * and write the wrapped node directly. The constructor hands the node to the base class and then
 * builds the accessors, each bound to this wrapper and to its own entry in the shared binder
 * member table, so all four work on the same node. Values are not cached: each get looks the
 * attribute up again and converts it, and each set writes back into the tree. The nested
 * enumerator turns a sequence of XML nodes into Currency wrappers one at a time.
 */
namespace XmlV2Class.Yard_Reception
{
	using System;

	public class Currency : Altova.Xml.TypeBase
	{
		#region Static
		/// <summary>
		/// A new metadata wrapper is built on each access around the binder's type entry for
		/// Currency.
		/// </summary>
		public new static Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(Yard_Reception_TypeInfo.binder.Types[Yard_Reception_TypeInfo._altova_ti_altova_Currency]); } }
		#endregion
	
		#region Constructors
		/// <summary>
		/// The base constructor runs first, so Node is already set when instantiateMembers binds
		/// the accessors to this instance.
		/// </summary>
		public Currency(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		#endregion
		
		public MemberAttribute_Name Name;
		public MemberAttribute_ISOCodeCountry ISOCodeCountry;
		public MemberAttribute_ISOCode ISOCode;
		public MemberAttribute_Active Active;
		/// <summary>
		/// The accessor fields stay null until this runs, and within this class it is called only
		/// from the constructor.
		/// </summary>
		private void instantiateMembers()
		{
			Name = new MemberAttribute_Name(this, Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_Currency_altova_Name]);
			ISOCodeCountry = new MemberAttribute_ISOCodeCountry(this, Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_Currency_altova_ISOCodeCountry]);
			ISOCode = new MemberAttribute_ISOCode(this, Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_Currency_altova_ISOCode]);
			Active = new MemberAttribute_Active(this, Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_Currency_altova_Active]);
		}
		/// <summary>
		/// Writes an xsi:type attribute in the XML Schema instance namespace, naming Currency with
		/// an empty namespace, so the element's type is stated explicitly in the document.
		/// </summary>
		public void SetXsiType()
		{
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("Currency", ""));
		}
		
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			/// <summary>
			/// Each read wraps the current node in a fresh Currency, so two reads give distinct
			/// wrapper objects over the same node. The cast throws if the inner item is not an
			/// XmlNode.
			/// </summary>
			public override object Current
			{
				get
				{
					return new Currency((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
		public class MemberAttribute_Name
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_Name(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
			public string Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			/// <summary>
			/// Exists is true when the owner's attribute lookup returns non-null. Remove deletes
			/// through the same owner and member entry, so it affects the node shared by all
			/// wrappers of it.
			/// </summary>
			public bool Exists() { return !(owner.GetAttribute(info) == null); }
			public void Remove() { owner.RemoveAttribute(info); }
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		}
		public class MemberAttribute_ISOCodeCountry
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_ISOCodeCountry(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
			public string Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			public bool Exists() { return !(owner.GetAttribute(info) == null); }
			public void Remove() { owner.RemoveAttribute(info); }
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		}
		public class MemberAttribute_ISOCode
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_ISOCode(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
			public string Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			public bool Exists() { return !(owner.GetAttribute(info) == null); }
			public void Remove() { owner.RemoveAttribute(info); }
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		}
		public class MemberAttribute_Active
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_Active(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
			/// <summary>
			/// Active works like the other three accessors but converts to and from bool instead of
			/// string.
			/// </summary>
			public bool Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToBool(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			public bool Exists() { return !(owner.GetAttribute(info) == null); }
			public void Remove() { owner.RemoveAttribute(info); }
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		}
	}

}
