/*
 * Typed wrappers over System.Xml nodes for a package element and a package-use simple type. Each
 * wrapper keeps a node, and its member objects read and write that node directly through
 * XmlTreeOperations, so no values are cached. The constructor binds each member object to its
 * owner and to a MemberInfo entry from the Purchase_Invoice_Material_Item_TypeInfo binder tables.
 * Element collections and enumerators hand back fresh wrapper objects around the matching child
 * nodes.
 */
using System;
using System.Xml;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using Altova.Types;
using Altova.Xml;

#pragma warning disable CS0169
#pragma warning disable CS1591
#pragma warning disable CS1998
#pragma warning disable CS8032

namespace XmlV2Class.Purchase_Invoice_Material_Item
{
	public class PackageType : Altova.Xml.TypeBase
	{

		#region Attributes

		/// <summary>
		/// Accessor for the Code attribute; reads, writes and removals all go through the owner's
		/// node, so changes show at once in the XML tree.
		/// </summary>
		public class MemberAttribute_Code
		{
			public string Value {
				get {
					// The attribute is found first and then cast to string using the member info,
					// so the read always reflects the node's current content.
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			/// <summary>
			/// True only when the owner finds an attribute node for this member; a null lookup
			/// result means absent.
			/// </summary>
			public bool Exists() {
				return owner.GetAttribute(info) != null;
			}
			public void Remove() {
				owner.RemoveAttribute(info);
			}
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			/// <summary>
			/// Holds references only, with no copy of the node, so several accessors bound to one
			/// owner all see the same XML.
			/// </summary>
			public MemberAttribute_Code(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }

			public Altova.Xml.Meta.Attribute Info {
				get { return new Altova.Xml.Meta.Attribute(info); }
			}

		}
		public MemberAttribute_Code Code;

		public class MemberAttribute_Active
		{
			public bool Value {
				get {
					// Same lookup as Code, but the attribute text goes through CastToBool instead
					// of CastToString.
					return Altova.Xml.XmlTreeOperations.CastToBool(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			public bool Exists() {
				return owner.GetAttribute(info) != null;
			}
			public void Remove() {
				owner.RemoveAttribute(info);
			}
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_Active(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }

			public Altova.Xml.Meta.Attribute Info {
				get { return new Altova.Xml.Meta.Attribute(info); }
			}

		}
		public MemberAttribute_Active Active;
		#endregion // Attributes

		#region Elements

		/// <summary>
		/// Collection view over the repeated Name child elements, each one wrapped as a
		/// Description.
		/// </summary>
		public class MemberElement_Name : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			/// <summary>
			/// Each accessor below builds a new Description on every call, so two reads of the same
			/// index give distinct wrapper objects over one node.
			/// </summary>
			public MemberElement_Name(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }

			/// <summary>Indexer to get items within this collection using array index syntax. </summary>
			/// <param name="i">Zero-based index of the item</param>
			public Description this[int i] { get { return At(i); } } 
			/// <summary>Direct access to an element using the zero-based index </summary>
			/// <param name="index">The item with this index is returned.</param>
			public Description At(int index) { return new Description(owner.GetElementAt(info, index)); }

			/// <summary>Returns the first element.</summary>
			public Description First { get { return new Description(owner.GetElementFirst(info)); } }

			/// <summary>Returns the last element.</summary>
			public Description Last { get { return new Description(owner.GetElementLast(info)); } }

			/// <summary>Append an element.</summary>
			public Description Append() { return new Description(owner.CreateElement(info)); }

			/// <summary>Determines if at least one element exists.</summary>
			public bool Exists { get { return Count > 0; } }

			/// <summary>Gets the number of items in the collection.</summary>
			public int Count { get { return owner.CountElement(info); } }

			/// <summary>Removes all elements.</summary>
			public void Remove() { owner.RemoveElement(info); }
			/// <summary>Removes an element at a certain position.</summary>
			/// <param name="index">Zero-based index of the element which is to be removed</param>
			public void RemoveAt(int index) { owner.RemoveElementAt(info, index); }

			/// <summary>Returns an enumerator used for iteration (e.g. with for-each)</summary>
			public System.Collections.IEnumerator GetEnumerator() {
				// Wraps the raw node enumerator, so for-each yields Description objects rather
				// than XmlNode values.
				return new Description.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}

			public Altova.Xml.Meta.Element Info {
				get { return new Altova.Xml.Meta.Element(info); }
			}
		}
		public MemberElement_Name Name;
		#endregion // Elements




		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				// The binder's type table is indexed by this type's index constant, and a new
				// ComplexType metadata object is built on each get.
				return new Altova.Xml.Meta.ComplexType(Purchase_Invoice_Material_Item_TypeInfo.binder.Types[Purchase_Invoice_Material_Item_TypeInfo._altova_ti_altova_PackageType]);
			}
		}
		/// <summary>
		/// The base constructor stores the node before instantiateMembers runs, so the member
		/// objects bind to an owner that already has its node.
		/// </summary>
		public PackageType
			(System.Xml.XmlNode init) : base(init) {
			
			// Members
			instantiateMembers();

		}

		// Member instantiation
		void instantiateMembers() {
			
			// Attributes
			Code = new MemberAttribute_Code(this, Purchase_Invoice_Material_Item_TypeInfo.binder.Members[Purchase_Invoice_Material_Item_TypeInfo._altova_mi_altova_PackageType_altova_Code]);
			// Each accessor takes its own MemberInfo from the binder's member table; swapping
			// indexes would make Value read a different attribute.
			Active = new MemberAttribute_Active(this, Purchase_Invoice_Material_Item_TypeInfo.binder.Members[Purchase_Invoice_Material_Item_TypeInfo._altova_mi_altova_PackageType_altova_Active]);

			// Elements
			Name = new MemberElement_Name(this, Purchase_Invoice_Material_Item_TypeInfo.binder.Members[Purchase_Invoice_Material_Item_TypeInfo._altova_mi_altova_PackageType_altova_Name]);
		}
		
		#region XsiType 
		public void SetXsiType()
		{
			// Writes xsi:type in the XMLSchema-instance namespace, with the value PackageType in
			// the empty namespace, so the element names its schema type explicitly.
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("PackageType",""));
		}
		#endregion // XsiType


