/*
 * Wraps an XmlNode that holds a User and exposes its FirstName, LastName and eMail attributes
 * through three small accessor objects. Each accessor keeps the owning wrapper and the attribute's
 * member info from the shared binder. It reads, writes, tests or removes the attribute directly on
 * the owner's node. The constructor runs instantiateMembers after the base has stored the node, so
 * the accessor fields are ready as soon as construction ends.
 */
using System;
using System.Collections;
using System.Xml;

namespace XmlV2Class.MaterialStructureActual
{
	public class User : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Accessor for one attribute. It stores only the owner and the member info, so every call
		/// works on owner.Node as it is at that moment.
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
				get
				{
					// The lookup and the string conversion are both keyed by the same member info,
					// so which attribute is read comes from the binder, not from this class.
					XmlNode node = Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info);
					return Altova.Xml.XmlTreeOperations.CastToString(node, info);
				}
				set
				{
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			public bool Exists()
			{
				// Exists goes through owner.GetAttribute rather than FindAttribute, and it reports
				// true only when that call returns a non-null node.
				XmlNode node = owner.GetAttribute(info);
				return !(node == null);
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

		public User.MemberAttribute_FirstName FirstName;

		/// <summary>
		/// This has the same shape as the FirstName accessor but is bound to the LastName member
		/// info.
		/// </summary>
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
				get
				{
					XmlNode node = Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info);
					return Altova.Xml.XmlTreeOperations.CastToString(node, info);
				}
				set
				{
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			public bool Exists()
			{
				XmlNode node = owner.GetAttribute(info);
				return !(node == null);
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

		public User.MemberAttribute_LastName LastName;

		/// <summary>
		/// This has the same shape as the FirstName accessor but is bound to the eMail member info.
		/// </summary>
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
				get
				{
					XmlNode node = Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info);
					return Altova.Xml.XmlTreeOperations.CastToString(node, info);
				}
				set
				{
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			public bool Exists()
			{
				XmlNode node = owner.GetAttribute(info);
				return !(node == null);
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

		public User.MemberAttribute_eMail eMail;

		/// <summary>
		/// A new ComplexType is built from the binder on every read, so two reads return distinct
		/// objects over the same type entry.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(MaterialStructureActual_TypeInfo.binder.Types[MaterialStructureActual_TypeInfo._altova_ti_altova_User]);
			}
		}

		/// <summary>
		/// Adapts an enumerator over XML nodes so that each item comes out as a User wrapper.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}
			public override object Current
			{
				get
				{
					// A new User is created on every read of Current. The cast throws
					// InvalidCastException if the inner item is not an XmlNode.
					return new User((XmlNode) InnerCurrent);
				}
			}
		}
		public User(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		/// <summary>
		/// Each field is bound to its own member index in the shared binder. Until this runs,
		/// FirstName, LastName and eMail are null.
		/// </summary>
		private void instantiateMembers()
		{
			FirstName = new User.MemberAttribute_FirstName(this, MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_User_altova_FirstName]);
			LastName = new User.MemberAttribute_LastName(this, MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_User_altova_LastName]);
			eMail = new User.MemberAttribute_eMail(this, MaterialStructureActual_TypeInfo.binder.Members[MaterialStructureActual_TypeInfo._altova_mi_altova_User_altova_eMail]);
		}

		public void SetXsiType()
		{
			// Writes an xsi:type attribute in the XML Schema instance namespace on the node. Its
			// value is the qualified name User with an empty namespace.
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("User", ""));
		}
	}
}
