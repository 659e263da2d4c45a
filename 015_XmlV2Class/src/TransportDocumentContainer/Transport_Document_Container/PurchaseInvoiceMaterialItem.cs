/*
 * Wraps one XML element of the complex type registered as PurchaseInvoiceMaterialItem and exposes
 * its ten attributes and six child-element groups as typed accessor objects. The constructor hands
 * the node to the base class and then builds one accessor per member, each holding this wrapper as
 * its owner plus the member info looked up in Transport_Document_Container_TypeInfo.binder. The
 * accessors keep no values of their own. Every read, write, count or removal goes through
 * owner.Node to XmlTreeOperations or to the owner's TypeBase helpers, so the XML tree is the only
 * shared state. Element accessors return fresh wrappers of the child types around the nodes they
 * find or create.
 */
using System;
using System.Xml;
using System.Collections;
using Altova.Types;
using Altova.Xml;
using Altova.Xml.Meta;

namespace XmlV2Class.Transport_Document_Container
{
	/// <summary>
	/// Typed view over a single XmlNode; the node itself is held by the TypeBase base class and
	/// reached through its Node property.
	/// </summary>
	public class PurchaseInvoiceMaterialItem : Altova.Xml.TypeBase
	{
		/// <summary>
		/// The new modifier hides the base class member of the same name. Each get builds a fresh
		/// ComplexType from the binder's type table, so two reads give two distinct objects
		/// describing the same schema type.
		/// </summary>
		new public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Transport_Document_Container_TypeInfo.binder.Types[Transport_Document_Container_TypeInfo._altova_ti_altova_PurchaseInvoiceMaterialItem]);
			}
		}


		/// <summary>
		/// Adapts a plain node enumerator so that foreach over a collection of these elements
		/// yields PurchaseInvoiceMaterialItem objects instead of raw XmlNode values.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			public override object Current
			{
				get
				{
					// Each read of Current wraps the inner node in a new
					// PurchaseInvoiceMaterialItem, so reading Current twice gives two wrapper
					// objects over the same node. The cast assumes the inner enumerator yields
					// XmlNode items.
					return new PurchaseInvoiceMaterialItem((XmlNode) InnerCurrent);
				}
			}
		}

		/// <summary>
		/// The base constructor stores the node before instantiateMembers runs. The accessors
		/// therefore reach a wrapper whose Node is already set, although they only read it lazily
		/// when a member is used.
		/// </summary>
		public PurchaseInvoiceMaterialItem(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		/// <summary>
		/// Public accessor fields filled once by instantiateMembers. Reassigning one would detach
		/// it from this element's member info.
		/// </summary>
		public MemberAttribute_Item Item;
		public MemberAttribute_InvoiceNumber InvoiceNumber;
		public MemberAttribute_Description2 Description2;
		public MemberAttribute_PUMQuantity PUMQuantity;
		public MemberAttribute_CUMQuantity CUMQuantity;
		public MemberAttribute_UnitaryPrice UnitaryPrice;
		public MemberAttribute_Amount Amount;
		public MemberAttribute_Taxes Taxes;
		public MemberAttribute_Total Total;
		public MemberAttribute_ReleaseReference ReleaseReference;
		/// <summary>
		/// CUM and PUM both hold MeasureUnit children. They differ only in the member info they
		/// carry, so each counts, reads and removes only its own element name.
		/// </summary>
		public MemberElement_CUM CUM;
		public MemberElement_PUM PUM;
		public MemberElement_PartModel2 PartModel2;
		public MemberElement_PartBySupplier2 PartBySupplier2;
		public MemberElement_OrderItem OrderItem;
		public MemberElement_ReleaseItem ReleaseItem;

		/// <summary>
		/// Pairs each accessor with its entry in the binder's member table, indexed by the matching
		/// constant. Swapping two constants would make an accessor read and write the wrong
		/// attribute or element without any error at this level.
		/// </summary>
		private void instantiateMembers()
		{
			// Attribute accessors come first and element accessors follow; all share this wrapper
			// as owner.
			Item = new MemberAttribute_Item(this, Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_Item]);
			InvoiceNumber = new MemberAttribute_InvoiceNumber(this, Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_InvoiceNumber]);
			Description2 = new MemberAttribute_Description2(this, Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_Description2]);
			PUMQuantity = new MemberAttribute_PUMQuantity(this, Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_PUMQuantity]);
			CUMQuantity = new MemberAttribute_CUMQuantity(this, Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_CUMQuantity]);
			UnitaryPrice = new MemberAttribute_UnitaryPrice(this, Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_UnitaryPrice]);
			Amount = new MemberAttribute_Amount(this, Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_Amount]);
			Taxes = new MemberAttribute_Taxes(this, Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_Taxes]);
			Total = new MemberAttribute_Total(this, Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_Total]);
			ReleaseReference = new MemberAttribute_ReleaseReference(this, Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_ReleaseReference]);
			// Element accessors get the same owner, so Append and the removal calls change
			// children of this element's node.
			CUM = new MemberElement_CUM(this, Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_CUM]);
			PUM = new MemberElement_PUM(this, Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_PUM]);
			PartModel2 = new MemberElement_PartModel2(this, Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_PartModel2]);
			PartBySupplier2 = new MemberElement_PartBySupplier2(this, Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_PartBySupplier2]);
			OrderItem = new MemberElement_OrderItem(this, Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_OrderItem]);
			ReleaseItem = new MemberElement_ReleaseItem(this, Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_ReleaseItem]);
		}

		// this type will be used in xsi:type attribute
		public void SetXsiType() {
			// Writes the attribute on this element's own node. The attribute name carries the xsi
			// prefix bound to the XML Schema instance namespace URI, and the value is a qualified
			// name with an empty namespace.
			XmlTreeOperations.SetAttribute(
				Node,
				"xsi:type",
				"http://www.w3.org/2001/XMLSchema-instance",
				new XmlQualifiedName("PurchaseInvoiceMaterialItem", ""));
		}
		/// <summary>
		/// Accessor for a string-typed attribute. The pattern repeats in the other attribute
		/// classes below, which differ only in member info and in using string or decimal.
		/// </summary>
		public class MemberAttribute_Item {
			public MemberAttribute_Item(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
	
			public string Value
			{
				get
				{
					// Locates the attribute on the owner's node using the member info, then
					// converts it to text with the same info, so each read reflects the current
					// XML.
					return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set
				{
					// Writes straight into the owner's node through the member info; nothing is
					// cached here, so a later read of Value sees the new text.
					XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			public bool Exists()
			{
				// Presence check through the owner's GetAttribute rather than FindAttribute, which
				// Value uses. The result depends only on whether a node comes back, not on its
				// content.
				return !(owner.GetAttribute(info) == null);
			}
			public void Remove()
			{
				// Deletes the attribute from the owner's node. Exists then reports false until
				// Value is set again.
				owner.RemoveAttribute(info);
			}
			public Altova.Xml.Meta.Attribute Info		
			{
				get
				{
					// Wraps the stored member info in a new metadata object on every access.
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
	
			/// <summary>
			/// owner and info are set only in the constructor, so an accessor stays bound to one
			/// element and one attribute for its lifetime.
			/// </summary>
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
	    }
		/// <summary>
		/// Same string accessor pattern, bound to the InvoiceNumber member entry.
		/// </summary>
		public class MemberAttribute_InvoiceNumber {
			public MemberAttribute_InvoiceNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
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
				return !(owner.GetAttribute(info) == null);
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
	
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
	    }
		/// <summary>
		/// String accessor bound to the Description2 member entry.
		/// </summary>
		public class MemberAttribute_Description2 {
			public MemberAttribute_Description2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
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
				return !(owner.GetAttribute(info) == null);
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
	
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
	    }
		/// <summary>
		/// First of the decimal accessors. The getter converts the found attribute with
		/// CastToDecimal, and the setter passes a decimal to SetValue, which formats it using the
		/// member info.
		/// </summary>
		public class MemberAttribute_PUMQuantity {
			public MemberAttribute_PUMQuantity(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
	
			public decimal Value
			{
				get
				{
					// Conversion depends on both the attribute node and the member info; the same
					// pattern is used for CUMQuantity, UnitaryPrice, Amount, Taxes and Total.
					return XmlTreeOperations.CastToDecimal(XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set
				{
					// The decimal overload of SetValue is selected here because value is a
					// decimal, unlike in the string accessors.
					XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			public bool Exists()
			{
				return !(owner.GetAttribute(info) == null);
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
	
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
	    }
		/// <summary>
		/// Decimal accessor bound to the CUMQuantity member entry; it is independent of the CUM
		/// element accessor.
		/// </summary>
		public class MemberAttribute_CUMQuantity {
			public MemberAttribute_CUMQuantity(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
	
			public decimal Value
			{
				get
				{
					return XmlTreeOperations.CastToDecimal(XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set
				{
					XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			public bool Exists()
			{
				return !(owner.GetAttribute(info) == null);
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
	
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
	    }
		/// <summary>
		/// Decimal accessor bound to the UnitaryPrice member entry. No arithmetic ties it to Amount
		/// or Total here; each attribute is read and written separately.
		/// </summary>
		public class MemberAttribute_UnitaryPrice {
			public MemberAttribute_UnitaryPrice(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
	
			public decimal Value
			{
				get
				{
					return XmlTreeOperations.CastToDecimal(XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set
				{
					XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			public bool Exists()
			{
				return !(owner.GetAttribute(info) == null);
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
	
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
	    }
		/// <summary>
		/// Decimal accessor for Amount. Nothing in this class derives it from other attributes, so
		/// callers must keep any relation between values themselves.
		/// </summary>
		public class MemberAttribute_Amount {
			public MemberAttribute_Amount(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
	
			public decimal Value
			{
				get
				{
					return XmlTreeOperations.CastToDecimal(XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set
				{
					XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			public bool Exists()
			{
				return !(owner.GetAttribute(info) == null);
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
	
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
	    }
		/// <summary>
		/// Decimal accessor bound to the Taxes member entry.
		/// </summary>
		public class MemberAttribute_Taxes {
			public MemberAttribute_Taxes(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
	
			public decimal Value
			{
				get
				{
					return XmlTreeOperations.CastToDecimal(XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set
				{
					XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			public bool Exists()
			{
				return !(owner.GetAttribute(info) == null);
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
	
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
	    }
		/// <summary>
		/// Decimal accessor for Total; like the others it only mirrors the attribute text in the
		/// XML.
		/// </summary>
		public class MemberAttribute_Total {
			public MemberAttribute_Total(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
	
			public decimal Value
			{
				get
				{
					return XmlTreeOperations.CastToDecimal(XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set
				{
					XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			public bool Exists()
			{
				return !(owner.GetAttribute(info) == null);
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
	
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
	    }
		/// <summary>
		/// String accessor bound to the ReleaseReference member entry; the last of the ten
		/// attribute accessors.
		/// </summary>
		public class MemberAttribute_ReleaseReference {
			public MemberAttribute_ReleaseReference(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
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
				return !(owner.GetAttribute(info) == null);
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
	
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
	    }
		/// <summary>
		/// Collection view over the CUM child elements of the owner. It is enumerable and
		/// index-addressable, and every call goes back to the owner's node.
		/// </summary>
		public class MemberElement_CUM : System.Collections.IEnumerable {
			public MemberElement_CUM(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
	
			/// <summary>
			/// The indexer is only a shorthand for At, so both have identical behaviour for any
			/// index.
			/// </summary>
			public MeasureUnit this[int i] {
				get { return At(i); }
			}
	
			public MeasureUnit At(int index)
			{
				// Positional lookup through the owner, wrapped as MeasureUnit. Indexes follow the
				// order used by the owner's element helpers for this member.
				return new MeasureUnit(owner.GetElementAt(info, index));
			}
			public MeasureUnit First
			{
				get
				{
					return new MeasureUnit(owner.GetElementFirst(info));
				}
			}
			public MeasureUnit Last
			{
				get
				{
					return new MeasureUnit(owner.GetElementLast(info));
				}
			}
			public MeasureUnit Append()
			{
				// Creates a new child element for this member under the owner's node and returns
				// it wrapped, so the caller can fill it at once.
				return new MeasureUnit(owner.CreateElement(info));
			}
			public bool Exists
			{
				get
				{
					// Derived from Count, so checking Exists costs a full count. For example, with
					// two CUM children Count is 2 and Exists is true; after RemoveAt(0) Count is 1
					// and Exists stays true.
					return Count > 0;
				}
			}
			public int Count
			{
				get
				{
					// Counted live on each call, so the value changes as soon as Append, Remove or
					// RemoveAt alter the tree.
					return owner.CountElement(info);
				}
			}
			public void Remove()
			{
				// Remove takes no index and is handed only the member info, while RemoveAt targets
				// one position; which children Remove deletes is decided by the owner's
				// RemoveElement.
				owner.RemoveElement(info);
			}
			public void RemoveAt(int index)
			{
				// Removing by index shifts later children down, so loops that remove by ascending
				// index skip elements unless they adjust the index.
				owner.RemoveElementAt(info, index);
			}
			public System.Collections.IEnumerator GetEnumerator()
			{
				// Builds the node list through XmlTreeOperations.GetElements and wraps its
				// enumerator in MeasureUnit.Enumerator, so foreach yields MeasureUnit objects
				// rather than XmlNode values.
				return new MeasureUnit.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			public Altova.Xml.Meta.Element Info
			{
				get
				{
					return new Altova.Xml.Meta.Element(info);
				}
			}
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
		}
		/// <summary>
		/// Same collection pattern as CUM, holding MeasureUnit children under the PUM member entry.
		/// </summary>
		public class MemberElement_PUM : System.Collections.IEnumerable {
			public MemberElement_PUM(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
	
			public MeasureUnit this[int i] {
				get { return At(i); }
			}
	
			public MeasureUnit At(int index)
			{
				return new MeasureUnit(owner.GetElementAt(info, index));
			}
			public MeasureUnit First
			{
				get
				{
					return new MeasureUnit(owner.GetElementFirst(info));
				}
			}
			public MeasureUnit Last
			{
				get
				{
					return new MeasureUnit(owner.GetElementLast(info));
				}
			}
			public MeasureUnit Append()
			{
				return new MeasureUnit(owner.CreateElement(info));
			}
			public bool Exists
			{
				get
				{
					return Count > 0;
				}
			}
			public int Count
			{
				get
				{
					return owner.CountElement(info);
				}
			}
			public void Remove()
			{
				owner.RemoveElement(info);
			}
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}
			public System.Collections.IEnumerator GetEnumerator()
			{
				return new MeasureUnit.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			public Altova.Xml.Meta.Element Info
			{
				get
				{
					return new Altova.Xml.Meta.Element(info);
				}
			}
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
		}
		/// <summary>
		/// Collection view whose items are wrapped as PartModel; Append, First, Last and At all
		/// return that type.
		/// </summary>
		public class MemberElement_PartModel2 : System.Collections.IEnumerable {
			public MemberElement_PartModel2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
	
			public PartModel this[int i] {
				get { return At(i); }
			}
	
			public PartModel At(int index)
			{
				return new PartModel(owner.GetElementAt(info, index));
			}
			public PartModel First
			{
				get
				{
					return new PartModel(owner.GetElementFirst(info));
				}
			}
			public PartModel Last
			{
				get
				{
					return new PartModel(owner.GetElementLast(info));
				}
			}
			public PartModel Append()
			{
				return new PartModel(owner.CreateElement(info));
			}
			public bool Exists
			{
				get
				{
					return Count > 0;
				}
			}
			public int Count
			{
				get
				{
					return owner.CountElement(info);
				}
			}
			public void Remove()
			{
				owner.RemoveElement(info);
			}
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}
			public System.Collections.IEnumerator GetEnumerator()
			{
				return new PartModel.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			public Altova.Xml.Meta.Element Info
			{
				get
				{
					return new Altova.Xml.Meta.Element(info);
				}
			}
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
		}
		/// <summary>
		/// Collection view for PartBySupplier2, yielding PartBySupplier wrappers; the pattern
		/// matches the other element accessors.
		/// </summary>
		public class MemberElement_PartBySupplier2 : System.Collections.IEnumerable {
			public MemberElement_PartBySupplier2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
	
			public PartBySupplier this[int i] {
				get { return At(i); }
			}
	
			public PartBySupplier At(int index)
			{
				return new PartBySupplier(owner.GetElementAt(info, index));
			}
			public PartBySupplier First
			{
				get
				{
					return new PartBySupplier(owner.GetElementFirst(info));
				}
			}
			public PartBySupplier Last
			{
				get
				{
					return new PartBySupplier(owner.GetElementLast(info));
				}
			}
			public PartBySupplier Append()
			{
				return new PartBySupplier(owner.CreateElement(info));
			}
			public bool Exists
			{
				get
				{
					return Count > 0;
				}
			}
			public int Count
			{
				get
				{
					return owner.CountElement(info);
				}
			}
			public void Remove()
			{
				owner.RemoveElement(info);
			}
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}
			public System.Collections.IEnumerator GetEnumerator()
			{
				return new PartBySupplier.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			public Altova.Xml.Meta.Element Info
			{
				get
				{
					return new Altova.Xml.Meta.Element(info);
				}
			}
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
		}
		/// <summary>
		/// Collection view for OrderItem, returning Purchase_Order_Item wrappers; its enumerator
		/// comes from that type's nested Enumerator class.
		/// </summary>
		public class MemberElement_OrderItem : System.Collections.IEnumerable {
			public MemberElement_OrderItem(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
	
			public Purchase_Order_Item this[int i] {
				get { return At(i); }
			}
	
			public Purchase_Order_Item At(int index)
			{
				return new Purchase_Order_Item(owner.GetElementAt(info, index));
			}
			public Purchase_Order_Item First
			{
				get
				{
					return new Purchase_Order_Item(owner.GetElementFirst(info));
				}
			}
			public Purchase_Order_Item Last
			{
				get
				{
					return new Purchase_Order_Item(owner.GetElementLast(info));
				}
			}
			public Purchase_Order_Item Append()
			{
				return new Purchase_Order_Item(owner.CreateElement(info));
			}
			public bool Exists
			{
				get
				{
					return Count > 0;
				}
			}
			public int Count
			{
				get
				{
					return owner.CountElement(info);
				}
			}
			public void Remove()
			{
				owner.RemoveElement(info);
			}
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}
			public System.Collections.IEnumerator GetEnumerator()
			{
				return new Purchase_Order_Item.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			public Altova.Xml.Meta.Element Info
			{
				get
				{
					return new Altova.Xml.Meta.Element(info);
				}
			}
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
		}
		/// <summary>
		/// Collection view for ReleaseItem, returning Release_Item wrappers. It has no link to the
		/// ReleaseReference attribute; each is stored and changed on its own.
		/// </summary>
		public class MemberElement_ReleaseItem : System.Collections.IEnumerable {
			public MemberElement_ReleaseItem(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
	
			public Release_Item this[int i] {
				get { return At(i); }
			}
	
			public Release_Item At(int index)
			{
				return new Release_Item(owner.GetElementAt(info, index));
			}
			public Release_Item First
			{
				get
				{
					return new Release_Item(owner.GetElementFirst(info));
				}
			}
			public Release_Item Last
			{
				get
				{
					return new Release_Item(owner.GetElementLast(info));
				}
			}
			public Release_Item Append()
			{
				return new Release_Item(owner.CreateElement(info));
			}
			public bool Exists
			{
				get
				{
					return Count > 0;
				}
			}
			public int Count
			{
				get
				{
					return owner.CountElement(info);
				}
			}
			public void Remove()
			{
				owner.RemoveElement(info);
			}
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}
			public System.Collections.IEnumerator GetEnumerator()
			{
				// Enumeration takes its nodes from XmlTreeOperations.GetElements on the owner's
				// node at the moment GetEnumerator is called.
				return new Release_Item.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			public Altova.Xml.Meta.Element Info
			{
				get
				{
					return new Altova.Xml.Meta.Element(info);
				}
			}
			/// <summary>
			/// As in every accessor, these two fields are the only state held; all content lives in
			/// the owner's XML node.
			/// </summary>
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
		}
	}
}
