/*
 * Wraps XML DOM nodes in typed objects for a sales-invoice schema, and keeps no copy of the data:
 * every read and write goes straight to the wrapped XmlNode through XmlTreeOperations or the
 * TypeBase helpers. Currency and Description build one accessor object per attribute or child
 * element when constructed. Each accessor pairs the owning wrapper with a MemberInfo taken from
 * Sales_Invoice_TypeInfo.binder. Currency's Description2 accessor exposes repeated Description
 * child elements, creating a fresh Description wrapper on each access. DocumentType has no members
 * and only declares a set of enumeration codes.
 */
using System;
using System.Xml;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Altova;
using Altova.Xml;
using Altova.Types;
using Altova.TypeInfo;

namespace XmlV2Class
{
	namespace Sales_Invoice
	{
		// derived complex types
		public class Currency : Altova.Xml.TypeBase
		{
			/// <summary>
			/// These accessor fields stay null until instantiateMembers runs in the constructor,
			/// and they are public and writable, so reassigning one detaches it from its binder
			/// entry.
			/// </summary>
			public Currency.MemberAttribute_Name Name;
			public Currency.MemberAttribute_ISOCodeCountry ISOCodeCountry;
			public Currency.MemberAttribute_ISOCode ISOCode;
			public Currency.MemberAttribute_Active Active;
			public Currency.MemberAttribute_CustomCode CustomCode;
			public Currency.MemberElement_Description2 Description2;
			/// <summary>
			/// Each access builds a new ComplexType around the binder's Types entry for Currency,
			/// so callers receive a fresh object rather than a shared one.
			/// </summary>
			public static Altova.Xml.Meta.ComplexType StaticInfo {
				get {
					return new Altova.Xml.Meta.ComplexType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_Currency]);
				}
			}

			/// <summary>
			/// Turns each item from the inner enumerator into a Currency wrapper when Current is
			/// read; an item that is not an XmlNode makes the cast throw InvalidCastException.
			/// </summary>
			internal class Enumerator : Altova.Xml.EnumeratorBase
			{
				public Enumerator(IEnumerator inner) : base(inner) {
				}
				public override object Current {
					get {
						return new Currency((XmlNode) InnerCurrent);
					}
				}
			}
			/// <summary>
			/// The base constructor stores the node first, so the accessors created next can reach
			/// it through owner.Node.
			/// </summary>
			public Currency(XmlNode init) : base(init) {
				instantiateMembers();
			}

