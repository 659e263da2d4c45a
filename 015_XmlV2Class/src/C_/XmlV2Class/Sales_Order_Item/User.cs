/*
 * Wraps an XML element of complex type User and exposes its three attributes, FirstName, LastName
 * and eMail, as member objects created in the constructor. Each member object keeps the owning
 * TypeBase and its MemberInfo from the shared Sales_Order_Item_TypeInfo binder. It reads, writes,
 * tests or removes its attribute directly on the owner's Node, so no attribute value is held in
 * the object itself. Enumerator turns each raw XmlNode from an inner enumerator into a User
 * wrapper.
 */
using System;
using System.Collections;

using System.Xml;
using Altova.Types;
using Altova.Xml;

namespace XmlV2Class.Sales_Order_Item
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
				return new Altova.Xml.Meta.ComplexType(Sales_Order_Item_TypeInfo.binder.Types[Sales_Order_Item_TypeInfo._altova_ti_altova_User]);
			}
		}
		
		public User(XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		
		/// <summary>
		/// The constructor runs this before anything else, and each member field stays null until
		/// it does. Each member gets the binder entry that matches its attribute, so swapping an
		/// index would bind a field to the wrong attribute.
		/// </summary>
		private void instantiateMembers()
		{
			FirstName = new User.MemberAttribute_FirstName(this, Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_User_altova_FirstName]);
			LastName = new User.MemberAttribute_LastName(this, Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_User_altova_LastName]);
			eMail = new User.MemberAttribute_eMail(this, Sales_Order_Item_TypeInfo.binder.Members[Sales_Order_Item_TypeInfo._altova_mi_altova_User_altova_eMail]);
		}

		public void SetXsiType()
		{
			// Writes xsi:type in the XML Schema instance namespace, naming User with an empty
			// namespace. A schema-aware reader can then take the element as User where a base type
			// is declared.
			XmlTreeOperations.SetAttribute(this.Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("User", ""));
		}

		/// <summary>
		/// Each read of Current builds a new User around the inner node. Two reads therefore give
		/// separate wrappers over the same XmlNode.
		/// </summary>
		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner) {}
			public override object Current
			{
				get
				{
					return new User((XmlNode)InnerCurrent);
				}
			}
		}

		/// <summary>
		/// Accessor for the FirstName attribute. The LastName and eMail classes below repeat this
		/// logic and differ only in the MemberInfo passed in.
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
					// FindAttribute locates the attribute on the owner's node by its member info,
					// and CastToString converts the result using that same info.
					return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set
				{
					// Writes straight to the owner's node, so the change is visible through every
					// wrapper over that node.
					XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			public bool Exists()
			{
				// Checks presence through the owner's GetAttribute rather than through the Value
				// getter.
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
					// Builds a new metadata wrapper on every read.
					return new Altova.Xml.Meta.Attribute(info);
				}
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
				get
				{
					return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set
				{
					XmlTreeOperations.SetValue(owner.Node, info, value);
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
					return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set
				{
					XmlTreeOperations.SetValue(owner.Node, info, value);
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
