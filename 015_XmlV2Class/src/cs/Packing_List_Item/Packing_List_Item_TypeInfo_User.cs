/*
 * Binds an XML element with three string attributes to typed accessors. The constructor wraps the
 * node, then instantiateMembers creates one accessor per attribute, each holding this User as
 * owner plus its metadata from the shared binder. Accessors read and write the owner's node
 * directly, so nothing is cached. SetXsiType stamps the element's schema type, and Enumerator
 * wraps a node sequence as Users.
 */
namespace XmlV2Class.Packing_List_Item
{
	public class User : Altova.Xml.TypeBase
	{
		public MemberAttribute_FirstName FirstName;
		/// <summary>
		/// Each accessor keeps only the owning wrapper and the attribute's metadata, and every read
		/// and write goes to owner.Node at call time.
		/// </summary>
		public class MemberAttribute_FirstName
		{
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
					// Finds the attribute on the current node and converts it to a string using
					// the member metadata.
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

		/// <summary>
		/// LastName and eMail repeat this accessor shape for their own binder member entries.
		/// </summary>
		public MemberAttribute_LastName LastName;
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

		public MemberAttribute_eMail eMail;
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

		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Packing_List_Item_TypeInfo.binder.Types[Packing_List_Item_TypeInfo._altova_ti_altova_User]);
			}
		}

		public User(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		/// <summary>
		/// Must run in the constructor: the three public fields stay null until here, so using any
		/// accessor before this would throw a NullReferenceException.
		/// </summary>
		void instantiateMembers()
		{
			FirstName = new MemberAttribute_FirstName(this, Packing_List_Item_TypeInfo.binder.Members[Packing_List_Item_TypeInfo._altova_mi_altova_User_altova_FirstName]);
			LastName = new MemberAttribute_LastName(this, Packing_List_Item_TypeInfo.binder.Members[Packing_List_Item_TypeInfo._altova_mi_altova_User_altova_LastName]);
			eMail = new MemberAttribute_eMail(this, Packing_List_Item_TypeInfo.binder.Members[Packing_List_Item_TypeInfo._altova_mi_altova_User_altova_eMail]);
		}

		public void SetXsiType()
		{
			// The qualified name is User with an empty namespace, written as the xsi:type
			// attribute in the XML Schema instance namespace.
			var name = new System.Xml.XmlQualifiedName("User", "");
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", name);
		}

		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}
			public override object Current
			{
				get
				{
					// Each read of Current builds a new User over the inner node, so two reads
					// yield separate wrappers. The cast throws InvalidCastException if the item is
					// not an XmlNode.
					return new User((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
	}
}
