/*
 * Gives a typed view over an existing XmlNode for the schema complex type
 * PurchaseInvoiceMaterialItem. The constructor hands the node to TypeBase and then builds one
 * accessor object for each of the ten attributes and six child elements. Each accessor stores this
 * wrapper as its owner and a MemberInfo taken from GoodsTransferProof_TypeInfo.binder.Members by a
 * fixed index constant. Every read or write goes straight to owner.Node through XmlTreeOperations
 * or TypeBase helpers, so all state lives in the XML tree and no values are cached. Element
 * accessors and the nested Enumerator build a fresh typed wrapper around a child node on each
 * call, so two reads give different wrapper objects over the same node.
 */
using System;
using System.Collections;
using System.Xml;
using System.Xml.Schema;
using System.Reflection;
using Altova.Xml;
using Altova.Types;
using Altova.XmlSchema;
using Altova.XmlSchema.XsdParticle;
using XmlV2Class.GoodsTransferProof;

namespace XmlV2Class.GoodsTransferProof
{
	/// <summary>
	///  Complex type "PurchaseInvoiceMaterialItem".
	/// </summary>
	public class PurchaseInvoiceMaterialItem : Altova.Xml.TypeBase
	{
		#region constructors

		/// <summary>
		/// Each get builds a new ComplexType from the binder's Types table at this type's index.
		/// Because the property is declared static new, it hides the base member of the same name,
		/// and the type named at the call site decides which one runs.
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo {
			get { return new Altova.Xml.Meta.ComplexType(GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_PurchaseInvoiceMaterialItem]); }
		}

		// Create a PurchaseInvoiceMaterialItem node with all mandatory members
		public PurchaseInvoiceMaterialItem(XmlNode init) : base(init) {
			// The sixteen member fields are assigned only here, after the base constructor has
			// returned, so they stay null for any code that runs inside TypeBase's constructor.
			instantiateMembers();
		}

