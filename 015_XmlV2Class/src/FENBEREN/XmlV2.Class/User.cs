/*
 * Wraps an XML element as the complex type User and exposes its FirstName, LastName and eMail
 * attributes through three accessor objects. The constructor passes the node to TypeBase, then
 * instantiateMembers pairs each accessor with this owner and its MemberInfo from
 * Milestone_TypeInfo.binder.Members. Accessors store no value: every read, write, Exists or Remove
 * goes to owner.Node at call time. Enumerator turns a sequence of nodes into User wrappers.
 */
using Altova.Xml;
using System.Xml;

namespace XmlV2Class.Milestone
{
	public class User : TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get 
			{
				return new Altova.Xml.Meta.ComplexType(Milestone_TypeInfo.binder.Types[Milestone_TypeInfo._altova_ti_altova_User]);
			}
		}

		public MemberAttribute_FirstName FirstName;
		public MemberAttribute_LastName LastName;
		public MemberAttribute_eMail eMail;

		#region Constructors
		public User(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		#endregion Constructors



		/// <summary>
		/// Called by the constructor after base(init), so the three public fields are set before
		/// any caller can reach them; before that call they hold null.
		/// </summary>
		private void instantiateMembers()
		{
			FirstName = new MemberAttribute_FirstName(this, Milestone_TypeInfo.binder.Members[Milestone_TypeInfo._altova_mi_altova_User_altova_FirstName]);
			LastName = new MemberAttribute_LastName(this, Milestone_TypeInfo.binder.Members[Milestone_TypeInfo._altova_mi_altova_User_altova_LastName]);
			eMail = new MemberAttribute_eMail(this, Milestone_TypeInfo.binder.Members[Milestone_TypeInfo._altova_mi_altova_User_altova_eMail]);
		}

		/// <summary>
		/// Writes xsi:type in the XML Schema instance namespace with the qualified name User in no
		/// namespace, marking the element's type explicitly in the document.
		/// </summary>
		public void SetXsiType()
		{
			XmlTreeOperations.SetAttribute(Node, "xsi:type", 
				"http://www.w3.org/2001/XMLSchema-instance", 
				new XmlQualifiedName("User", ""));
		}





		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{ }

			public override object Current
			{
				get
				{
					// Builds a new User on every read of Current, so two reads give different
					// wrappers over the same node; an item that is not an XmlNode makes the cast
					// throw InvalidCastException.
					return new User((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}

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
					// Finds the attribute on the owner's current node by its member info, then
					// converts it to a string using that same info.
					return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}

				set
				{
					XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			public bool Exists()
			{
				// Asks the owner rather than calling FindAttribute; a null result means the
				// attribute is absent from the node.
				return owner.GetAttribute(info) != null;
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

		/// <summary>
		/// Same shape as MemberAttribute_FirstName, but bound to the LastName member info.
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
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}


	}
}