		#region Enumerator
		/// <summary>
		/// Declared new to hide the base Enumerator; Current builds a new PackageType around each
		/// node from the inner enumerator.
		/// </summary>
		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			public override object Current { get { return new PackageType((System.Xml.XmlNode)InnerCurrent); } }
		}
		#endregion // Enumerator
	}

	/// <summary>
	/// Wrapper for a simple type: it has no attributes or elements, so instantiateMembers does
	/// nothing and only the metadata and enum are added.
	/// </summary>
	public class PackageUseType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return new Altova.Xml.Meta.SimpleType(Purchase_Invoice_Material_Item_TypeInfo.binder.Types[Purchase_Invoice_Material_Item_TypeInfo._altova_ti_altova_PackageUseType]);
			}
		}
		public PackageUseType
			(System.Xml.XmlNode init) : base(init) {
			
			// Members
			instantiateMembers();

		}

		// Member instantiation
		void instantiateMembers() {
			
		}
		
		#region EnumValues 
		/// <summary>
		/// With implicit numbering eRESUABLE is 0 and eDISPOSABLE is 1.
		/// </summary>
		public enum EnumValues
		{
			eRESUABLE,
			eDISPOSABLE,
			/// <summary>
			/// Invalid is set to -1 so that it stays apart from the 0 and 1 of the valid members.
			/// </summary>
			Invalid = -1
		}

		#endregion // EnumValues

	}

}
#pragma warning restore CS0169
#pragma warning restore CS1591
#pragma warning restore CS1998
#pragma warning restore CS8032
