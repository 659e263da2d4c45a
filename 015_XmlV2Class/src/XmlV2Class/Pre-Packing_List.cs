using System;
using Altova.Types;
using Altova.TypeInfo;
using System.Xml;

namespace XmlV2Class.Pre_Packing_List
{
	/// <summary>
	/// "PackageType" complexType.
	/// </summary>
	public class PackageType : Altova.Xml.TypeBase {	// derived type
		/// <summary>"Code" attribute (may occur 0 or 1 times).</summary>
		public MemberAttribute_Code Code;
		/// <summary>"Active" attribute (may occur 0 or 1 times).</summary>
		public MemberAttribute_Active Active;
		/// <summary>"Name" element.</summary>
		public MemberElement_Name Name;


		///<summary>Returns type info for type: "PackageType"</summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo { get {
			return new Altova.Xml.Meta.ComplexType(Pre_Packing_List_TypeInfo.binder.Types[Pre_Packing_List_TypeInfo._altova_ti_altova_PackageType]);
		} }

		/// <summary>Used internally to adopt/create a XmlNode.</summary>
		public PackageType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

		private void instantiateMembers () {
			Code = new MemberAttribute_Code(this, Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_PackageType_altova_Code]);
			Active = new MemberAttribute_Active(this, Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_PackageType_altova_Active]);
			Name = new MemberElement_Name(this, Pre_Packing_List_TypeInfo.binder.Members[Pre_Packing_List_TypeInfo._altova_mi_altova_PackageType_altova_Name]);
		}

		/// <summary>
		/// Sets the xsi:type attribute to the derived type's name.
		/// </summary>
		public void SetXsiType () {
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("PackageType", ""));
		}


		#region EnumeratorB
		internal class Enumerator : Altova.Xml.EnumeratorBase {
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current { get { return new PackageType((XmlNode) InnerCurrent); } }
		}
		#endregion // EnumeratorB



		/// <summary>
		/// Wraps "Code" schema attribute.
		/// </summary>
		public class MemberAttribute_Code {
			private Altova.Xml.TypeBase owner;
			private MemberInfo info;

			/// <summary>
			/// Initializes a "Code" object. Used internally.
			/// </summary>
			public MemberAttribute_Code(Altova.Xml.TypeBase owner, MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}

						
			/// <summary>
			/// Gets or sets the value.
			/// Unsafe if the attribute does not exist.
			/// </summary>
			/// <exception cref="InvalidCastException">If Value is not of type: string</exception>
			public string Value {
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
			}

			/// <summary>
			/// Checks whether the attribute exists.
			/// </summary>
			public bool Exists() {
				return (owner.GetAttribute(info) != null);
			}

			/// <summary>
			/// Removes the attribute.
			/// </summary>
			public void Remove() {
				owner.RemoveAttribute(info);
			}

			/// <summary>
			/// Type information for "Code" attribute.
			/// </summary>
			public Altova.Xml.Meta.Attribute Info { get {
				return new Altova.Xml.Meta.Attribute(info);
			} }
		} // end of member



		/// <summary>
		/// Wraps "Active" schema attribute.
		/// </summary>
		public class MemberAttribute_Active {
			private Altova.Xml.TypeBase owner;
			private MemberInfo info;

			/// <summary>
			/// Initializes a "Active" object. Used internally.
			/// </summary>
			public MemberAttribute_Active(Altova.Xml.TypeBase owner, MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}

						
			/// <summary>
			/// Gets or sets the value.
			/// Unsafe if the attribute does not exist.
			/// </summary>
			/// <exception cref="InvalidCastException">If Value is not of type: bool</exception>
			public bool Value {
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
				get { return Altova.Xml.XmlTreeOperations.CastToBool(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
			}

			/// <summary>
			/// Checks whether the attribute exists.
			/// </summary>
			public bool Exists() {
				return (owner.GetAttribute(info) != null);
			}

			/// <summary>
			/// Removes the attribute.
			/// </summary>
			public void Remove() {
				owner.RemoveAttribute(info);
			}

			/// <summary>
			/// Type information for "Active" attribute.
			/// </summary>
			public Altova.Xml.Meta.Attribute Info { get {
				return new Altova.Xml.Meta.Attribute(info);
			} }
		} // end of member



		/// <summary>
		/// Wraps "Name" element set.
		/// </summary>
		public class MemberElement_Name : System.Collections.IEnumerable {
			private Altova.Xml.TypeBase owner;
			private MemberInfo info;

			/// <summary>
			/// Initializes a "Name" object. Used internally.
			/// </summary>
			public MemberElement_Name(Altova.Xml.TypeBase owner, MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			/// <summary>
			/// Provides dictionary-like index access. Otherwise same as the At() function.
			/// </summary>
			public Description this[int i] { get { return At(i); } }

			/// <summary>
			/// Retrieves the element at the given index.
			/// </summary>
			public Description At(int index) {
				return new Description(owner.GetElementAt(info, index));
			}
			/// <summary>
			/// Returns the first element.
			/// </summary>
			public Description First { get {
				return new Description(owner.GetElementFirst(info));
			} }
			/// <summary>
			/// Returns the last element.
			/// </summary>
			public Description Last { get {
				return new Description(owner.GetElementLast(info));
			} }
			/// <summary>
			/// Creates a "Name" element.
			/// </summary>
			public Description Append() {
				return new Description(owner.CreateElement(info));
			}
			/// <summary>
			/// Checks whether the element exists.
			/// </summary>
			public bool Exists { get {
				return Count > 0;
			} }

			/// <summary>
			/// Gets the number of "Name" elements.
			/// </summary>
			public int Count { get {
				return owner.CountElement(info);
			} }

			/// <summary>
			/// Removes all elements.
			/// </summary>
			public void Remove() {
				owner.RemoveElement(info);
			}

			/// <summary>
			/// Removes element at the given index.
			/// </summary>
			public void RemoveAt(int index) {
				owner.RemoveElementAt(info, index);
			}

			/// <summary>
			/// Gets enumerator to loop through all "Name" elements.
			/// </summary>
			public System.Collections.IEnumerator GetEnumerator() {
				return new Description.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}

			/// <summary>
			/// Type information for "Name" element.
			/// </summary>
			public Altova.Xml.Meta.Element Info { get {
				return new Altova.Xml.Meta.Element(info);
			} }
		}


	} // of component ComplexType

} // of namespace
