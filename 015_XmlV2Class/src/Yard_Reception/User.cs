/*
 * Wraps an XML element node describing a user and exposes three string attributes, FirstName,
 * LastName and eMail, through accessor objects. The constructor keeps the node, then
 * instantiateMembers binds each accessor to this object and to its binder member entry, so the
 * fields are null until construction finishes. Accessors cache nothing: Value, Exists and Remove
 * act on the owner's node at the moment of the call.
 */
using System;
using System.Collections;
using System.Xml;
using Altova.Types;
using Altova.Xml;
using Altova;

namespace XmlV2Class.Yard_Reception {
	public class User : Altova.Xml.TypeBase {
		public User (System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		/// <summary>
		/// Each field gets the binder member index named after it; a mismatched index would read
		/// and write a different attribute.
		/// </summary>
		private void instantiateMembers() {
			FirstName = new User.MemberAttribute_FirstName(this, Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_User_altova_FirstName]);
			LastName = new User.MemberAttribute_LastName(this, Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_User_altova_LastName]);
			eMail = new User.MemberAttribute_eMail(this, Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_User_altova_eMail]);
		}
		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get { return new Altova.Xml.Meta.ComplexType(Yard_Reception_TypeInfo.binder.Types[Yard_Reception_TypeInfo._altova_ti_altova_User]); }
		}
		public User.MemberAttribute_FirstName FirstName;
		#region MemberAttribute_FirstName class
		/// <summary>
		/// All three attribute accessors share this shape. None of them checks text on write, so
		/// any string given to Value goes to SetValue unchanged.
		/// </summary>
		public class MemberAttribute_FirstName {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_FirstName(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}

			public string Value
			{
				get {
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			/// <summary>
			/// Presence comes from GetAttribute finding the attribute, separately from what Value
			/// returns for it.
			/// </summary>
			public bool Exists()
			{
				return owner.GetAttribute(info) != null;
			}

			public void Remove()
			{
				owner.RemoveAttribute(info);
			}

			public Altova.Xml.Meta.Attribute Info {
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}
		#endregion
		public User.MemberAttribute_LastName LastName;
		#region MemberAttribute_LastName class
		public class MemberAttribute_LastName {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_LastName(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}

			public string Value
			{
				get {
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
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

			public Altova.Xml.Meta.Attribute Info {
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}
		#endregion
		public User.MemberAttribute_eMail eMail;
		#region MemberAttribute_eMail class
		public class MemberAttribute_eMail {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_eMail(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}

			public string Value
			{
				get {
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				// Writing goes through SetValue with the member info, which selects the attribute
				// on the owner's node.
				set {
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

			public Altova.Xml.Meta.Attribute Info {
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}
		#endregion
		/// <summary>
		/// Marks the node with xsi:type set to the name User, with no namespace on that name, in
		/// the XML Schema instance namespace.
		/// </summary>
		public void SetXsiType() {
			Altova.Xml.XmlTreeOperations.SetAttribute(this.Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("User", ""));
		}
		/// <summary>
		/// Turns a node enumerator into User objects, building a fresh wrapper with newly bound
		/// accessors on each read of Current.
		/// </summary>
		internal class Enumerator : EnumeratorBase {
			public Enumerator(IEnumerator inner) : base(inner) { } 
			public override Object Current { get { return new User((XmlNode)InnerCurrent); } }
		}
	}
}
