/*
 * Wraps one XML element as a typed User view with three text attributes: FirstName, LastName and
 * eMail. The constructor binds one accessor per attribute to its MemberInfo in the shared binder
 * tables. Each accessor then reads or writes the owner's node on every call instead of keeping a
 * value. SetXsiType labels an element with this type, and the nested Enumerator yields nodes as
 * User wrappers.
 */
using System;
using System.Xml;
using System.Collections;
using Altova.Types;

namespace XmlV2Class.Transport_Document_Container
{
	public class User : Altova.Xml.TypeBase
	{
		#region Base XML class

		/// <summary>
		/// Base construction runs first, then instantiateMembers. Until it runs, the three accessor
		/// fields are null.
		/// </summary>
		public User(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		/// <summary>
		/// Each accessor type and its binder index must name the same attribute, otherwise
		/// FirstName, LastName or eMail would read another attribute.
		/// </summary>
		private void instantiateMembers()
		{
			FirstName = new MemberAttribute_FirstName(this, Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_User_altova_FirstName]);
			LastName = new MemberAttribute_LastName(this, Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_User_altova_LastName]);
			eMail = new MemberAttribute_eMail(this, Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_User_altova_eMail]);
		}

		/// <summary>
		/// Returns a new ComplexType descriptor on every call, looked up in the binder's Types
		/// table by this type's index.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(Transport_Document_Container_TypeInfo.binder.Types[Transport_Document_Container_TypeInfo._altova_ti_altova_User]); } }

		#endregion
		#region xsi:type handling

		/// <summary>
		/// Writes an xsi:type attribute naming User, with an empty namespace URI, in the XML Schema
		/// instance namespace onto this wrapper's node.
		/// </summary>
		public void SetXsiType()
		{
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("User", ""));
		}

		#endregion
		#region Enumerator

		/// <summary>
		/// Yields a fresh User wrapper each time Current is read. An inner item that is not an
		/// XmlNode makes the cast throw InvalidCastException.
		/// </summary>
		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner) {}
			public override object Current { get { return new User((XmlNode) InnerCurrent); } }
		}
		#endregion
		#region Attribute FirstName accessor methods

		/// <summary>
		/// Text-only accessor. Unlike the enum attributes on TransportDocumentContainer, it has no
		/// EnumerationValue view.
		/// </summary>
		public class MemberAttribute_FirstName
		{
			public String Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			/// <summary>
			/// Exists goes through the owner's GetAttribute rather than the FindAttribute lookup
			/// that Value uses.
			/// </summary>
			public bool Exists() { return owner.GetAttribute(info) != null; }
			public void Remove() { owner.RemoveAttribute(info); }
			public Altova.Xml.Meta.Attribute Info { get { return (new Altova.Xml.Meta.Attribute(info));} }
			#region Constructor

			public MemberAttribute_FirstName(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			#endregion
		}
		public MemberAttribute_FirstName FirstName;
		#endregion
		#region Attribute LastName accessor methods

		/// <summary>
		/// Same pattern as FirstName, bound to the LastName member entry.
		/// </summary>
		public class MemberAttribute_LastName
		{
			public String Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			public bool Exists() { return owner.GetAttribute(info) != null; }
			public void Remove() { owner.RemoveAttribute(info); }
			public Altova.Xml.Meta.Attribute Info { get { return (new Altova.Xml.Meta.Attribute(info));} }
			#region Constructor

			public MemberAttribute_LastName(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			#endregion
		}
		public MemberAttribute_LastName LastName;
		#endregion
		#region Attribute eMail accessor methods

		/// <summary>
		/// Same pattern again; the field keeps its lowercase-first name, so callers reach it as
		/// eMail.
		/// </summary>
		public class MemberAttribute_eMail
		{
			public String Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			public bool Exists() { return owner.GetAttribute(info) != null; }
			public void Remove() { owner.RemoveAttribute(info); }
			public Altova.Xml.Meta.Attribute Info { get { return (new Altova.Xml.Meta.Attribute(info));} }
			#region Constructor

			public MemberAttribute_eMail(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			#endregion
		}
		public MemberAttribute_eMail eMail;
		#endregion
	}
}