		/// <summary>
		/// Every accessor gets this as its owner, so they all act on this wrapper's Node. The
		/// MemberInfo each one receives is the only thing that ties it to a particular attribute or
		/// element name. No assignment depends on another, so their order does not matter.
		/// </summary>
		private void instantiateMembers()
		{
			// This line and the nine after it wire the ten attribute accessors. Four are
			// string-valued (Item, InvoiceNumber, Description2, ReleaseReference) and six are
			// decimal-valued.
			Item = new MemberAttribute_Item( this , GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_Item]);
			InvoiceNumber = new MemberAttribute_InvoiceNumber( this , GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_InvoiceNumber]);
			Description2 = new MemberAttribute_Description2( this , GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_Description2]);
			PUMQuantity = new MemberAttribute_PUMQuantity( this , GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_PUMQuantity]);
			CUMQuantity = new MemberAttribute_CUMQuantity( this , GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_CUMQuantity]);
			UnitaryPrice = new MemberAttribute_UnitaryPrice( this , GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_UnitaryPrice]);
			Amount = new MemberAttribute_Amount( this , GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_Amount]);
			Taxes = new MemberAttribute_Taxes( this , GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_Taxes]);
			Total = new MemberAttribute_Total( this , GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_Total]);
			ReleaseReference = new MemberAttribute_ReleaseReference( this , GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_ReleaseReference]);
			// The six element accessors start here. CUM and PUM both produce MeasureUnit wrappers
			// and are told apart only by the MemberInfo they receive.
			CUM = new MemberElement_CUM(this, GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_CUM]);
			PUM = new MemberElement_PUM(this, GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_PUM]);
			PartModel2 = new MemberElement_PartModel2(this, GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_PartModel2]);
			PartBySupplier2 = new MemberElement_PartBySupplier2(this, GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_PartBySupplier2]);
			OrderItem = new MemberElement_OrderItem(this, GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_OrderItem]);
			ReleaseItem = new MemberElement_ReleaseItem(this, GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_ReleaseItem]);
		}

		// Set xsi:type attribute to PurchaseInvoiceMaterialItem
		public void SetXsiType()
		{
			// Writes xsi:type in the XML Schema instance namespace so the node names this complex
			// type explicitly. A reader that resolves types through xsi:type can then pick this
			// type even where a different declared type is expected. Calling it again goes through
			// SetAttribute with the same values.
			XmlTreeOperations.SetAttribute(this.Node, "xsi:type",
				 "http://www.w3.org/2001/XMLSchema-instance",
				 new XmlQualifiedName("PurchaseInvoiceMaterialItem", ""));
		}

		#endregion // constructors
		#region Enumerator


		/// <summary>
		/// Adapts a plain IEnumerator of XmlNode objects into one that yields
		/// PurchaseInvoiceMaterialItem wrappers. It is internal, so only code in this assembly can
		/// use it.
		/// </summary>
		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base (inner) { }
			/// <summary>
			/// A new wrapper is built on every read of Current, and its constructor runs
			/// instantiateMembers again. The explicit cast throws InvalidCastException if the inner
			/// enumerator yields something that is not an XmlNode.
			/// </summary>
			public override object Current { get { return new PurchaseInvoiceMaterialItem((XmlNode)InnerCurrent); } }
		}

		#endregion // Enumerator
		#region attributes

		/// <summary>
		/// Accessor for one string attribute. The nine other attribute classes below use the same
		/// shape: they hold only the owner and the MemberInfo and keep no copy of the value.
		/// </summary>
		public class MemberAttribute_Item
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Item(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}

			public string Value
			{
				// Finds the attribute on owner.Node using info and converts it with CastToString.
				// What comes back when the attribute is absent depends on those helpers, so call
				// Exists first where absence matters.
				get { return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				// SetValue receives the node and info rather than an attribute node, so the same
				// call serves both an attribute that already exists and one that does not exist
				// yet.
				set { XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			public bool Exists()
			{
				// Presence is checked through owner.GetAttribute, which is a different path from
				// the FindAttribute call that Value uses. The result is true only when that lookup
				// returns a non-null result.
				return !(owner.GetAttribute(info) == null);
			}
			public void Remove()
			{
				// Removal also goes through the owner, which finds the attribute by info, so this
				// accessor stays usable afterwards: Exists turns false and a later Value set
				// writes the attribute again.
				owner.RemoveAttribute(info);
			}
			public Altova.Xml.Meta.Attribute Info
			{
				// A new metadata wrapper is built on each access. Compare the contents rather than
				// the references if equality is needed.
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}
		/// <summary>
		/// Public field set once in instantiateMembers. Assigning another object to it changes
		/// which accessor callers reach, but not the XML.
		/// </summary>
		public MemberAttribute_Item Item;

		public class MemberAttribute_InvoiceNumber
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_InvoiceNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}

			public string Value
			{
				get { return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				// String setter for InvoiceNumber. It hands the text to SetValue unchanged, and
				// any check against the schema type happens outside this class.
				set { XmlTreeOperations.SetValue(owner.Node, info, value); }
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
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}
		public MemberAttribute_InvoiceNumber InvoiceNumber;

		public class MemberAttribute_Description2
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Description2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}

			public string Value
			{
				get { return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { XmlTreeOperations.SetValue(owner.Node, info, value); }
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
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}
		public MemberAttribute_Description2 Description2;

		public class MemberAttribute_PUMQuantity
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_PUMQuantity(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// The decimal getter uses CastToDecimal in place of CastToString. decimal keeps
			/// base-10 values exact, so 0.1m + 0.2m equals 0.3m exactly, which a double sum would
			/// not.
			/// </summary>
			public decimal Value
			{
				get { return XmlTreeOperations.CastToDecimal(XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				// The decimal overload of SetValue writes the new value onto the owner node, so
				// quantities and money amounts never pass through a floating-point type here.
				set { XmlTreeOperations.SetValue(owner.Node, info, value); }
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
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}
		public MemberAttribute_PUMQuantity PUMQuantity;

		public class MemberAttribute_CUMQuantity
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_CUMQuantity(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}

			public decimal Value
			{
				// Same decimal pattern as PUMQuantity, bound by its MemberInfo to the CUMQuantity
				// attribute.
				get { return XmlTreeOperations.CastToDecimal(XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { XmlTreeOperations.SetValue(owner.Node, info, value); }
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
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}
		public MemberAttribute_CUMQuantity CUMQuantity;

		public class MemberAttribute_UnitaryPrice
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_UnitaryPrice(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}

			public decimal Value
			{
				get { return XmlTreeOperations.CastToDecimal(XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { XmlTreeOperations.SetValue(owner.Node, info, value); }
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
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}
		public MemberAttribute_UnitaryPrice UnitaryPrice;

		public class MemberAttribute_Amount
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Amount(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}

			public decimal Value
			{
				// Amount is read on its own. Nothing in this class relates it to UnitaryPrice
				// times a quantity, so keeping those attributes consistent is left to the caller.
				get { return XmlTreeOperations.CastToDecimal(XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { XmlTreeOperations.SetValue(owner.Node, info, value); }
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
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}
		public MemberAttribute_Amount Amount;

		public class MemberAttribute_Taxes
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Taxes(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}

			public decimal Value
			{
				get { return XmlTreeOperations.CastToDecimal(XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { XmlTreeOperations.SetValue(owner.Node, info, value); }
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
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}
		public MemberAttribute_Taxes Taxes;

		public class MemberAttribute_Total
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Total(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// Total is likewise independent. Setting Amount or Taxes does not update it, so a
			/// value of 100 plus 16 does not make Total 116 unless the caller writes it.
			/// </summary>
			public decimal Value
			{
				get { return XmlTreeOperations.CastToDecimal(XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { XmlTreeOperations.SetValue(owner.Node, info, value); }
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
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}
		public MemberAttribute_Total Total;

		public class MemberAttribute_ReleaseReference
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_ReleaseReference(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}

			public string Value
			{
				// ReleaseReference is string-typed, unlike the decimal attributes just before it.
				get { return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { XmlTreeOperations.SetValue(owner.Node, info, value); }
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
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}
		public MemberAttribute_ReleaseReference ReleaseReference;

		#endregion // attributes

		#region elements

		/// <summary>
		/// Collection view over the CUM child elements, each wrapped as MeasureUnit. The five other
		/// element classes below copy this shape and differ only in the wrapper type they build.
		/// </summary>
		public class MemberElement_CUM : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberElement_CUM(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// The indexer only forwards to At, so both share the same range behaviour, which
			/// GetElementAt in the owner decides.
			/// </summary>
			public MeasureUnit this[int i] { get { return At(i); } }
			public MeasureUnit At(int index)
			{
				// The index is passed through unchanged. GetElementAt picks the child for info at
				// that position, and a new MeasureUnit is wrapped around it on every call.
				return new MeasureUnit(owner.GetElementAt(info, index));
			}
			public MeasureUnit First
			{
				// First and Last go to separate owner helpers rather than using At(0) and At(Count
				// - 1), so they cost no counting pass.
				get { return new MeasureUnit(owner.GetElementFirst(info)); }
			}
			public MeasureUnit Last
			{
				get { return new MeasureUnit(owner.GetElementLast(info)); }
			}
			public MeasureUnit Append()
			{
				// CreateElement adds a new child node for info to the owner's node, and the
				// wrapper returned here is the way to fill that new child in.
				return new MeasureUnit(owner.CreateElement(info));
			}
			/// <summary>
			/// Exists is derived from Count, so each check recounts the children. For example, zero
			/// CUM children gives Count 0 and Exists false.
			/// </summary>
			public bool Exists { get { return Count > 0; } }
			public int Count
			{
				get { return owner.CountElement(info);  }
			}
			public void Remove()
			{
				// Remove clears the member through RemoveElement with only info, while RemoveAt
				// targets a single child by index. The two are different operations.
				owner.RemoveElement(info);
			}
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}
			public System.Collections.IEnumerator GetEnumerator()
			{
				// GetElements collects the matching children of owner.Node, and
				// MeasureUnit.Enumerator wraps each one as the loop reaches it. A foreach over CUM
				// therefore yields MeasureUnit objects even though the interface is non-generic.
				return new MeasureUnit.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			public Altova.Xml.Meta.Element Info
			{
				// Element metadata is rebuilt on every access, in the same way as the attribute
				// Info properties.
				get { return new Altova.Xml.Meta.Element(info); }
			}
		}
		public MemberElement_CUM CUM;

		/// <summary>
		/// Same pattern and the same MeasureUnit wrapper as CUM. Only the MemberInfo differs, so
		/// mixing up CUM and PUM compiles without error but reaches a different child element.
		/// </summary>
		public class MemberElement_PUM : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberElement_PUM(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}

			public MeasureUnit this[int i] { get { return At(i); } }
			public MeasureUnit At(int index)
			{
				return new MeasureUnit(owner.GetElementAt(info, index));
			}
			public MeasureUnit First
			{
				get { return new MeasureUnit(owner.GetElementFirst(info)); }
			}
			public MeasureUnit Last
			{
				get { return new MeasureUnit(owner.GetElementLast(info)); }
			}
			public MeasureUnit Append()
			{
				return new MeasureUnit(owner.CreateElement(info));
			}
			public bool Exists { get { return Count > 0; } }
			public int Count
			{
				get { return owner.CountElement(info);  }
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
				return new MeasureUnit.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			public Altova.Xml.Meta.Element Info
			{
				get { return new Altova.Xml.Meta.Element(info); }
			}
		}
		public MemberElement_PUM PUM;

		/// <summary>
		/// Exposes the PartModel2 children as PartModel wrappers. The member name and the wrapper
		/// type differ, so look for PartModel when following the type.
		/// </summary>
		public class MemberElement_PartModel2 : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberElement_PartModel2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}

			public PartModel this[int i] { get { return At(i); } }
			public PartModel At(int index)
			{
				return new PartModel(owner.GetElementAt(info, index));
			}
			public PartModel First
			{
				get { return new PartModel(owner.GetElementFirst(info)); }
			}
			public PartModel Last
			{
				get { return new PartModel(owner.GetElementLast(info)); }
			}
			public PartModel Append()
			{
				return new PartModel(owner.CreateElement(info));
			}
			public bool Exists { get { return Count > 0; } }
			public int Count
			{
				get { return owner.CountElement(info);  }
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
				// Enumerates through PartModel.Enumerator, so each item produced by a foreach is a
				// PartModel.
				return new PartModel.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			public Altova.Xml.Meta.Element Info
			{
				get { return new Altova.Xml.Meta.Element(info); }
			}
		}
		public MemberElement_PartModel2 PartModel2;

		/// <summary>
		/// Exposes the PartBySupplier2 children as PartBySupplier wrappers, with the same
		/// delegation to the owner as the other element classes.
		/// </summary>
		public class MemberElement_PartBySupplier2 : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberElement_PartBySupplier2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}

			public PartBySupplier this[int i] { get { return At(i); } }
			public PartBySupplier At(int index)
			{
				return new PartBySupplier(owner.GetElementAt(info, index));
			}
			public PartBySupplier First
			{
				get { return new PartBySupplier(owner.GetElementFirst(info)); }
			}
			public PartBySupplier Last
			{
				get { return new PartBySupplier(owner.GetElementLast(info)); }
			}
			public PartBySupplier Append()
			{
				return new PartBySupplier(owner.CreateElement(info));
			}
			public bool Exists { get { return Count > 0; } }
			public int Count
			{
				get { return owner.CountElement(info);  }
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
				return new PartBySupplier.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			public Altova.Xml.Meta.Element Info
			{
				get { return new Altova.Xml.Meta.Element(info); }
			}
		}
		public MemberElement_PartBySupplier2 PartBySupplier2;

		/// <summary>
		/// Exposes the OrderItem children as Purchase_Order_Item wrappers. Append adds a new child
		/// through the owner's CreateElement.
		/// </summary>
		public class MemberElement_OrderItem : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberElement_OrderItem(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}

			public Purchase_Order_Item this[int i] { get { return At(i); } }
			public Purchase_Order_Item At(int index)
			{
				return new Purchase_Order_Item(owner.GetElementAt(info, index));
			}
			public Purchase_Order_Item First
			{
				get { return new Purchase_Order_Item(owner.GetElementFirst(info)); }
			}
			public Purchase_Order_Item Last
			{
				get { return new Purchase_Order_Item(owner.GetElementLast(info)); }
			}
			public Purchase_Order_Item Append()
			{
				return new Purchase_Order_Item(owner.CreateElement(info));
			}
			public bool Exists { get { return Count > 0; } }
			public int Count
			{
				get { return owner.CountElement(info);  }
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
				return new Purchase_Order_Item.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			public Altova.Xml.Meta.Element Info
			{
				get { return new Altova.Xml.Meta.Element(info); }
			}
		}
		public MemberElement_OrderItem OrderItem;

		/// <summary>
		/// Exposes the ReleaseItem children as Release_Item wrappers. As with every element
		/// accessor here, Count, Exists and the indexer read the live tree on each call.
		/// </summary>
		public class MemberElement_ReleaseItem : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberElement_ReleaseItem(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}

			public Release_Item this[int i] { get { return At(i); } }
			public Release_Item At(int index)
			{
				return new Release_Item(owner.GetElementAt(info, index));
			}
			public Release_Item First
			{
				get { return new Release_Item(owner.GetElementFirst(info)); }
			}
			public Release_Item Last
			{
				get { return new Release_Item(owner.GetElementLast(info)); }
			}
			public Release_Item Append()
			{
				return new Release_Item(owner.CreateElement(info));
			}
			public bool Exists { get { return Count > 0; } }
			public int Count
			{
				get { return owner.CountElement(info);  }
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
				return new Release_Item.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			public Altova.Xml.Meta.Element Info
			{
				get { return new Altova.Xml.Meta.Element(info); }
			}
		}
		/// <summary>
		/// The last public member field, set once in instantiateMembers together with the other
		/// fifteen accessors.
		/// </summary>
		public MemberElement_ReleaseItem ReleaseItem;

	#endregion // elements
	};
} // namespace
