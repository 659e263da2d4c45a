/*
 * Gives typed access to three string attributes of one XML element, with no child elements or
 * enumerations. Each attribute helper stores the owner and a MemberInfo from `binder.Members`,
 * then reads or writes `owner.Node` directly on every call, so nothing is cached. The constructor
 * stores the node through the base class and then creates the helpers, so the helper fields are
 * null before that point. `SetXsiType` stamps the element's schema type, and the nested
 * `Enumerator` turns a node sequence into `User` views.
 */
using System;
using System.Collections;
using System.Xml;
using Altova.Xml;

namespace XmlV2Class.Yard_Reception_InOut
{
	public class User : Altova.Xml.TypeBase
	{
		public MemberAttribute_FirstName FirstName; // attr
		public MemberAttribute_LastName LastName; // attr
		public MemberAttribute_eMail eMail; // attr

		/// <summary>
		/// Binds the FirstName attribute; the helper has no state beyond the owner and `info`.
		/// </summary>
		public class MemberAttribute_FirstName
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_FirstName(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public string Value
			{
				// The getter finds the attribute matching `info` and converts it to a string by
				// its schema type; the setter writes back through `SetValue`.
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}

			public bool Exists()
			{
				// Presence comes from the owner's `GetAttribute` lookup, not from reading `Value`.
				return (owner.GetAttribute(info) != null);
			}

			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}

		public class MemberAttribute_LastName
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_LastName(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public string Value
			{
				// Uses the same find-and-convert read and `SetValue` write as FirstName, but keyed
				// by the LastName MemberInfo.
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}

			public bool Exists()
			{
				return (owner.GetAttribute(info) != null);
			}

			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}

		public class MemberAttribute_eMail
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_eMail(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public string Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				// The value is handled as plain text; no format is checked in this accessor.
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}

			public bool Exists()
			{
				return (owner.GetAttribute(info) != null);
			}

			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}

        public static Altova.Xml.Meta.ComplexType StaticInfo
        {
            get
            {
                // Builds a new `ComplexType` from the User entry in `binder.Types` on every read.
                return new Altova.Xml.Meta.ComplexType(Yard_Reception_InOut_TypeInfo.binder.Types[Yard_Reception_InOut_TypeInfo._altova_ti_altova_User]);
            }
        }
		public User(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
			// Each index constant must name this type's own member, or the helper would read and
			// write a different attribute.
			FirstName = new MemberAttribute_FirstName(this, Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_User_altova_FirstName]);
			LastName = new MemberAttribute_LastName(this, Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_User_altova_LastName]);
			eMail = new MemberAttribute_eMail(this, Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_User_altova_eMail]);
		}

		public void SetXsiType() {
			// Writes `xsi:type` in the XML Schema instance namespace with the unqualified name
			// User.
			XmlTreeOperations.SetAttribute(this.Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("User", ""));
		}

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}

			public override object Current
			{
				// Casts each inner item to `XmlNode` and wraps it in a new `User` on every read of
				// `Current`.
				get { return new User((XmlNode) InnerCurrent); }
			}
		}
	}
}
