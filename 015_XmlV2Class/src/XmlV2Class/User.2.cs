using Altova.Xml;

namespace XmlV2Class
{
	namespace Purchase_Invoice
	{

		public class User : global::Altova.Xml.TypeBase
		{
			public class MemberAttribute_FirstName
			{
				public string Value
				{
					get
					{
						return global::Altova.Xml.XmlTreeOperations.CastToString(global::Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
					}
					set
					{
						global::Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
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

				public global::Altova.Xml.Meta.Attribute Info
				{
					get
					{
						return new global::Altova.Xml.Meta.Attribute(info);
					}
				}

				Altova.Xml.TypeBase owner;
				Altova.TypeInfo.MemberInfo info;
				public MemberAttribute_FirstName(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
				{
					this.owner = owner;
					this.info = info;
				}
			}

			public class MemberAttribute_LastName
			{
				public string Value
				{
					get
					{
						return global::Altova.Xml.XmlTreeOperations.CastToString(global::Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
					}
					set
					{
						global::Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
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

				public global::Altova.Xml.Meta.Attribute Info
				{
					get
					{
						return new global::Altova.Xml.Meta.Attribute(info);
					}
				}

				Altova.Xml.TypeBase owner;
				Altova.TypeInfo.MemberInfo info;
				public MemberAttribute_LastName(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
				{
					this.owner = owner;
					this.info = info;
				}
			}

			public class MemberAttribute_eMail
			{
				public string Value
				{
					get
					{
						return global::Altova.Xml.XmlTreeOperations.CastToString(global::Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
					}
					set
					{
						global::Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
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

				public global::Altova.Xml.Meta.Attribute Info
				{
					get
					{
						return new global::Altova.Xml.Meta.Attribute(info);
					}
				}

				Altova.Xml.TypeBase owner;
				Altova.TypeInfo.MemberInfo info;
				public MemberAttribute_eMail(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
				{
					this.owner = owner;
					this.info = info;
				}
			}
            
			public MemberAttribute_FirstName FirstName;
			public MemberAttribute_LastName LastName;
			public MemberAttribute_eMail eMail;
            
			internal class Enumerator : global::Altova.Xml.EnumeratorBase
			{
				public Enumerator(System.Collections.IEnumerator inner) : base (inner) { }
				public override object Current { get { return new User((System.Xml.XmlNode) (InnerCurrent)); } }
			}

			public static new global::Altova.Xml.Meta.ComplexType StaticInfo { get { return new global::Altova.Xml.Meta.ComplexType(Purchase_Invoice_TypeInfo.binder.Types[Purchase_Invoice_TypeInfo._altova_ti_altova_User]); } }

			public User(System.Xml.XmlNode init)
			: base (init)
			{ instantiateMembers(); }

			void instantiateMembers()
			{
				FirstName = new MemberAttribute_FirstName(this, Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_User_altova_FirstName]);
				LastName = new MemberAttribute_LastName(this, Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_User_altova_LastName]);
				eMail = new MemberAttribute_eMail(this, Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_User_altova_eMail]);
			}

			public void SetXsiType()
			{
#if !PocketPC || WindowsCE
				global::Altova.Xml.XmlTreeOperations.SetAttribute(this.Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("User", @""));
#else
				// WinCE versions prior do not support System.Xml.XmlQualifiedName constructor.
				Node.Attributes.SetNamedItem(Node.OwnerDocument.CreateAttribute("xsi:type", "http://www.w3.org/2001/XMLSchema-instance")).Value = "User";
#endif
			}
		}
	}
}
