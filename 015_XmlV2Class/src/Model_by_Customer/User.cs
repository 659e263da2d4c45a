/*
 * Wraps an XML element node as a User with three string attributes: FirstName, LastName and eMail.
 * The constructor binds each attribute accessor to its member metadata from the shared binder in
 * Model_by_Customer_TypeInfo. Each accessor then reads, writes, tests and removes its attribute
 * directly on the owner's node, storing no value of its own, so every read reflects the current
 * XML tree. The Enumerator turns each node of an inner enumeration into a new User wrapper.
 */
using System;
using System.Collections;
using Altova.Types;
using Altova.Xml;
using Altova.Xml.Meta;

namespace XmlV2Class.Model_by_Customer
{
	public class User : Altova.Xml.TypeBase
	{
		public User.MemberAttribute_FirstName FirstName;
		public User.MemberAttribute_LastName LastName;
		public User.MemberAttribute_eMail eMail;
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Model_by_Customer_TypeInfo.binder.Types[Model_by_Customer_TypeInfo._altova_ti_altova_User]);
			}
		}

		public User(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
			// The three accessor fields stay null until this runs, so the constructor must call it
			// before any attribute is used.
			FirstName = new User.MemberAttribute_FirstName(this, Model_by_Customer_TypeInfo.binder.Members[Model_by_Customer_TypeInfo._altova_mi_altova_User_altova_FirstName]);
			LastName = new User.MemberAttribute_LastName(this, Model_by_Customer_TypeInfo.binder.Members[Model_by_Customer_TypeInfo._altova_mi_altova_User_altova_LastName]);
			eMail = new User.MemberAttribute_eMail(this, Model_by_Customer_TypeInfo.binder.Members[Model_by_Customer_TypeInfo._altova_mi_altova_User_altova_eMail]);
		}

		public void SetXsiType()
		{
			// The qualified name has an empty namespace, so the written type is the unqualified
			// name User.
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("User", ""));
		}

		internal class Enumerator : EnumeratorBase {
			public Enumerator(System.Collections.IEnumerator inner) : base (inner) {}
			public override object Current {
				get {
					// Each read of Current builds a fresh wrapper, so two reads return distinct
					// User objects over the same node.
					return new User((System.Xml.XmlNode) InnerCurrent);
				}
			}
		}

		public class MemberAttribute_FirstName
		{
			/// <summary>
			/// The owner supplies the node, and the info identifies which attribute of that node
			/// this accessor handles.
			/// </summary>
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_FirstName(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public string Value
			{
				get
				{
					// Looks the attribute up on the owner's node on every read, then converts it
					// to a string using the same member info.
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set
				{
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			public bool Exists()
			{
				// Tests presence through the owner's GetAttribute, while Value reads through
				// FindAttribute; both use the same member info.
				return owner.GetAttribute(info) != null;
			}
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}
		/// <summary>
		/// Same pattern as MemberAttribute_FirstName; only the member info passed in by
		/// instantiateMembers differs.
		/// </summary>
		public class MemberAttribute_LastName
		{
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_LastName(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public string Value
			{
				get
				{
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set
				{
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			public bool Exists()
			{
				return owner.GetAttribute(info) != null;
			}
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}
		public class MemberAttribute_eMail
		{
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_eMail(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public string Value
			{
				get
				{
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set
				{
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			public bool Exists()
			{
				return owner.GetAttribute(info) != null;
			}
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}
	}
}