			/// <summary>
			/// Each index constant selects the MemberInfo the accessor will use for every lookup,
			/// so pairing an accessor with the wrong constant would make it read and write a
			/// different attribute or element.
			/// </summary>
			private void instantiateMembers()
			{
				Name = new Currency.MemberAttribute_Name(this, Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_Currency_altova_Name]);
				ISOCodeCountry = new Currency.MemberAttribute_ISOCodeCountry(this, Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_Currency_altova_ISOCodeCountry]);
				ISOCode = new Currency.MemberAttribute_ISOCode(this, Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_Currency_altova_ISOCode]);
				Active = new Currency.MemberAttribute_Active(this, Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_Currency_altova_Active]);
				CustomCode = new Currency.MemberAttribute_CustomCode(this, Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_Currency_altova_CustomCode]);
				Description2 = new Currency.MemberElement_Description2(this, Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_Currency_altova_Description2]);
			}
			public void SetXsiType()
			{
// Writes an xsi:type attribute in the XML Schema instance namespace whose value is the name
// Currency with an empty namespace.
XmlTreeOperations.SetAttribute(this.Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("Currency", ""));
			}
			/// <summary>
			/// Holds only the owner and its MemberInfo, with no value of its own, so the getter
			/// always reflects the node's current content.
			/// </summary>
			public class MemberAttribute_Name
			{
				private Altova.Xml.TypeBase owner;
				private Altova.TypeInfo.MemberInfo info;
				public MemberAttribute_Name(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
					this.owner = owner;
					this.info = info;
				}
				public string Value {
					// FindAttribute locates the attribute from info and CastToString converts it
					// using the same info; Exists checks separately, testing owner.GetAttribute
					// against null.
					get { return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info); }
					set { XmlTreeOperations.SetValue(owner.Node, info, value); }
				}
				public bool Exists() { return owner.GetAttribute(info) != null; }
				public void Remove() { owner.RemoveAttribute(info); }
				public Altova.Xml.Meta.Attribute Info {
					get { return new Altova.Xml.Meta.Attribute(this.info); }
				}
			}
			public class MemberAttribute_ISOCodeCountry
			{
				private Altova.Xml.TypeBase owner;
				private Altova.TypeInfo.MemberInfo info;
				public MemberAttribute_ISOCodeCountry(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
					this.owner = owner;
					this.info = info;
				}
				public string Value {
					get { return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info); }
					set { XmlTreeOperations.SetValue(owner.Node, info, value); }
				}
				public bool Exists() { return owner.GetAttribute(info) != null; }
				public void Remove() { owner.RemoveAttribute(info); }
				public Altova.Xml.Meta.Attribute Info {
					get { return new Altova.Xml.Meta.Attribute(this.info); }
				}
			}
			public class MemberAttribute_ISOCode
			{
				private Altova.Xml.TypeBase owner;
				private Altova.TypeInfo.MemberInfo info;
				public MemberAttribute_ISOCode(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
					this.owner = owner;
					this.info = info;
				}
				public string Value {
					get { return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info); }
					set { XmlTreeOperations.SetValue(owner.Node, info, value); }
				}
				public bool Exists() { return owner.GetAttribute(info) != null; }
				public void Remove() { owner.RemoveAttribute(info); }
				public Altova.Xml.Meta.Attribute Info {
					get { return new Altova.Xml.Meta.Attribute(this.info); }
				}
			}
			public class MemberAttribute_Active
			{
				private Altova.Xml.TypeBase owner;
				private Altova.TypeInfo.MemberInfo info;
				public MemberAttribute_Active(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
					this.owner = owner;
					this.info = info;
				}
				/// <summary>
				/// The one Currency attribute typed as bool: reading goes through CastToBool and
				/// writing passes a bool to SetValue, unlike the string attributes beside it.
				/// </summary>
				public bool Value {
					get { return XmlTreeOperations.CastToBool(XmlTreeOperations.FindAttribute(owner.Node, info), info); }
					set { XmlTreeOperations.SetValue(owner.Node, info, value); }
				}
				public bool Exists() { return owner.GetAttribute(info) != null; }
				public void Remove() { owner.RemoveAttribute(info); }
				public Altova.Xml.Meta.Attribute Info {
					get { return new Altova.Xml.Meta.Attribute(this.info); }
				}
			}
			public class MemberAttribute_CustomCode
			{
				private Altova.Xml.TypeBase owner;
				private Altova.TypeInfo.MemberInfo info;
				public MemberAttribute_CustomCode(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
					this.owner = owner;
					this.info = info;
				}
				public string Value {
					get { return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info); }
					set { XmlTreeOperations.SetValue(owner.Node, info, value); }
				}
				public bool Exists() { return owner.GetAttribute(info) != null; }
				public void Remove() { owner.RemoveAttribute(info); }
				public Altova.Xml.Meta.Attribute Info {
					get { return new Altova.Xml.Meta.Attribute(this.info); }
				}
			}
			/// <summary>
			/// Gives list-like access to all Description2 children of the owner node. Nothing is
			/// cached: Count, indexing and enumeration ask the owner again on every call.
			/// </summary>
			public class MemberElement_Description2 : System.Collections.IEnumerable
			{
				private Altova.Xml.TypeBase owner;
				private Altova.TypeInfo.MemberInfo info;
				public MemberElement_Description2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
					this.owner = owner;
					this.info = info;
				}

				/// <summary>
				/// Delegates to At, so this[2] and At(2) both wrap the element the owner's
				/// GetElementAt returns for index 2.
				/// </summary>
				public Description this[int i] { get { return At(i); } }
				public Description At(int index) {
					return new Description(this.owner.GetElementAt(info, index));
				}
				/// <summary>
				/// First and Last each wrap whatever the owner returns, creating a new Description
				/// on every read.
				/// </summary>
				public Description First {
					get { return new Description(this.owner.GetElementFirst(info)); }
				}
				public Description Last {
					get { return new Description(this.owner.GetElementLast(info)); }
				}
				
				/// <summary>
				/// Asks the owner to create a new element for this member and returns a wrapper for
				/// it, so values can be set on the result at once.
				/// </summary>
				public Description Append() {
					return new Description(this.owner.CreateElement(info));
				}
				/// <summary>
				/// Computed from Count, so each check counts the elements again; with no
				/// Description2 children Count is 0 and Exists is false.
				/// </summary>
				public bool Exists { get { return Count > 0; } }
				public int Count {
					get { return this.owner.CountElement(this.info); }
				}
				public void Remove() { this.owner.RemoveElement(this.info); }
				public void RemoveAt(int index) { this.owner.RemoveElementAt(this.info, index); }

				/// <summary>
				/// Enumerates the nodes from XmlTreeOperations.GetElements and wraps each one as a
				/// Description only when Current is read.
				/// </summary>
				public IEnumerator GetEnumerator() {
					return new Description.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
				}
			
				public Altova.Xml.Meta.Element Info {
					get { return new Altova.Xml.Meta.Element(this.info); }
				}
			}
		}
		/// <summary>
		/// Holds two string attributes and follows the same wrapper pattern as Currency;
		/// Currency.Description2 hands these out.
		/// </summary>
		public class Description : Altova.Xml.TypeBase
		{
			public Description.MemberAttribute_DisplayDescription DisplayDescription;
			public Description.MemberAttribute_Culture Culture;
			public static Altova.Xml.Meta.ComplexType StaticInfo {
				get {
					return new Altova.Xml.Meta.ComplexType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_Description]);
				}
			}

			internal class Enumerator : Altova.Xml.EnumeratorBase
			{
				public Enumerator(IEnumerator inner) : base(inner) {
				}
				public override object Current {
					get {
						return new Description((XmlNode) InnerCurrent);
					}
				}
			}
			/// <summary>
			/// Accessors are created here after the base stores the node, the same order Currency
			/// uses.
			/// </summary>
			public Description(XmlNode init) : base(init) {
				instantiateMembers();
			}

			private void instantiateMembers()
			{
				DisplayDescription = new Description.MemberAttribute_DisplayDescription(this, Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_Description_altova_DisplayDescription]);
				Culture = new Description.MemberAttribute_Culture(this, Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_Description_altova_Culture]);
			}
			public void SetXsiType()
			{
XmlTreeOperations.SetAttribute(this.Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("Description", ""));
			}
			public class MemberAttribute_DisplayDescription
			{
				private Altova.Xml.TypeBase owner;
				private Altova.TypeInfo.MemberInfo info;
				public MemberAttribute_DisplayDescription(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
					this.owner = owner;
					this.info = info;
				}
				public string Value {
					get { return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info); }
					set { XmlTreeOperations.SetValue(owner.Node, info, value); }
				}
				public bool Exists() { return owner.GetAttribute(info) != null; }
				public void Remove() { owner.RemoveAttribute(info); }
				public Altova.Xml.Meta.Attribute Info {
					get { return new Altova.Xml.Meta.Attribute(this.info); }
				}
			}
			public class MemberAttribute_Culture
			{
				private Altova.Xml.TypeBase owner;
				private Altova.TypeInfo.MemberInfo info;
				public MemberAttribute_Culture(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
					this.owner = owner;
					this.info = info;
				}
				public string Value {
					get { return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info); }
					set { XmlTreeOperations.SetValue(owner.Node, info, value); }
				}
				public bool Exists() { return owner.GetAttribute(info) != null; }
				public void Remove() { owner.RemoveAttribute(info); }
				public Altova.Xml.Meta.Attribute Info {
					get { return new Altova.Xml.Meta.Attribute(this.info); }
				}
			}
		}
		public class DocumentType : Altova.Xml.TypeBase
		{
			/// <summary>
			/// Unlike the two complex types, it is described by a SimpleType built from the
			/// binder's DocumentType entry.
			/// </summary>
			public static Altova.Xml.Meta.SimpleType StaticInfo {
				get {
					return new Altova.Xml.Meta.SimpleType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_DocumentType]);
				}
			}
			/// <summary>
			/// instantiateMembers is empty, so apart from the node held by TypeBase this wrapper
			/// carries nothing of its own.
			/// </summary>
			public DocumentType(XmlNode init) : base(init) {
				instantiateMembers();
			}

			private void instantiateMembers()
			{
			}
			/// <summary>
			/// Without explicit values the members are numbered from 0 in declaration order: ePQU
			/// is 0, eLPO is 1 and eSER is 15. Invalid is set to -1, outside that range.
			/// </summary>
			public enum EnumValues : int
			{
				ePQU,
				eLPO,
				ePOR,
				ePRE,
				eMMI,
				ePIN,
				eTDO,
				eCRE,
				eYRE,
				eWRE,
				eLBI,
				eGALDARIO,
				eCOR,
				eSOR,
				eSEI,
				eSER,
				Invalid = -1
			};
		}
	} // namepspace Sales_Invoice
} // namespace XmlV2Class
