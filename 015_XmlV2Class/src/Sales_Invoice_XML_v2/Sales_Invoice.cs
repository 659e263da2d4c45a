/*
 * SalesInvoiceMaterialItem wraps one XmlNode and exposes its attributes and its repeated child
 * elements as public fields, each holding a small accessor object. Every accessor keeps the owning
 * wrapper and a MemberInfo taken from Sales_Invoice_TypeInfo.binder.Members. Each read or write
 * goes straight to owner.Node through XmlTreeOperations or the owner's TypeBase methods, so the
 * wrapper keeps no copy of any value. The constructor must run instantiateMembers before any field
 * is touched. Element list accessors build a new typed wrapper (MeasureUnit, PartModel,
 * ModelByCustomer, Sales_Order_Item or Release_Item) around a child node on each access, and the
 * nested Enumerator classes do the same during iteration.
 */
namespace XmlV2Class.Sales_Invoice {
	// SalesInvoiceMaterialItem

	public class SalesInvoiceMaterialItem : Altova.Xml.TypeBase {
		// Attribute object
		public class MemberAttribute_Item {
			/// <summary>
			/// The wrapper whose Node this accessor reads and writes. Other accessors of the same
			/// instance share it, so a change made here is seen through all of them at once.
			/// </summary>
			Altova.Xml.TypeBase owner;
			/// <summary>
			/// Says which attribute of owner.Node this object handles. It is the entry
			/// instantiateMembers picked from binder.Members, and it is never reassigned after
			/// construction.
			/// </summary>
			Altova.TypeInfo.MemberInfo info;

