/*
 * Exposes an XML node as a package record with two attributes and a repeatable child element, all
 * read and written through typed accessors. The constructor hands the wrapped node to the base
 * class and then builds one accessor object per member. Each accessor pairs this owner with a
 * member descriptor taken from the shared binder tables. Every read, write, count and removal goes
 * straight to the owner's node through the Altova helpers, so the accessors hold no values of
 * their own. The Name accessor returns Description wrappers, and the nested Enumerator turns raw
 * nodes back into PackageType instances.
 */
namespace XmlV2Class.Yard_Reception_Item {
	using System;
	using System.Xml;
	using System.Collections;
	using Altova;
	using Altova.Xml;
	using Altova.Types;
	using Altova.TypeInfo;
	public class PackageType : TypeBase {
		#region Attributes
		public MemberAttribute_Code Code;
		#endregion
		#region Attributes
		public MemberAttribute_Active Active;
		#endregion
		#region Elements
		public MemberElement_Name Name;
		#endregion
		/// <summary>
		/// Builds a new ComplexType around the binder's entry for this type each time it is read;
		/// callers get a fresh wrapper on every access.
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return new Altova.Xml.Meta.ComplexType(Yard_Reception_Item_TypeInfo.binder.Types[Yard_Reception_Item_TypeInfo._altova_ti_altova_PackageType]);
			}
		}
		public PackageType(XmlNode init) : base(init)  {
			// Runs after the base constructor has stored the node, so every accessor built here
			// can reach owner.Node.
			instantiateMembers();
		}
		private void instantiateMembers() {
			Code = new MemberAttribute_Code(this, Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_PackageType_altova_Code]);
			Active = new MemberAttribute_Active(this, Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_PackageType_altova_Active]);
			Name = new MemberElement_Name(this, Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_PackageType_altova_Name]);
		}
		public void SetXsiType() {
			// Writes the xsi:type attribute in the XML Schema instance namespace, using
			// PackageType in the empty namespace as its value.
			Altova.Xml.XmlTreeOperations.SetAttribute(this.Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("PackageType", ""));
		}
		internal class Enumerator : EnumeratorBase {
			public Enumerator(IEnumerator inner) : base(inner) {}
			/// <summary>
			/// Casts each inner item to XmlNode and wraps it in a new PackageType; an item that is
			/// not an XmlNode throws InvalidCastException.
			/// </summary>
			public override object Current { get { return new PackageType((XmlNode)InnerCurrent); } }
		}
		public class MemberAttribute_Code {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public  MemberAttribute_Code(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			public global::System.String Value {
				get {
					// Looks up the attribute on the owner's node and converts it to a string using
					// the member descriptor.
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					// Delegates the write to the shared tree helper, which targets the owner's
					// node for this member.
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			/// <summary>
			/// Reports presence only: an attribute that exists with empty text still returns true.
			/// </summary>
			public bool Exists() {
				return (null != owner.GetAttribute(info));
			}
			public void Remove() {
				owner.RemoveAttribute(info);
			}
			public Altova.Xml.Meta.Attribute Info {
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}
		public class MemberAttribute_Active {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public  MemberAttribute_Active(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			public global::System.Boolean Value {
				get {
					// Converts the attribute found on the owner's node to a Boolean using the same
					// member descriptor.
					return Altova.Xml.XmlTreeOperations.CastToBool(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			public bool Exists() {
				return (null != owner.GetAttribute(info));
			}
			public void Remove() {
				owner.RemoveAttribute(info);
			}
			public Altova.Xml.Meta.Attribute Info {
				get {
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
		}
		public class MemberElement_Name : IEnumerable {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public  MemberElement_Name(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			/// <summary>
			/// Index lookups go through At, which wraps whatever node GetElementAt returns.
			/// </summary>
			public Description this[int i] { get { return this.At(i); } }
			public Description At(int index)                 { return new Description(owner.GetElementAt(info, index)); }
			public Description First                         { get { return new Description(owner.GetElementFirst(info)); } }
			public Description Last                          { get { return new Description(owner.GetElementLast(info)); } }
			/// <summary>
			/// Creates a new child element on the owner and returns it wrapped as a Description.
			/// </summary>
			public Description Append()                      { return new Description(owner.CreateElement(info)); }
			/// <summary>
			/// Derived from Count: no matching children gives 0, so this returns false, while two
			/// children give true.
			/// </summary>
			public bool Exists                               { get { return 0 < this.Count; } }
			public int Count                                 { get { return owner.CountElement(info); } }
			public void Remove()                             { owner.RemoveElement(info); }
			public void RemoveAt(int index)                  { owner.RemoveElementAt(info, index); }
			/// <summary>
			/// Collects the matching child elements of the owner's node and yields each one wrapped
			/// as a Description.
			/// </summary>
			public System.Collections.IEnumerator GetEnumerator() { return new Description.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator()); }
			public Altova.Xml.Meta.Element Info {
				get {
					return new Altova.Xml.Meta.Element(info);
				}
			}
		}
	}
}
