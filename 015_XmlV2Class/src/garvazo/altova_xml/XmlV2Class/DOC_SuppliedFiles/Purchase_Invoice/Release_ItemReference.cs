/*
 * Presents one XML element as typed accessors: four string attributes and two repeating child
 * element lists, Release_Item and Log. The constructor passes the node to the base and then builds
 * every accessor, giving each the owner object and its member entry from the
 * Purchase_Invoice_TypeInfo binder. Accessors keep no values of their own. Each read, write, count
 * or removal goes through owner.Node to the XmlTreeOperations helpers or the base-class element
 * methods, so changes land in the XML tree right away. SetXsiType stamps the element with an
 * xsi:type naming this type.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;

namespace XmlV2Class.Purchase_Invoice
{
	/* element Release_ItemReference/type altova:Release_ItemReference */
	public class Release_ItemReference : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Turns a raw node enumerator into one that yields Release_ItemReference wrappers, as used
		/// by collections of this element.
		/// </summary>
		internal class Enumerator : Altova.Xml.EnumeratorBase {
			public Enumerator(IEnumerator inner) : base(inner) {}
			public override object Current {
				get {
					// A new wrapper is built on every read of Current, so two reads at the same
					// position give distinct objects over the same node. The cast throws
					// InvalidCastException if the inner item is not an XmlNode.
					return new Release_ItemReference((XmlNode) InnerCurrent);
				}
			}
		}

		/// <summary>
		/// 'new' hides the base StaticInfo. The ComplexType is rebuilt on each access from the
		/// binder entry picked by this type's index constant.
		/// </summary>
		public new static Altova.Xml.Meta.ComplexType StaticInfo {
			get { return new Altova.Xml.Meta.ComplexType(
				Purchase_Invoice_TypeInfo.binder.Types[Purchase_Invoice_TypeInfo._altova_ti_altova_Release_ItemReference]); }
		}
		/// <summary>
		/// Accessor for the CompanyNumber attribute. OrderNumber, Item and ReleaseNumber below
		/// follow the same pattern and differ only in the member entry they are given.
		/// </summary>
		public class MemberAttribute_CompanyNumber {
			Altova.Xml.TypeBase				owner;
			Altova.TypeInfo.MemberInfo		info;

			public MemberAttribute_CompanyNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			
			public System.String Value {
				// The attribute node is located from the member info and then converted to a
				// string under that same member info.
				get { return (System.String) Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				// Writes straight into the owner's current node, so the change is part of the XML
				// document once the call returns.
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
						
			public bool	Exists() {
				// Exists is true exactly when the owner finds an attribute for this member, so a
				// present but empty attribute still counts.
				return owner.GetAttribute(info) != null;
			}
			
			public void	Remove() {
				owner.RemoveAttribute(info);
			}
			
			public Altova.Xml.Meta.Attribute Info {
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}

		/// <summary>
		/// Public and writable; instantiateMembers assigns it, and it stays null until that runs.
		/// </summary>
		public MemberAttribute_CompanyNumber CompanyNumber;
		/// <summary>
		/// Same pattern as CompanyNumber, bound to the OrderNumber member entry.
		/// </summary>
		public class MemberAttribute_OrderNumber {
			Altova.Xml.TypeBase				owner;
			Altova.TypeInfo.MemberInfo		info;

			public MemberAttribute_OrderNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			
			public System.String Value {
				get { return (System.String) Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
						
			public bool	Exists() {
				return owner.GetAttribute(info) != null;
			}
			
			public void	Remove() {
				owner.RemoveAttribute(info);
			}
			
			public Altova.Xml.Meta.Attribute Info {
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}

		public MemberAttribute_OrderNumber OrderNumber;
		/// <summary>
		/// Same pattern as CompanyNumber, bound to the Item member entry.
		/// </summary>
		public class MemberAttribute_Item {
			Altova.Xml.TypeBase				owner;
			Altova.TypeInfo.MemberInfo		info;

			public MemberAttribute_Item(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			
			public System.String Value {
				get { return (System.String) Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
						
			public bool	Exists() {
				return owner.GetAttribute(info) != null;
			}
			
			public void	Remove() {
				owner.RemoveAttribute(info);
			}
			
			public Altova.Xml.Meta.Attribute Info {
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}

		public MemberAttribute_Item Item;
		/// <summary>
		/// Same pattern as CompanyNumber, bound to the ReleaseNumber member entry.
		/// </summary>
		public class MemberAttribute_ReleaseNumber {
			Altova.Xml.TypeBase				owner;
			Altova.TypeInfo.MemberInfo		info;

			public MemberAttribute_ReleaseNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			
			public System.String Value {
				get { return (System.String) Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
						
			public bool	Exists() {
				return owner.GetAttribute(info) != null;
			}
			
			public void	Remove() {
				owner.RemoveAttribute(info);
			}
			
			public Altova.Xml.Meta.Attribute Info {
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}

		public MemberAttribute_ReleaseNumber ReleaseNumber;
		/// <summary>
		/// List-style view of the repeated Release_Item child elements. Each access asks the owner
		/// again, so Count and the indices reflect the tree as it is at that moment.
		/// </summary>
		public class MemberElement_Release_Item2 : IEnumerable {
			Altova.Xml.TypeBase					owner;
			Altova.TypeInfo.MemberInfo			info;

			public MemberElement_Release_Item2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}

			public Release_Item this[int i] { get { return At(i); } }
			
			/// <summary>
			/// Each call wraps the node in a new Release_Item. At(0) and First both return the
			/// first child.
			/// </summary>
			public Release_Item					At(int index) { return new Release_Item(owner.GetElementAt(info, index)); }
			public Release_Item					First { get { return new Release_Item(owner.GetElementFirst(info)); } }
			public Release_Item					Last { get { return new Release_Item(owner.GetElementLast(info)); } }
			/// <summary>
			/// Creates a new child element through the owner and returns it wrapped, ready to be
			/// filled in.
			/// </summary>
			public Release_Item					Append() { return new Release_Item(owner.CreateElement(info)); }
			
			/// <summary>
			/// Derived from Count, so it costs a full count of the matching children.
			/// </summary>
			public bool							Exists { get { return Count > 0; } }
			public int							Count { get { return owner.CountElement(info); } }

			/// <summary>
			/// Remove takes away the children matched by this member, while RemoveAt takes away
			/// only the one at the given index.
			/// </summary>
			public void							Remove() { owner.RemoveElement(info); }
			public void							RemoveAt(int index) { owner.RemoveElementAt(info, index); }

			public IEnumerator					GetEnumerator() {
				// Fetches the matching child nodes from owner.Node and hands their enumerator to
				// Release_Item.Enumerator, so foreach yields Release_Item objects.
				return new Release_Item.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			
			public Altova.Xml.Meta.Element		Info {
				get { return new Altova.Xml.Meta.Element(info); }
			}
		}
		public MemberElement_Release_Item2 Release_Item2;
		/// <summary>
		/// Same collection pattern as Release_Item2, but it wraps the repeated Log children as Log
		/// objects.
		/// </summary>
		public class MemberElement_Log2 : IEnumerable {
			Altova.Xml.TypeBase					owner;
			Altova.TypeInfo.MemberInfo			info;

			public MemberElement_Log2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}

			public Log this[int i] { get { return At(i); } }
			
			public Log					At(int index) { return new Log(owner.GetElementAt(info, index)); }
			public Log					First { get { return new Log(owner.GetElementFirst(info)); } }
			public Log					Last { get { return new Log(owner.GetElementLast(info)); } }
			public Log					Append() { return new Log(owner.CreateElement(info)); }
			
			public bool							Exists { get { return Count > 0; } }
			public int							Count { get { return owner.CountElement(info); } }

			public void							Remove() { owner.RemoveElement(info); }
			public void							RemoveAt(int index) { owner.RemoveElementAt(info, index); }

			public IEnumerator					GetEnumerator() {
				// The enumeration goes through Log.Enumerator, so each item comes out as a Log
				// wrapper.
				return new Log.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			
			public Altova.Xml.Meta.Element		Info {
				get { return new Altova.Xml.Meta.Element(info); }
			}
		}
		public MemberElement_Log2 Log2;

		/// <summary>
		/// The base constructor receives the node first. instantiateMembers then relies on this
		/// object being ready to act as owner for each accessor.
		/// </summary>
		public Release_ItemReference(XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}

		/// <summary>
		/// Builds all six accessors. Each takes its member info from the binder's Members table by
		/// index constant, so an accessor bound to the wrong constant would read or write another
		/// member.
		/// </summary>
		private void instantiateMembers()
		{
			CompanyNumber = new MemberAttribute_CompanyNumber(this, Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_Release_ItemReference_altova_CompanyNumber]);
			OrderNumber = new MemberAttribute_OrderNumber(this, Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_Release_ItemReference_altova_OrderNumber]);
			Item = new MemberAttribute_Item(this, Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_Release_ItemReference_altova_Item]);
			ReleaseNumber = new MemberAttribute_ReleaseNumber(this, Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_Release_ItemReference_altova_ReleaseNumber]);
			Release_Item2 = new MemberElement_Release_Item2(this, Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_Release_ItemReference_altova_Release_Item2]);
			Log2 = new MemberElement_Log2(this, Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_Release_ItemReference_altova_Log2]);
		}

		/// <summary>
		/// Sets this elements xsi:type attribute to the element name of this element.
		/// Use this method if you have to assign an instance of a derived type to a
		/// parent element.
		/// </summary>
		public void SetXsiType()
		{
			// The value is an unqualified name, Release_ItemReference with an empty namespace,
			// written as the attribute type in the XML Schema instance namespace.
			Altova.Xml.XmlTreeOperations.SetAttribute( Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName( "Release_ItemReference", "" ) );
		}
	} // Release_ItemReference
} // XmlV2Class.Purchase_Invoice
