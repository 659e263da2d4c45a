/*
 * Gives typed read and write access to one XML element node through Altova's XmlTreeOperations and
 * TypeBase helpers, without copying values out of the tree. The constructor passes the node to
 * TypeBase and then builds one wrapper object per schema member: ten for attributes and six for
 * repeated child elements. Each wrapper holds this instance as owner plus a MemberInfo looked up
 * by index in Logistic_Invoice_TypeInfo.binder.Members. Every Value, Count or At call goes back to
 * owner.Node when it runs, so an edit made through one wrapper is seen by the others. Child
 * elements come back as new MeasureUnit, PartModel, PartBySupplier, Purchase_Order_Item or
 * Release_Item wrappers around the matching nodes.
 */
using Altova.Xml;

namespace XmlV2Class.Logistic_Invoice {

	/// <summary>
	/// Derives from TypeBase, which holds the Node that all nested member wrappers read and write
	/// through their owner reference; the public member fields stay null until instantiateMembers
	/// runs from the constructor.
	/// </summary>
	public class PurchaseInvoiceMaterialItem : Altova.Xml.TypeBase {
		/// <summary>
		/// Accessor for the Item attribute, read and written as a string; it stores no value of its
		/// own, only where to look.
		/// </summary>
		public class MemberAttribute_Item {
			/// <summary>
			/// The item whose Node carries the attribute; it is held by reference, so each later
			/// read sees the node as it is at that moment.
			/// </summary>
			private Altova.Xml.TypeBase owner;
			/// <summary>
			/// Schema metadata for the attribute; every call below passes it, so the tree helpers
			/// know which attribute to touch and which conversion to apply.
			/// </summary>
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_Item(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
			/// <summary>
			/// The property type follows the schema type: string here and for three other
			/// attributes, decimal for the six quantity and money attributes below.
			/// </summary>
			public string Value {
				// Finds the attribute on the owner's node and converts it with CastToString using
				// the same member info; what comes back when the attribute is absent is decided by
				// CastToString, not here.
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				// Writes through SetValue on the owner's node; the wrapper keeps no copy of the
				// value, so the next get reads from the XML again.
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			/// <summary>
			/// True exactly when owner.GetAttribute returns a non-null result for this member;
			/// check it before reading Value when absence must be told apart from a converted
			/// default.
			/// </summary>
			public bool Exists() { return !(owner.GetAttribute(info) == null); }
			/// <summary>
			/// Deletes the attribute via the owner; since this wrapper caches nothing, later calls
			/// read whatever the node holds after the removal.
			/// </summary>
			public void Remove() { owner.RemoveAttribute(info); }
			/// <summary>
			/// Builds a fresh Meta.Attribute around the member info on each read, so repeated reads
			/// give separate objects.
			/// </summary>
			public Altova.Xml.Meta.Attribute Info {
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}
		/// <summary>
		/// Public and writable; assigned in instantiateMembers, and replacing it would leave
		/// callers holding a different wrapper than the one bound there.
		/// </summary>
		public MemberAttribute_Item Item;
		/// <summary>
		/// Same pattern as the Item accessor, bound to the InvoiceNumber attribute and typed as
		/// string.
		/// </summary>
		public class MemberAttribute_InvoiceNumber {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_InvoiceNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
			public string Value {
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			public bool Exists() { return !(owner.GetAttribute(info) == null); }
			public void Remove() { owner.RemoveAttribute(info); }
			public Altova.Xml.Meta.Attribute Info {
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}
		public MemberAttribute_InvoiceNumber InvoiceNumber;
		/// <summary>
		/// String accessor for the Description2 attribute, following the Item pattern.
		/// </summary>
		public class MemberAttribute_Description2 {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_Description2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
			public string Value {
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			public bool Exists() { return !(owner.GetAttribute(info) == null); }
			public void Remove() { owner.RemoveAttribute(info); }
			public Altova.Xml.Meta.Attribute Info {
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}
		public MemberAttribute_Description2 Description2;
		/// <summary>
		/// Decimal accessor for the PUMQuantity attribute: the same shape as the string ones, but
		/// reads go through CastToDecimal and writes pass a decimal to SetValue.
		/// </summary>
		public class MemberAttribute_PUMQuantity {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_PUMQuantity(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
			public decimal Value {
				// The decimal conversion is done by CastToDecimal with the member info; attribute
				// text that is not a valid decimal is handled, or rejected, there.
				get { return Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			public bool Exists() { return !(owner.GetAttribute(info) == null); }
			public void Remove() { owner.RemoveAttribute(info); }
			public Altova.Xml.Meta.Attribute Info {
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}
		public MemberAttribute_PUMQuantity PUMQuantity;
		/// <summary>
		/// Decimal accessor for the CUMQuantity attribute, the same shape as PUMQuantity.
		/// </summary>
		public class MemberAttribute_CUMQuantity {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_CUMQuantity(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
			public decimal Value {
				get { return Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			public bool Exists() { return !(owner.GetAttribute(info) == null); }
			public void Remove() { owner.RemoveAttribute(info); }
			public Altova.Xml.Meta.Attribute Info {
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}
		public MemberAttribute_CUMQuantity CUMQuantity;
		/// <summary>
		/// Decimal accessor for UnitaryPrice; no arithmetic here links it to Amount, Taxes or
		/// Total, because each attribute is stored and read on its own.
		/// </summary>
		public class MemberAttribute_UnitaryPrice {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_UnitaryPrice(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
			public decimal Value {
				get { return Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			public bool Exists() { return !(owner.GetAttribute(info) == null); }
			public void Remove() { owner.RemoveAttribute(info); }
			public Altova.Xml.Meta.Attribute Info {
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}
		public MemberAttribute_UnitaryPrice UnitaryPrice;
		/// <summary>
		/// Decimal accessor for the Amount attribute.
		/// </summary>
		public class MemberAttribute_Amount {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_Amount(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
			public decimal Value {
				get { return Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			public bool Exists() { return !(owner.GetAttribute(info) == null); }
			public void Remove() { owner.RemoveAttribute(info); }
			public Altova.Xml.Meta.Attribute Info {
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}
		public MemberAttribute_Amount Amount;
		/// <summary>
		/// Decimal accessor for the Taxes attribute.
		/// </summary>
		public class MemberAttribute_Taxes {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_Taxes(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
			public decimal Value {
				get { return Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			public bool Exists() { return !(owner.GetAttribute(info) == null); }
			public void Remove() { owner.RemoveAttribute(info); }
			public Altova.Xml.Meta.Attribute Info {
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}
		public MemberAttribute_Taxes Taxes;
		/// <summary>
		/// Decimal accessor for the Total attribute; setting Amount or Taxes through this class
		/// does not change it.
		/// </summary>
		public class MemberAttribute_Total {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_Total(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
			public decimal Value {
				get { return Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			public bool Exists() { return !(owner.GetAttribute(info) == null); }
			public void Remove() { owner.RemoveAttribute(info); }
			public Altova.Xml.Meta.Attribute Info {
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}
		public MemberAttribute_Total Total;
		/// <summary>
		/// String accessor for the ReleaseReference attribute, the fourth string-typed attribute
		/// after Item, InvoiceNumber and Description2.
		/// </summary>
		public class MemberAttribute_ReleaseReference {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_ReleaseReference(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
			public string Value {
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			public bool Exists() { return !(owner.GetAttribute(info) == null); }
			public void Remove() { owner.RemoveAttribute(info); }
			public Altova.Xml.Meta.Attribute Info {
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}
		public MemberAttribute_ReleaseReference ReleaseReference;
		/// <summary>
		/// Collection view over the CUM child elements of the owner's node, each wrapped as a
		/// MeasureUnit; it holds no list, so Count and positions are recomputed from the XML on
		/// every call.
		/// </summary>
		public class MemberElement_CUM : System.Collections.IEnumerable {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberElement_CUM(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
			/// <summary>
			/// The indexer is only a shorthand for At, so both accept the same index range and fail
			/// the same way.
			/// </summary>
			public XmlV2Class.Logistic_Invoice.MeasureUnit this[int i] { get { return At(i); } }
			/// <summary>
			/// Wraps the Altova element sequence enumerator in MeasureUnit.Enumerator so that
			/// foreach yields MeasureUnit objects instead of raw nodes; the sequence is taken from
			/// the owner's node at the moment GetEnumerator is called.
			/// </summary>
			public System.Collections.IEnumerator GetEnumerator() {
				return new XmlV2Class.Logistic_Invoice.MeasureUnit.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			/// <summary>
			/// Zero-based position among the CUM children: with Count 3, valid indexes are 0, 1 and
			/// 2; what GetElementAt does with an index outside that range is up to the owner.
			/// </summary>
			public XmlV2Class.Logistic_Invoice.MeasureUnit At(int index) {
				return new XmlV2Class.Logistic_Invoice.MeasureUnit(owner.GetElementAt(info, index));
			}
			/// <summary>
			/// First and Last each create a new MeasureUnit around the node that TypeBase returns;
			/// the wrapper adds no emptiness check, so when Count is 0 the outcome depends on
			/// GetElementFirst and GetElementLast.
			/// </summary>
			public XmlV2Class.Logistic_Invoice.MeasureUnit First { get { return new XmlV2Class.Logistic_Invoice.MeasureUnit(owner.GetElementFirst(info)); } }
			public XmlV2Class.Logistic_Invoice.MeasureUnit Last { get { return new XmlV2Class.Logistic_Invoice.MeasureUnit(owner.GetElementLast(info)); } }
			/// <summary>
			/// Creates a new CUM child via owner.CreateElement and returns it already wrapped, so
			/// callers fill it in through the returned MeasureUnit.
			/// </summary>
			public XmlV2Class.Logistic_Invoice.MeasureUnit Append() { return new XmlV2Class.Logistic_Invoice.MeasureUnit(owner.CreateElement(info)); }
			/// <summary>
			/// Derived from Count: Count 0 gives false and Count 2 gives true. Unlike in the
			/// attribute wrappers, Exists is a property here, not a method.
			/// </summary>
			public bool Exists { get { return Count > 0; } }
			public int Count { get { return owner.CountElement(info); } }
			/// <summary>
			/// Remove passes only the member info, while RemoveAt below also passes an index to
			/// drop one element; after RemoveAt(0) on three children, the element that was at index
			/// 1 moves to index 0.
			/// </summary>
			public void Remove() { owner.RemoveElement(info); }
			public void RemoveAt(int index) { owner.RemoveElementAt(info, index); }
			public Altova.Xml.Meta.Element Info {
				get { return new Altova.Xml.Meta.Element(info); }
			}
		}
		public MemberElement_CUM CUM;
		/// <summary>
		/// The same collection pattern as CUM, over the PUM children, also typed as MeasureUnit.
		/// </summary>
		public class MemberElement_PUM : System.Collections.IEnumerable {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberElement_PUM(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
			public XmlV2Class.Logistic_Invoice.MeasureUnit this[int i] { get { return At(i); } }
			public System.Collections.IEnumerator GetEnumerator() {
				return new XmlV2Class.Logistic_Invoice.MeasureUnit.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			public XmlV2Class.Logistic_Invoice.MeasureUnit At(int index) {
				return new XmlV2Class.Logistic_Invoice.MeasureUnit(owner.GetElementAt(info, index));
			}
			public XmlV2Class.Logistic_Invoice.MeasureUnit First { get { return new XmlV2Class.Logistic_Invoice.MeasureUnit(owner.GetElementFirst(info)); } }
			public XmlV2Class.Logistic_Invoice.MeasureUnit Last { get { return new XmlV2Class.Logistic_Invoice.MeasureUnit(owner.GetElementLast(info)); } }
			public XmlV2Class.Logistic_Invoice.MeasureUnit Append() { return new XmlV2Class.Logistic_Invoice.MeasureUnit(owner.CreateElement(info)); }
			public bool Exists { get { return Count > 0; } }
			public int Count { get { return owner.CountElement(info); } }
			public void Remove() { owner.RemoveElement(info); }
			public void RemoveAt(int index) { owner.RemoveElementAt(info, index); }
			public Altova.Xml.Meta.Element Info {
				get { return new Altova.Xml.Meta.Element(info); }
			}
		}
		public MemberElement_PUM PUM;
		/// <summary>
		/// Collection view over the PartModel2 children, each wrapped as a PartModel through
		/// PartModel.Enumerator and the PartModel constructor.
		/// </summary>
		public class MemberElement_PartModel2 : System.Collections.IEnumerable {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberElement_PartModel2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
			public XmlV2Class.Logistic_Invoice.PartModel this[int i] { get { return At(i); } }
			public System.Collections.IEnumerator GetEnumerator() {
				return new XmlV2Class.Logistic_Invoice.PartModel.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			public XmlV2Class.Logistic_Invoice.PartModel At(int index) {
				return new XmlV2Class.Logistic_Invoice.PartModel(owner.GetElementAt(info, index));
			}
			public XmlV2Class.Logistic_Invoice.PartModel First { get { return new XmlV2Class.Logistic_Invoice.PartModel(owner.GetElementFirst(info)); } }
			public XmlV2Class.Logistic_Invoice.PartModel Last { get { return new XmlV2Class.Logistic_Invoice.PartModel(owner.GetElementLast(info)); } }
			public XmlV2Class.Logistic_Invoice.PartModel Append() { return new XmlV2Class.Logistic_Invoice.PartModel(owner.CreateElement(info)); }
			public bool Exists { get { return Count > 0; } }
			public int Count { get { return owner.CountElement(info); } }
			public void Remove() { owner.RemoveElement(info); }
			public void RemoveAt(int index) { owner.RemoveElementAt(info, index); }
			public Altova.Xml.Meta.Element Info {
				get { return new Altova.Xml.Meta.Element(info); }
			}
		}
		public MemberElement_PartModel2 PartModel2;
		/// <summary>
		/// Collection view over the PartBySupplier2 children, wrapped as PartBySupplier.
		/// </summary>
		public class MemberElement_PartBySupplier2 : System.Collections.IEnumerable {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberElement_PartBySupplier2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
			public XmlV2Class.Logistic_Invoice.PartBySupplier this[int i] { get { return At(i); } }
			public System.Collections.IEnumerator GetEnumerator() {
				return new XmlV2Class.Logistic_Invoice.PartBySupplier.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			public XmlV2Class.Logistic_Invoice.PartBySupplier At(int index) {
				return new XmlV2Class.Logistic_Invoice.PartBySupplier(owner.GetElementAt(info, index));
			}
			public XmlV2Class.Logistic_Invoice.PartBySupplier First { get { return new XmlV2Class.Logistic_Invoice.PartBySupplier(owner.GetElementFirst(info)); } }
			public XmlV2Class.Logistic_Invoice.PartBySupplier Last { get { return new XmlV2Class.Logistic_Invoice.PartBySupplier(owner.GetElementLast(info)); } }
			public XmlV2Class.Logistic_Invoice.PartBySupplier Append() { return new XmlV2Class.Logistic_Invoice.PartBySupplier(owner.CreateElement(info)); }
			public bool Exists { get { return Count > 0; } }
			/// <summary>
			/// Count is asked of the owner on each read, so a loop bounded by Count queries the
			/// tree again on every iteration and sees elements added or removed inside the loop.
			/// </summary>
			public int Count { get { return owner.CountElement(info); } }
			public void Remove() { owner.RemoveElement(info); }
			public void RemoveAt(int index) { owner.RemoveElementAt(info, index); }
			public Altova.Xml.Meta.Element Info {
				get { return new Altova.Xml.Meta.Element(info); }
			}
		}
		public MemberElement_PartBySupplier2 PartBySupplier2;
		/// <summary>
		/// Collection view over the OrderItem children, wrapped as Purchase_Order_Item; the field
		/// name and the element type name differ, so search for both when tracing usage.
		/// </summary>
		public class MemberElement_OrderItem : System.Collections.IEnumerable {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberElement_OrderItem(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
			public XmlV2Class.Logistic_Invoice.Purchase_Order_Item this[int i] { get { return At(i); } }
			public System.Collections.IEnumerator GetEnumerator() {
				return new XmlV2Class.Logistic_Invoice.Purchase_Order_Item.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			public XmlV2Class.Logistic_Invoice.Purchase_Order_Item At(int index) {
				return new XmlV2Class.Logistic_Invoice.Purchase_Order_Item(owner.GetElementAt(info, index));
			}
			public XmlV2Class.Logistic_Invoice.Purchase_Order_Item First { get { return new XmlV2Class.Logistic_Invoice.Purchase_Order_Item(owner.GetElementFirst(info)); } }
			public XmlV2Class.Logistic_Invoice.Purchase_Order_Item Last { get { return new XmlV2Class.Logistic_Invoice.Purchase_Order_Item(owner.GetElementLast(info)); } }
			public XmlV2Class.Logistic_Invoice.Purchase_Order_Item Append() { return new XmlV2Class.Logistic_Invoice.Purchase_Order_Item(owner.CreateElement(info)); }
			public bool Exists { get { return Count > 0; } }
			public int Count { get { return owner.CountElement(info); } }
			public void Remove() { owner.RemoveElement(info); }
			public void RemoveAt(int index) { owner.RemoveElementAt(info, index); }
			public Altova.Xml.Meta.Element Info {
				get { return new Altova.Xml.Meta.Element(info); }
			}
		}
		public MemberElement_OrderItem OrderItem;
		/// <summary>
		/// Collection view over the ReleaseItem children, wrapped as Release_Item.
		/// </summary>
		public class MemberElement_ReleaseItem : System.Collections.IEnumerable {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberElement_ReleaseItem(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
			public XmlV2Class.Logistic_Invoice.Release_Item this[int i] { get { return At(i); } }
			public System.Collections.IEnumerator GetEnumerator() {
				return new XmlV2Class.Logistic_Invoice.Release_Item.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			public XmlV2Class.Logistic_Invoice.Release_Item At(int index) {
				return new XmlV2Class.Logistic_Invoice.Release_Item(owner.GetElementAt(info, index));
			}
			public XmlV2Class.Logistic_Invoice.Release_Item First { get { return new XmlV2Class.Logistic_Invoice.Release_Item(owner.GetElementFirst(info)); } }
			public XmlV2Class.Logistic_Invoice.Release_Item Last { get { return new XmlV2Class.Logistic_Invoice.Release_Item(owner.GetElementLast(info)); } }
			public XmlV2Class.Logistic_Invoice.Release_Item Append() { return new XmlV2Class.Logistic_Invoice.Release_Item(owner.CreateElement(info)); }
			public bool Exists { get { return Count > 0; } }
			public int Count { get { return owner.CountElement(info); } }
			public void Remove() { owner.RemoveElement(info); }
			public void RemoveAt(int index) { owner.RemoveElementAt(info, index); }
			public Altova.Xml.Meta.Element Info {
				get { return new Altova.Xml.Meta.Element(info); }
			}
		}
		public MemberElement_ReleaseItem ReleaseItem;

		/// <summary>
		/// Schema description of this complex type, looked up in binder.Types by the type's index
		/// constant; it needs no instance, and a new ComplexType wrapper is built on each read.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get { return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_TypeInfo.binder.Types[Logistic_Invoice_TypeInfo._altova_ti_altova_PurchaseInvoiceMaterialItem]); }
		}
		/// <summary>
		/// Turns each XmlNode from an inner enumerator into a PurchaseInvoiceMaterialItem, so a
		/// sequence of such nodes can be walked with foreach as typed items.
		/// </summary>
		internal class Enumerator : EnumeratorBase {
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			/// <summary>
			/// Casts InnerCurrent to XmlNode, so an inner item of another type throws
			/// InvalidCastException; each read of Current builds a new wrapper, so two reads at one
			/// position give distinct objects over the same node.
			/// </summary>
			public override object Current { get { return new PurchaseInvoiceMaterialItem((System.Xml.XmlNode) InnerCurrent); } }
		}
		/// <summary>
		/// The order matters: base(init) hands the node to TypeBase first, then instantiateMembers
		/// fills the member fields, which are null until it finishes.
		/// </summary>
		public PurchaseInvoiceMaterialItem(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

		/// <summary>
		/// Binds each member wrapper to this instance and to its MemberInfo from binder.Members;
		/// each index constant must match the member it names, or a wrapper would read or write the
		/// wrong attribute or element.
		/// </summary>
		private void instantiateMembers() {
			Item = new MemberAttribute_Item(this, Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_Item]);
			InvoiceNumber = new MemberAttribute_InvoiceNumber(this, Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_InvoiceNumber]);
			Description2 = new MemberAttribute_Description2(this, Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_Description2]);
			PUMQuantity = new MemberAttribute_PUMQuantity(this, Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_PUMQuantity]);
			CUMQuantity = new MemberAttribute_CUMQuantity(this, Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_CUMQuantity]);
			UnitaryPrice = new MemberAttribute_UnitaryPrice(this, Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_UnitaryPrice]);
			Amount = new MemberAttribute_Amount(this, Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_Amount]);
			Taxes = new MemberAttribute_Taxes(this, Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_Taxes]);
			Total = new MemberAttribute_Total(this, Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_Total]);
			ReleaseReference = new MemberAttribute_ReleaseReference(this, Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_ReleaseReference]);
			// The six element collections are bound the same way as the attributes, with their
			// index constants selecting the child element metadata.
			CUM = new MemberElement_CUM(this, Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_CUM]);
			PUM = new MemberElement_PUM(this, Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_PUM]);
			PartModel2 = new MemberElement_PartModel2(this, Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_PartModel2]);
			PartBySupplier2 = new MemberElement_PartBySupplier2(this, Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_PartBySupplier2]);
			OrderItem = new MemberElement_OrderItem(this, Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_OrderItem]);
			ReleaseItem = new MemberElement_ReleaseItem(this, Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_ReleaseItem]);
		}
		/// <summary>
		/// Writes an xsi:type attribute in the XML Schema instance namespace, whose value is the
		/// qualified name PurchaseInvoiceMaterialItem with an empty namespace, so the node states
		/// its type explicitly in the output.
		/// </summary>
		public void SetXsiType() { Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("PurchaseInvoiceMaterialItem", "")); }
	};

}