			// Constructor
			public MemberAttribute_Item(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			// Type-specific properties and methods
			public string Value {
				// FindAttribute locates the attribute on the live node and CastToString converts
				// it according to info. The node is read again on every get, so edits made
				// elsewhere in the tree show up straight away.
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set {
					// Writes into owner.Node directly; nothing is buffered in this accessor.
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			// Member info, for generic operations
			public bool Exists() {
				// Uses owner.GetAttribute, not FindAttribute, and gives true only for a non-null
				// result. What Value returns for a missing attribute is up to CastToString, so
				// call this first when a missing attribute must be told apart from a value.
				return (owner.GetAttribute(info) != null);
			}
			public void Remove() {
				// Deletes the attribute from the owner's node; a later Exists() then reports
				// false.
				owner.RemoveAttribute(info);
			}
			public Altova.Xml.Meta.Attribute Info {
				// Builds a new Meta.Attribute around info on each get, so two reads give two
				// distinct objects over the same member data.
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		} // class XmlV2Class.Sales_Invoice.SalesInvoiceMaterialItem.MemberAttribute_Item

		/// <summary>
		/// Stays null until instantiateMembers runs in the constructor; the same holds for every
		/// accessor field below.
		/// </summary>
		public MemberAttribute_Item Item;

		// Attribute object
		public class MemberAttribute_InvoiceNumber {
			/// <summary>
			/// Same layout as the Item accessor, but bound to the InvoiceNumber member, so it
			/// addresses a different attribute of the same node.
			/// </summary>
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;

			// Constructor
			public MemberAttribute_InvoiceNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			// Type-specific properties and methods
			public string Value {
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			// Member info, for generic operations
			public bool Exists() {
				return (owner.GetAttribute(info) != null);
			}
			public void Remove() {
				owner.RemoveAttribute(info);
			}
			public Altova.Xml.Meta.Attribute Info {
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		} // class XmlV2Class.Sales_Invoice.SalesInvoiceMaterialItem.MemberAttribute_InvoiceNumber

		public MemberAttribute_InvoiceNumber InvoiceNumber;

		// Attribute object
		public class MemberAttribute_Description2 {
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;

			// Constructor
			public MemberAttribute_Description2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			// Type-specific properties and methods
			public string Value {
				// CastToString is used here too, so Description2 is read as text like Item and
				// InvoiceNumber.
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			// Member info, for generic operations
			public bool Exists() {
				return (owner.GetAttribute(info) != null);
			}
			public void Remove() {
				owner.RemoveAttribute(info);
			}
			public Altova.Xml.Meta.Attribute Info {
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		} // class XmlV2Class.Sales_Invoice.SalesInvoiceMaterialItem.MemberAttribute_Description2

		public MemberAttribute_Description2 Description2;

		// Attribute object
		public class MemberAttribute_PUMQuantity {
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;

			// Constructor
			public MemberAttribute_PUMQuantity(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			// Type-specific properties and methods
			public decimal Value {
				// Unlike the string accessors above, this getter converts with CastToDecimal. The
				// result is a non-nullable decimal, so it can never carry null to mark a missing
				// attribute; use Exists() for that.
				get { return Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set {
					// This passes a decimal to SetValue, and SetValue turns the number into the
					// attribute's text together with info.
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			// Member info, for generic operations
			public bool Exists() {
				return (owner.GetAttribute(info) != null);
			}
			public void Remove() {
				owner.RemoveAttribute(info);
			}
			public Altova.Xml.Meta.Attribute Info {
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		} // class XmlV2Class.Sales_Invoice.SalesInvoiceMaterialItem.MemberAttribute_PUMQuantity

		public MemberAttribute_PUMQuantity PUMQuantity;

		// Attribute object
		public class MemberAttribute_CUMQuantity {
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;

			// Constructor
			public MemberAttribute_CUMQuantity(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			// Type-specific properties and methods
			public decimal Value {
				// Works like PUMQuantity but is bound to the CUMQuantity member, so the two
				// quantities live in separate attributes.
				get { return Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			// Member info, for generic operations
			public bool Exists() {
				return (owner.GetAttribute(info) != null);
			}
			public void Remove() {
				owner.RemoveAttribute(info);
			}
			public Altova.Xml.Meta.Attribute Info {
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		} // class XmlV2Class.Sales_Invoice.SalesInvoiceMaterialItem.MemberAttribute_CUMQuantity

		public MemberAttribute_CUMQuantity CUMQuantity;

		// Attribute object
		public class MemberAttribute_UnitaryPrice {
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;

			// Constructor
			public MemberAttribute_UnitaryPrice(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			// Type-specific properties and methods
			public decimal Value {
				// UnitaryPrice, Amount, Taxes and Total are all read through CastToDecimal. No
				// code in this class ties them together, so nothing here checks that Amount, Taxes
				// and Total agree with one another.
				get { return Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			// Member info, for generic operations
			public bool Exists() {
				return (owner.GetAttribute(info) != null);
			}
			public void Remove() {
				owner.RemoveAttribute(info);
			}
			public Altova.Xml.Meta.Attribute Info {
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		} // class XmlV2Class.Sales_Invoice.SalesInvoiceMaterialItem.MemberAttribute_UnitaryPrice

		public MemberAttribute_UnitaryPrice UnitaryPrice;

		// Attribute object
		public class MemberAttribute_Amount {
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;

			// Constructor
			public MemberAttribute_Amount(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			// Type-specific properties and methods
			public decimal Value {
				get { return Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			// Member info, for generic operations
			public bool Exists() {
				return (owner.GetAttribute(info) != null);
			}
			public void Remove() {
				owner.RemoveAttribute(info);
			}
			public Altova.Xml.Meta.Attribute Info {
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		} // class XmlV2Class.Sales_Invoice.SalesInvoiceMaterialItem.MemberAttribute_Amount

		public MemberAttribute_Amount Amount;

		// Attribute object
		public class MemberAttribute_Taxes {
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;

			// Constructor
			public MemberAttribute_Taxes(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			// Type-specific properties and methods
			public decimal Value {
				get { return Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			// Member info, for generic operations
			public bool Exists() {
				return (owner.GetAttribute(info) != null);
			}
			public void Remove() {
				owner.RemoveAttribute(info);
			}
			public Altova.Xml.Meta.Attribute Info {
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		} // class XmlV2Class.Sales_Invoice.SalesInvoiceMaterialItem.MemberAttribute_Taxes

		public MemberAttribute_Taxes Taxes;

		// Attribute object
		public class MemberAttribute_Total {
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;

			// Constructor
			public MemberAttribute_Total(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			// Type-specific properties and methods
			public decimal Value {
				get { return Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			// Member info, for generic operations
			public bool Exists() {
				return (owner.GetAttribute(info) != null);
			}
			public void Remove() {
				owner.RemoveAttribute(info);
			}
			public Altova.Xml.Meta.Attribute Info {
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		} // class XmlV2Class.Sales_Invoice.SalesInvoiceMaterialItem.MemberAttribute_Total

		public MemberAttribute_Total Total;

		// Attribute object
		public class MemberAttribute_ReleaseReference {
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;

			// Constructor
			public MemberAttribute_ReleaseReference(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}
			// Type-specific properties and methods
			public string Value {
				// ReleaseReference is read as text, like the other string accessors.
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set {
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			// Member info, for generic operations
			public bool Exists() {
				return (owner.GetAttribute(info) != null);
			}
			public void Remove() {
				owner.RemoveAttribute(info);
			}
			public Altova.Xml.Meta.Attribute Info {
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		} // class XmlV2Class.Sales_Invoice.SalesInvoiceMaterialItem.MemberAttribute_ReleaseReference

		public MemberAttribute_ReleaseReference ReleaseReference;

		// Element list object
		public class MemberElement_CUM : System.Collections.IEnumerable {
			/// <summary>
			/// The same owner is shared with every other accessor of this wrapper, so Append and
			/// Remove here change the node the attribute accessors also see.
			/// </summary>
			Altova.Xml.TypeBase owner;
			/// <summary>
			/// Selects which child elements count as CUM entries. PUM holds MeasureUnit children
			/// too, but its own info keeps the two lists apart.
			/// </summary>
			Altova.TypeInfo.MemberInfo info;

			// Constructor
			public MemberElement_CUM(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}

			// Subscript operator
			public XmlV2Class.Sales_Invoice.MeasureUnit this[int i] {
				// Forwards to At, so the indexer and At behave the same for any index, including
				// one out of range.
				get { return this.At(i); }
			}

			// Type-specific methods
			public XmlV2Class.Sales_Invoice.MeasureUnit At(int index) {
				// GetElementAt finds the index-th child that matches info. The node is wrapped in
				// a new MeasureUnit on each call, so asking twice for the same index gives two
				// wrappers over one node.
				return new XmlV2Class.Sales_Invoice.MeasureUnit(owner.GetElementAt(info, index));
			}

			public XmlV2Class.Sales_Invoice.MeasureUnit First {
				// GetElementFirst decides what happens when no matching child exists. Check Exists
				// or Count before relying on First or Last.
				get { return new XmlV2Class.Sales_Invoice.MeasureUnit(owner.GetElementFirst(info)); }
			}
			public XmlV2Class.Sales_Invoice.MeasureUnit Last {
				get { return new XmlV2Class.Sales_Invoice.MeasureUnit(owner.GetElementLast(info)); }
			}

			// Type-unspecific methods
			public XmlV2Class.Sales_Invoice.MeasureUnit Append() {
				// CreateElement adds a new matching child to owner.Node and the new node is
				// returned wrapped, ready for its own members to be set.
				return new XmlV2Class.Sales_Invoice.MeasureUnit(owner.CreateElement(info));
			}

			public bool Exists {
				// Derived from Count, so each call counts again; for example Count 0 gives false
				// and Count 2 gives true.
				get { return Count > 0; }
			}

			public int Count {
				// Asks the owner on every call, so the number follows Append, Remove and RemoveAt
				// at once.
				get { return owner.CountElement(info); }
			}

			public void Remove() {
				// Takes no index, unlike RemoveAt, and hands the whole member to
				// owner.RemoveElement.
				owner.RemoveElement(info);
			}

			public void RemoveAt(int index) {
				// Count and At read the live node on each call. So when several entries are
				// removed by index, going from the highest index down keeps each index pointing at
				// the entry that was meant.
				owner.RemoveElementAt(info, index);
			}

			public System.Collections.IEnumerator GetEnumerator() {
				// GetElements returns the children of owner.Node that match info. Its enumerator
				// is wrapped in MeasureUnit.Enumerator, which turns each node into a MeasureUnit
				// as it is reached.
				return new XmlV2Class.Sales_Invoice.MeasureUnit.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}

			public Altova.Xml.Meta.Element Info {
				// A new Meta.Element is built on each get, as the attribute accessors do with
				// Meta.Attribute.
				get { return new Altova.Xml.Meta.Element(info); }
			}

		} // class XmlV2Class.Sales_Invoice.SalesInvoiceMaterialItem.MemberElement_CUM

		/// <summary>
		/// Holds the accessor for the CUM child list; it is assigned once in instantiateMembers.
		/// </summary>
		public MemberElement_CUM CUM;

		// Element list object
		public class MemberElement_PUM : System.Collections.IEnumerable {
			/// <summary>
			/// Same shape as the CUM list, but its info, set in instantiateMembers, selects the PUM
			/// children.
			/// </summary>
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;

			// Constructor
			public MemberElement_PUM(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}

			// Subscript operator
			public XmlV2Class.Sales_Invoice.MeasureUnit this[int i] {
				get { return this.At(i); }
			}

			// Type-specific methods
			public XmlV2Class.Sales_Invoice.MeasureUnit At(int index) {
				// Returns a MeasureUnit wrapper, like CUM, yet reads through the PUM member info,
				// so the index counts only PUM children.
				return new XmlV2Class.Sales_Invoice.MeasureUnit(owner.GetElementAt(info, index));
			}

			public XmlV2Class.Sales_Invoice.MeasureUnit First {
				get { return new XmlV2Class.Sales_Invoice.MeasureUnit(owner.GetElementFirst(info)); }
			}
			public XmlV2Class.Sales_Invoice.MeasureUnit Last {
				get { return new XmlV2Class.Sales_Invoice.MeasureUnit(owner.GetElementLast(info)); }
			}

			// Type-unspecific methods
			public XmlV2Class.Sales_Invoice.MeasureUnit Append() {
				return new XmlV2Class.Sales_Invoice.MeasureUnit(owner.CreateElement(info));
			}

			public bool Exists {
				get { return Count > 0; }
			}

			public int Count {
				get { return owner.CountElement(info); }
			}

			public void Remove() {
				owner.RemoveElement(info);
			}

			public void RemoveAt(int index) {
				owner.RemoveElementAt(info, index);
			}

			public System.Collections.IEnumerator GetEnumerator() {
				// Iteration yields MeasureUnit objects built from PUM children only.
				return new XmlV2Class.Sales_Invoice.MeasureUnit.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}

			public Altova.Xml.Meta.Element Info {
				get { return new Altova.Xml.Meta.Element(info); }
			}

		} // class XmlV2Class.Sales_Invoice.SalesInvoiceMaterialItem.MemberElement_PUM

		public MemberElement_PUM PUM;

		// Element list object
		public class MemberElement_PartModel2 : System.Collections.IEnumerable {
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;

			// Constructor
			public MemberElement_PartModel2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}

			// Subscript operator
			public XmlV2Class.Sales_Invoice.PartModel this[int i] {
				get { return this.At(i); }
			}

			// Type-specific methods
			public XmlV2Class.Sales_Invoice.PartModel At(int index) {
				// Wraps the chosen child in a new PartModel; the index counts only children
				// matching this list's info.
				return new XmlV2Class.Sales_Invoice.PartModel(owner.GetElementAt(info, index));
			}

			public XmlV2Class.Sales_Invoice.PartModel First {
				get { return new XmlV2Class.Sales_Invoice.PartModel(owner.GetElementFirst(info)); }
			}
			public XmlV2Class.Sales_Invoice.PartModel Last {
				get { return new XmlV2Class.Sales_Invoice.PartModel(owner.GetElementLast(info)); }
			}

			// Type-unspecific methods
			public XmlV2Class.Sales_Invoice.PartModel Append() {
				return new XmlV2Class.Sales_Invoice.PartModel(owner.CreateElement(info));
			}

			public bool Exists {
				get { return Count > 0; }
			}

			public int Count {
				get { return owner.CountElement(info); }
			}

			public void Remove() {
				owner.RemoveElement(info);
			}

			public void RemoveAt(int index) {
				owner.RemoveElementAt(info, index);
			}

			public System.Collections.IEnumerator GetEnumerator() {
				// PartModel.Enumerator does the node-to-PartModel wrapping while iterating.
				return new XmlV2Class.Sales_Invoice.PartModel.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}

			public Altova.Xml.Meta.Element Info {
				get { return new Altova.Xml.Meta.Element(info); }
			}

		} // class XmlV2Class.Sales_Invoice.SalesInvoiceMaterialItem.MemberElement_PartModel2

		public MemberElement_PartModel2 PartModel2;

		// Element list object
		public class MemberElement_ModelByCustomer2 : System.Collections.IEnumerable {
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;

			// Constructor
			public MemberElement_ModelByCustomer2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}

			// Subscript operator
			public ModelByCustomer this[int i] {
				get { return this.At(i); }
			}

			// Type-specific methods
			public ModelByCustomer At(int index) {
				// ModelByCustomer is written without a namespace prefix and resolves inside
				// XmlV2Class.Sales_Invoice, so it names the same kind of type as the fully
				// qualified wrappers in the other lists.
				return new ModelByCustomer(owner.GetElementAt(info, index));
			}

			public ModelByCustomer First {
				get { return new ModelByCustomer(owner.GetElementFirst(info)); }
			}
			public ModelByCustomer Last {
				get { return new ModelByCustomer(owner.GetElementLast(info)); }
			}

			// Type-unspecific methods
			public ModelByCustomer Append() {
				return new ModelByCustomer(owner.CreateElement(info));
			}

			public bool Exists {
				get { return Count > 0; }
			}

			public int Count {
				get { return owner.CountElement(info); }
			}

			public void Remove() {
				owner.RemoveElement(info);
			}

			public void RemoveAt(int index) {
				owner.RemoveElementAt(info, index);
			}

			public System.Collections.IEnumerator GetEnumerator() {
				// ModelByCustomer.Enumerator wraps each matching child as the loop reaches it.
				return new ModelByCustomer.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}

			public Altova.Xml.Meta.Element Info {
				get { return new Altova.Xml.Meta.Element(info); }
			}

		} // class XmlV2Class.Sales_Invoice.SalesInvoiceMaterialItem.MemberElement_ModelByCustomer2

		public MemberElement_ModelByCustomer2 ModelByCustomer2;

		// Element list object
		public class MemberElement_OrderItem : System.Collections.IEnumerable {
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;

			// Constructor
			public MemberElement_OrderItem(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}

			// Subscript operator
			public XmlV2Class.Sales_Invoice.Sales_Order_Item this[int i] {
				get { return this.At(i); }
			}

			// Type-specific methods
			public XmlV2Class.Sales_Invoice.Sales_Order_Item At(int index) {
				// Each call yields a new Sales_Order_Item over the index-th matching child.
				return new XmlV2Class.Sales_Invoice.Sales_Order_Item(owner.GetElementAt(info, index));
			}

			public XmlV2Class.Sales_Invoice.Sales_Order_Item First {
				get { return new XmlV2Class.Sales_Invoice.Sales_Order_Item(owner.GetElementFirst(info)); }
			}
			public XmlV2Class.Sales_Invoice.Sales_Order_Item Last {
				get { return new XmlV2Class.Sales_Invoice.Sales_Order_Item(owner.GetElementLast(info)); }
			}

			// Type-unspecific methods
			public XmlV2Class.Sales_Invoice.Sales_Order_Item Append() {
				// The appended child is wrapped as Sales_Order_Item, so its own members can be
				// filled in at once through the returned object.
				return new XmlV2Class.Sales_Invoice.Sales_Order_Item(owner.CreateElement(info));
			}

			public bool Exists {
				get { return Count > 0; }
			}

			public int Count {
				get { return owner.CountElement(info); }
			}

			public void Remove() {
				owner.RemoveElement(info);
			}

			public void RemoveAt(int index) {
				owner.RemoveElementAt(info, index);
			}

			public System.Collections.IEnumerator GetEnumerator() {
				return new XmlV2Class.Sales_Invoice.Sales_Order_Item.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}

			public Altova.Xml.Meta.Element Info {
				get { return new Altova.Xml.Meta.Element(info); }
			}

		} // class XmlV2Class.Sales_Invoice.SalesInvoiceMaterialItem.MemberElement_OrderItem

		public MemberElement_OrderItem OrderItem;

		// Element list object
		public class MemberElement_ReleaseItem : System.Collections.IEnumerable {
			Altova.Xml.TypeBase owner;
			Altova.TypeInfo.MemberInfo info;

			// Constructor
			public MemberElement_ReleaseItem(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) {
				this.owner = owner;
				this.info = info;
			}

			// Subscript operator
			public XmlV2Class.Sales_Invoice.Release_Item this[int i] {
				get { return this.At(i); }
			}

			// Type-specific methods
			public XmlV2Class.Sales_Invoice.Release_Item At(int index) {
				// Each call yields a new Release_Item over the index-th matching child.
				return new XmlV2Class.Sales_Invoice.Release_Item(owner.GetElementAt(info, index));
			}

			public XmlV2Class.Sales_Invoice.Release_Item First {
				get { return new XmlV2Class.Sales_Invoice.Release_Item(owner.GetElementFirst(info)); }
			}
			public XmlV2Class.Sales_Invoice.Release_Item Last {
				get { return new XmlV2Class.Sales_Invoice.Release_Item(owner.GetElementLast(info)); }
			}

			// Type-unspecific methods
			public XmlV2Class.Sales_Invoice.Release_Item Append() {
				return new XmlV2Class.Sales_Invoice.Release_Item(owner.CreateElement(info));
			}

			public bool Exists {
				get { return Count > 0; }
			}

			public int Count {
				get { return owner.CountElement(info); }
			}

			public void Remove() {
				owner.RemoveElement(info);
			}

			public void RemoveAt(int index) {
				owner.RemoveElementAt(info, index);
			}

			public System.Collections.IEnumerator GetEnumerator() {
				// Release_Item.Enumerator turns each child node into a Release_Item during
				// iteration.
				return new XmlV2Class.Sales_Invoice.Release_Item.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}

			public Altova.Xml.Meta.Element Info {
				get { return new Altova.Xml.Meta.Element(info); }
			}

		} // class XmlV2Class.Sales_Invoice.SalesInvoiceMaterialItem.MemberElement_ReleaseItem

		/// <summary>
		/// The last accessor assigned in instantiateMembers; like the others it stays null until
		/// that call.
		/// </summary>
		public MemberElement_ReleaseItem ReleaseItem;
		/// <summary>
		/// Static, so no instance or node is needed. Each get builds a new ComplexType from
		/// binder.Types at the index named by _altova_ti_altova_SalesInvoiceMaterialItem.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get { return new Altova.Xml.Meta.ComplexType(XmlV2Class.Sales_Invoice.Sales_Invoice_TypeInfo.binder.Types[XmlV2Class.Sales_Invoice.Sales_Invoice_TypeInfo._altova_ti_altova_SalesInvoiceMaterialItem]); }
		}

		// Instantiate the object for a node.
		public SalesInvoiceMaterialItem(System.Xml.XmlNode init) : base(init) {
			// The base constructor has already taken init by the time this runs. Without this call
			// every accessor field would stay null and any member access would throw
			// NullReferenceException.
			instantiateMembers();

		}

		// Instantiate member variables
		void instantiateMembers() {
			// Each accessor gets this wrapper and the MemberInfo at its own index in
			// binder.Members. Pairing an accessor with the wrong index would make it read and
			// write a different member of the node.
			Item = new MemberAttribute_Item(this, XmlV2Class.Sales_Invoice.Sales_Invoice_TypeInfo.binder.Members[XmlV2Class.Sales_Invoice.Sales_Invoice_TypeInfo._altova_mi_altova_SalesInvoiceMaterialItem_altova_Item]);
			InvoiceNumber = new MemberAttribute_InvoiceNumber(this, XmlV2Class.Sales_Invoice.Sales_Invoice_TypeInfo.binder.Members[XmlV2Class.Sales_Invoice.Sales_Invoice_TypeInfo._altova_mi_altova_SalesInvoiceMaterialItem_altova_InvoiceNumber]);
			Description2 = new MemberAttribute_Description2(this, XmlV2Class.Sales_Invoice.Sales_Invoice_TypeInfo.binder.Members[XmlV2Class.Sales_Invoice.Sales_Invoice_TypeInfo._altova_mi_altova_SalesInvoiceMaterialItem_altova_Description2]);
			PUMQuantity = new MemberAttribute_PUMQuantity(this, XmlV2Class.Sales_Invoice.Sales_Invoice_TypeInfo.binder.Members[XmlV2Class.Sales_Invoice.Sales_Invoice_TypeInfo._altova_mi_altova_SalesInvoiceMaterialItem_altova_PUMQuantity]);
			CUMQuantity = new MemberAttribute_CUMQuantity(this, XmlV2Class.Sales_Invoice.Sales_Invoice_TypeInfo.binder.Members[XmlV2Class.Sales_Invoice.Sales_Invoice_TypeInfo._altova_mi_altova_SalesInvoiceMaterialItem_altova_CUMQuantity]);
			UnitaryPrice = new MemberAttribute_UnitaryPrice(this, XmlV2Class.Sales_Invoice.Sales_Invoice_TypeInfo.binder.Members[XmlV2Class.Sales_Invoice.Sales_Invoice_TypeInfo._altova_mi_altova_SalesInvoiceMaterialItem_altova_UnitaryPrice]);
			Amount = new MemberAttribute_Amount(this, XmlV2Class.Sales_Invoice.Sales_Invoice_TypeInfo.binder.Members[XmlV2Class.Sales_Invoice.Sales_Invoice_TypeInfo._altova_mi_altova_SalesInvoiceMaterialItem_altova_Amount]);
			Taxes = new MemberAttribute_Taxes(this, XmlV2Class.Sales_Invoice.Sales_Invoice_TypeInfo.binder.Members[XmlV2Class.Sales_Invoice.Sales_Invoice_TypeInfo._altova_mi_altova_SalesInvoiceMaterialItem_altova_Taxes]);
			Total = new MemberAttribute_Total(this, XmlV2Class.Sales_Invoice.Sales_Invoice_TypeInfo.binder.Members[XmlV2Class.Sales_Invoice.Sales_Invoice_TypeInfo._altova_mi_altova_SalesInvoiceMaterialItem_altova_Total]);
			ReleaseReference = new MemberAttribute_ReleaseReference(this, XmlV2Class.Sales_Invoice.Sales_Invoice_TypeInfo.binder.Members[XmlV2Class.Sales_Invoice.Sales_Invoice_TypeInfo._altova_mi_altova_SalesInvoiceMaterialItem_altova_ReleaseReference]);
			// The element list accessors are set up the same way, each with its own member index,
			// so lists that share a wrapper type still select different children.
			CUM = new MemberElement_CUM(this, XmlV2Class.Sales_Invoice.Sales_Invoice_TypeInfo.binder.Members[XmlV2Class.Sales_Invoice.Sales_Invoice_TypeInfo._altova_mi_altova_SalesInvoiceMaterialItem_altova_CUM]);
			PUM = new MemberElement_PUM(this, XmlV2Class.Sales_Invoice.Sales_Invoice_TypeInfo.binder.Members[XmlV2Class.Sales_Invoice.Sales_Invoice_TypeInfo._altova_mi_altova_SalesInvoiceMaterialItem_altova_PUM]);
			PartModel2 = new MemberElement_PartModel2(this, XmlV2Class.Sales_Invoice.Sales_Invoice_TypeInfo.binder.Members[XmlV2Class.Sales_Invoice.Sales_Invoice_TypeInfo._altova_mi_altova_SalesInvoiceMaterialItem_altova_PartModel2]);
			ModelByCustomer2 = new MemberElement_ModelByCustomer2(this, XmlV2Class.Sales_Invoice.Sales_Invoice_TypeInfo.binder.Members[XmlV2Class.Sales_Invoice.Sales_Invoice_TypeInfo._altova_mi_altova_SalesInvoiceMaterialItem_altova_ModelByCustomer2]);
			OrderItem = new MemberElement_OrderItem(this, XmlV2Class.Sales_Invoice.Sales_Invoice_TypeInfo.binder.Members[XmlV2Class.Sales_Invoice.Sales_Invoice_TypeInfo._altova_mi_altova_SalesInvoiceMaterialItem_altova_OrderItem]);
			ReleaseItem = new MemberElement_ReleaseItem(this, XmlV2Class.Sales_Invoice.Sales_Invoice_TypeInfo.binder.Members[XmlV2Class.Sales_Invoice.Sales_Invoice_TypeInfo._altova_mi_altova_SalesInvoiceMaterialItem_altova_ReleaseItem]);
		}

		/// <summary>
		/// Writes an xsi:type attribute, with the prefix bound to the XML Schema instance
		/// namespace, whose value is the qualified name SalesInvoiceMaterialItem in the empty
		/// namespace. The node then names its type explicitly.
		/// </summary>
		public void SetXsiType() { Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("SalesInvoiceMaterialItem", "")); }

		// Node list class
		internal class Enumerator : XmlV2Class.Sales_Invoice.EnumeratorBase {
			// Constructor
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }

			// Polymorphic access to members
			public override object Current {
				get {
					// InnerCurrent is cast to XmlNode, so an inner item of any other type throws
					// InvalidCastException. A new wrapper is built on every read of Current.
					return new XmlV2Class.Sales_Invoice.SalesInvoiceMaterialItem((System.Xml.XmlNode)base.InnerCurrent);
				}
			}
		} // class XmlV2Class.Sales_Invoice.SalesInvoiceMaterialItem.Enumerator

	} // class XmlV2Class.Sales_Invoice.SalesInvoiceMaterialItem

} // namespace XmlV2Class.Sales_Invoice
