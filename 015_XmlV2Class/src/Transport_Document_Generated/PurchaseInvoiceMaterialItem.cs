/*
 * Wraps one XML element of the PurchaseInvoiceMaterialItem schema type as a typed object, with one
 * small accessor object per attribute and per child element that reads and writes the underlying
 * XmlNode when called. The constructor passes the node to TypeBase and then builds every accessor,
 * pairing this owner with the MemberInfo that Transport_Document_TypeInfo.binder holds at a
 * constant index. No accessor caches data: each Value, Count or At call goes back to owner.Node
 * through XmlTreeOperations or TypeBase helpers. Edits made through one wrapper therefore show up
 * through any other wrapper over the same node. Child-element accessors return new MeasureUnit,
 * PartModel, PartBySupplier, Purchase_Order_Item or Release_Item wrappers, and the nested
 * Enumerator lets sequences of these items be walked the same way.
 */
using Altova.Xml;

namespace XmlV2Class.Transport_Document
{
	/// <summary>
	/// Holds no state of its own beyond the accessor fields below; the XML node lives in TypeBase
	/// and is reached through Node.
	/// </summary>
	public class PurchaseInvoiceMaterialItem : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Attribute accessors, set once by instantiateMembers. Item, InvoiceNumber, Description2
		/// and ReleaseReference are string-valued; the quantity, price, amount, tax and total
		/// accessors are decimal-valued.
		/// </summary>
		public PurchaseInvoiceMaterialItem.MemberAttribute_Item Item;
		public PurchaseInvoiceMaterialItem.MemberAttribute_InvoiceNumber InvoiceNumber;
		public PurchaseInvoiceMaterialItem.MemberAttribute_Description2 Description2;
		public PurchaseInvoiceMaterialItem.MemberAttribute_PUMQuantity PUMQuantity;
		public PurchaseInvoiceMaterialItem.MemberAttribute_CUMQuantity CUMQuantity;
		public PurchaseInvoiceMaterialItem.MemberAttribute_UnitaryPrice UnitaryPrice;
		public PurchaseInvoiceMaterialItem.MemberAttribute_Amount Amount;
		public PurchaseInvoiceMaterialItem.MemberAttribute_Taxes Taxes;
		public PurchaseInvoiceMaterialItem.MemberAttribute_Total Total;
		public PurchaseInvoiceMaterialItem.MemberAttribute_ReleaseReference ReleaseReference;
		/// <summary>
		/// Child-element accessors. Each covers a possibly repeated child and offers indexed
		/// access, Count, Append and removal instead of a single Value.
		/// </summary>
		public PurchaseInvoiceMaterialItem.MemberElement_CUM CUM;
		public PurchaseInvoiceMaterialItem.MemberElement_PUM PUM;
		public PurchaseInvoiceMaterialItem.MemberElement_PartModel2 PartModel2;
		public PurchaseInvoiceMaterialItem.MemberElement_PartBySupplier2 PartBySupplier2;
		public PurchaseInvoiceMaterialItem.MemberElement_OrderItem OrderItem;
		public PurchaseInvoiceMaterialItem.MemberElement_ReleaseItem ReleaseItem;
		/// <summary>
		/// Builds a new ComplexType on every read from the binder's type table, so two reads do not
		/// return the same object. The new modifier hides the base class member, so the static type
		/// used at the call site decides which one is read.
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Transport_Document_TypeInfo.binder.Types[Transport_Document_TypeInfo._altova_ti_altova_PurchaseInvoiceMaterialItem]);
			}
		}
		/// <summary>
		/// The base constructor runs first and stores the node. Only after that are the accessors
		/// created, and each one keeps a reference to this instance and reads its Node on later
		/// calls.
		/// </summary>
		public PurchaseInvoiceMaterialItem(System.Xml.XmlNode init) : base(init)
		{
			// If this call is left out, every accessor field stays null and the first property
			// access throws NullReferenceException.
			this.instantiateMembers();
		}
		/// <summary>
		/// Each accessor gets the MemberInfo that matches its own name. Swapping two indices would
		/// make an accessor read or write the other member's attribute or element while keeping its
		/// own C# type.
		/// </summary>
		private void instantiateMembers()
		{
			this.Item = new PurchaseInvoiceMaterialItem.MemberAttribute_Item(this, Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_Item]);
			this.InvoiceNumber = new PurchaseInvoiceMaterialItem.MemberAttribute_InvoiceNumber(this, Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_InvoiceNumber]);
			this.Description2 = new PurchaseInvoiceMaterialItem.MemberAttribute_Description2(this, Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_Description2]);
			this.PUMQuantity = new PurchaseInvoiceMaterialItem.MemberAttribute_PUMQuantity(this, Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_PUMQuantity]);
			this.CUMQuantity = new PurchaseInvoiceMaterialItem.MemberAttribute_CUMQuantity(this, Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_CUMQuantity]);
			this.UnitaryPrice = new PurchaseInvoiceMaterialItem.MemberAttribute_UnitaryPrice(this, Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_UnitaryPrice]);
			this.Amount = new PurchaseInvoiceMaterialItem.MemberAttribute_Amount(this, Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_Amount]);
			this.Taxes = new PurchaseInvoiceMaterialItem.MemberAttribute_Taxes(this, Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_Taxes]);
			this.Total = new PurchaseInvoiceMaterialItem.MemberAttribute_Total(this, Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_Total]);
			this.ReleaseReference = new PurchaseInvoiceMaterialItem.MemberAttribute_ReleaseReference(this, Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_ReleaseReference]);
			this.CUM = new PurchaseInvoiceMaterialItem.MemberElement_CUM(this, Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_CUM]);
			this.PUM = new PurchaseInvoiceMaterialItem.MemberElement_PUM(this, Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_PUM]);
			this.PartModel2 = new PurchaseInvoiceMaterialItem.MemberElement_PartModel2(this, Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_PartModel2]);
			this.PartBySupplier2 = new PurchaseInvoiceMaterialItem.MemberElement_PartBySupplier2(this, Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_PartBySupplier2]);
			this.OrderItem = new PurchaseInvoiceMaterialItem.MemberElement_OrderItem(this, Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_OrderItem]);
			this.ReleaseItem = new PurchaseInvoiceMaterialItem.MemberElement_ReleaseItem(this, Transport_Document_TypeInfo.binder.Members[Transport_Document_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_ReleaseItem]);
		}
		/// <summary>
		/// Marks the node explicitly with this type name. This matters when the element is declared
		/// with a base type and readers must know the concrete type.
		/// </summary>
		public void SetXsiType()
		{
			// The attribute goes in the XML Schema instance namespace with the xsi prefix, and its
			// value is a qualified name built from the local name alone, with no namespace URI
			// passed.
			XmlTreeOperations.SetAttribute(this.Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("PurchaseInvoiceMaterialItem"));
		}
		/// <summary>
		/// Adapts an enumerator over raw XmlNode objects into one that yields
		/// PurchaseInvoiceMaterialItem wrappers. Member accessors in other types use it to iterate
		/// children of this type.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}
			/// <summary>
			/// Builds a new wrapper on every read of Current, so reading Current twice at the same
			/// position gives two distinct objects over one node. Compare them by their Node, not
			/// by reference.
			/// </summary>
			public override object Current
			{
				get
				{
					// The cast assumes the inner sequence yields XmlNode items; any other item
					// type throws InvalidCastException here.
					return new PurchaseInvoiceMaterialItem((System.Xml.XmlNode)this.InnerCurrent);
				}
			}
		}
		/// <summary>
		/// Accessor for the Item attribute. It holds only the owning element and the member
		/// description and looks the attribute up again on each call.
		/// </summary>
		public class MemberAttribute_Item
		{
			/// <summary>
			/// The element whose node carries the attribute; reads and writes always go through
			/// owner.Node.
			/// </summary>
			private Altova.Xml.TypeBase owner;
			/// <summary>
			/// Describes which attribute this accessor targets and how its text is converted.
			/// </summary>
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_Item(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			/// <summary>
			/// The getter finds the attribute on the owner's node and converts it with
			/// CastToString; the setter hands the string to SetValue with the same member info.
			/// </summary>
			public string Value
			{
				get
				{
					return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(this.owner.Node, this.info), this.info);
				}
				set
				{
					XmlTreeOperations.SetValue(this.owner.Node, this.info, value);
				}
			}
			/// <summary>
			/// Tells a missing attribute apart from a present one. Value's getter is not given an
			/// explicit absence check here, so call this first when absence matters.
			/// </summary>
			public bool Exists()
			{
				return this.owner.GetAttribute(this.info) != null;
			}
			/// <summary>
			/// Removes the attribute from the owner's node. Afterwards Exists returns false until
			/// Value is set again.
			/// </summary>
			public void Remove()
			{
				this.owner.RemoveAttribute(this.info);
			}
			/// <summary>
			/// Wraps the member info in a new Attribute metadata object on each read, for callers
			/// that need the schema description instead of the value.
			/// </summary>
			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute(this.info);
				}
			}
		}
		/// <summary>
		/// Same shape as the Item accessor, bound to the InvoiceNumber member info and read and
		/// written as a string.
		/// </summary>
		public class MemberAttribute_InvoiceNumber
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_InvoiceNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			public string Value
			{
				get
				{
					return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(this.owner.Node, this.info), this.info);
				}
				set
				{
					XmlTreeOperations.SetValue(this.owner.Node, this.info, value);
				}
			}
			public bool Exists()
			{
				return this.owner.GetAttribute(this.info) != null;
			}
			public void Remove()
			{
				this.owner.RemoveAttribute(this.info);
			}
			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute(this.info);
				}
			}
		}
		/// <summary>
		/// Same shape as the Item accessor, bound to the Description2 member info and read and
		/// written as a string.
		/// </summary>
		public class MemberAttribute_Description2
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_Description2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			public string Value
			{
				get
				{
					return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(this.owner.Node, this.info), this.info);
				}
				set
				{
					XmlTreeOperations.SetValue(this.owner.Node, this.info, value);
				}
			}
			public bool Exists()
			{
				return this.owner.GetAttribute(this.info) != null;
			}
			public void Remove()
			{
				this.owner.RemoveAttribute(this.info);
			}
			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute(this.info);
				}
			}
		}
		/// <summary>
		/// Decimal-valued accessor. Reads go through CastToDecimal, and writes pass a decimal to
		/// SetValue so the conversion to attribute text happens there.
		/// </summary>
		public class MemberAttribute_PUMQuantity
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_PUMQuantity(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			/// <summary>
			/// A decimal cannot be null, so this property cannot report a missing attribute; use
			/// Exists to tell absence apart from a real value.
			/// </summary>
			public decimal Value
			{
				get
				{
					return XmlTreeOperations.CastToDecimal(XmlTreeOperations.FindAttribute(this.owner.Node, this.info), this.info);
				}
				set
				{
					XmlTreeOperations.SetValue(this.owner.Node, this.info, value);
				}
			}
			public bool Exists()
			{
				return this.owner.GetAttribute(this.info) != null;
			}
			public void Remove()
			{
				this.owner.RemoveAttribute(this.info);
			}
			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute(this.info);
				}
			}
		}
		/// <summary>
		/// Decimal-valued accessor for the CUMQuantity member, the counterpart of PUMQuantity; it
		/// follows the same read, write and existence rules.
		/// </summary>
		public class MemberAttribute_CUMQuantity
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_CUMQuantity(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			public decimal Value
			{
				get
				{
					return XmlTreeOperations.CastToDecimal(XmlTreeOperations.FindAttribute(this.owner.Node, this.info), this.info);
				}
				set
				{
					XmlTreeOperations.SetValue(this.owner.Node, this.info, value);
				}
			}
			public bool Exists()
			{
				return this.owner.GetAttribute(this.info) != null;
			}
			public void Remove()
			{
				this.owner.RemoveAttribute(this.info);
			}
			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute(this.info);
				}
			}
		}
		/// <summary>
		/// Decimal-valued accessor for UnitaryPrice. The class stores no relation between price,
		/// quantity and Amount; callers must keep those figures consistent themselves.
		/// </summary>
		public class MemberAttribute_UnitaryPrice
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_UnitaryPrice(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			public decimal Value
			{
				get
				{
					return XmlTreeOperations.CastToDecimal(XmlTreeOperations.FindAttribute(this.owner.Node, this.info), this.info);
				}
				set
				{
					XmlTreeOperations.SetValue(this.owner.Node, this.info, value);
				}
			}
			public bool Exists()
			{
				return this.owner.GetAttribute(this.info) != null;
			}
			public void Remove()
			{
				this.owner.RemoveAttribute(this.info);
			}
			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute(this.info);
				}
			}
		}
		/// <summary>
		/// Decimal-valued accessor for Amount. Setting it does not update Taxes or Total, because
		/// each accessor writes only its own attribute.
		/// </summary>
		public class MemberAttribute_Amount
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_Amount(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			public decimal Value
			{
				get
				{
					return XmlTreeOperations.CastToDecimal(XmlTreeOperations.FindAttribute(this.owner.Node, this.info), this.info);
				}
				set
				{
					XmlTreeOperations.SetValue(this.owner.Node, this.info, value);
				}
			}
			public bool Exists()
			{
				return this.owner.GetAttribute(this.info) != null;
			}
			public void Remove()
			{
				this.owner.RemoveAttribute(this.info);
			}
			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute(this.info);
				}
			}
		}
		/// <summary>
		/// Decimal-valued accessor for Taxes, stored independently of Amount and Total.
		/// </summary>
		public class MemberAttribute_Taxes
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_Taxes(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			public decimal Value
			{
				get
				{
					return XmlTreeOperations.CastToDecimal(XmlTreeOperations.FindAttribute(this.owner.Node, this.info), this.info);
				}
				set
				{
					XmlTreeOperations.SetValue(this.owner.Node, this.info, value);
				}
			}
			public bool Exists()
			{
				return this.owner.GetAttribute(this.info) != null;
			}
			public void Remove()
			{
				this.owner.RemoveAttribute(this.info);
			}
			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute(this.info);
				}
			}
		}
		/// <summary>
		/// Decimal-valued accessor for Total. Nothing here computes it from Amount and Taxes;
		/// whatever value is written is stored as given.
		/// </summary>
		public class MemberAttribute_Total
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_Total(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			public decimal Value
			{
				get
				{
					return XmlTreeOperations.CastToDecimal(XmlTreeOperations.FindAttribute(this.owner.Node, this.info), this.info);
				}
				set
				{
					XmlTreeOperations.SetValue(this.owner.Node, this.info, value);
				}
			}
			public bool Exists()
			{
				return this.owner.GetAttribute(this.info) != null;
			}
			public void Remove()
			{
				this.owner.RemoveAttribute(this.info);
			}
			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute(this.info);
				}
			}
		}
		/// <summary>
		/// String-valued accessor for ReleaseReference, with the same Exists and Remove behaviour
		/// as the other attribute accessors.
		/// </summary>
		public class MemberAttribute_ReleaseReference
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_ReleaseReference(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			public string Value
			{
				get
				{
					return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(this.owner.Node, this.info), this.info);
				}
				set
				{
					XmlTreeOperations.SetValue(this.owner.Node, this.info, value);
				}
			}
			public bool Exists()
			{
				return this.owner.GetAttribute(this.info) != null;
			}
			public void Remove()
			{
				this.owner.RemoveAttribute(this.info);
			}
			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute(this.info);
				}
			}
		}
		/// <summary>
		/// Accessor for the CUM child elements, each exposed as a MeasureUnit. Implementing
		/// IEnumerable lets callers use foreach over the current children.
		/// </summary>
		public class MemberElement_CUM : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			/// <summary>
			/// Shorthand for At, so this[i] and At(i) give wrappers over the same node.
			/// </summary>
			public MeasureUnit this[int i]
			{
				get
				{
					return this.At(i);
				}
			}
			public MemberElement_CUM(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			/// <summary>
			/// Returns a new wrapper around the node that GetElementAt finds for this member at the
			/// given position. Calling it twice gives two wrapper objects over one node.
			/// </summary>
			public MeasureUnit At(int index)
			{
				return new MeasureUnit(this.owner.GetElementAt(this.info, index));
			}
			/// <summary>
			/// First and Last ask the owner for the matching end child on every read; neither
			/// position is cached.
			/// </summary>
			public MeasureUnit First
			{
				get
				{
					return new MeasureUnit(this.owner.GetElementFirst(this.info));
				}
			}
			public MeasureUnit Last
			{
				get
				{
					return new MeasureUnit(this.owner.GetElementLast(this.info));
				}
			}
			/// <summary>
			/// Creates a new child element for this member through CreateElement and returns it
			/// wrapped, so the caller can fill in its content.
			/// </summary>
			public MeasureUnit Append()
			{
				return new MeasureUnit(this.owner.CreateElement(this.info));
			}
			/// <summary>
			/// Counts the children each time. For example, Count 0 gives false and Count 2 gives
			/// true, so Exists is true as soon as any one CUM child is present.
			/// </summary>
			public bool Exists
			{
				get
				{
					return this.Count > 0;
				}
			}
			/// <summary>
			/// Asks the owner on each read, so the value reflects any Append or Remove made since
			/// the last read.
			/// </summary>
			public int Count
			{
				get
				{
					return this.owner.CountElement(this.info);
				}
			}
			/// <summary>
			/// Removes children of this member through RemoveElement; RemoveAt removes a single one
			/// by position.
			/// </summary>
			public void Remove()
			{
				this.owner.RemoveElement(this.info);
			}
			/// <summary>
			/// When removing several children by position in a loop, going from the highest index
			/// down avoids relying on how the positions of later children change.
			/// </summary>
			public void RemoveAt(int index)
			{
				this.owner.RemoveElementAt(this.info, index);
			}
			/// <summary>
			/// Gets the matching child nodes from XmlTreeOperations and wraps their enumerator so
			/// each item comes out as a MeasureUnit. Changing the children while iterating depends
			/// on the behaviour of the inner enumerator.
			/// </summary>
			public System.Collections.IEnumerator GetEnumerator()
			{
				return new MeasureUnit.Enumerator(XmlTreeOperations.GetElements(this.owner.Node, this.info).GetEnumerator());
			}
			/// <summary>
			/// Wraps the member info in a new Element metadata object on each read.
			/// </summary>
			public Altova.Xml.Meta.Element Info
			{
				get
				{
					return new Altova.Xml.Meta.Element(this.info);
				}
			}
		}
		/// <summary>
		/// Same shape as the CUM accessor, bound to the PUM member info and also yielding
		/// MeasureUnit wrappers. The two are separate members, so appending to one never changes
		/// the other's Count.
		/// </summary>
		public class MemberElement_PUM : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MeasureUnit this[int i]
			{
				get
				{
					return this.At(i);
				}
			}
			public MemberElement_PUM(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			public MeasureUnit At(int index)
			{
				return new MeasureUnit(this.owner.GetElementAt(this.info, index));
			}
			public MeasureUnit First
			{
				get
				{
					return new MeasureUnit(this.owner.GetElementFirst(this.info));
				}
			}
			public MeasureUnit Last
			{
				get
				{
					return new MeasureUnit(this.owner.GetElementLast(this.info));
				}
			}
			public MeasureUnit Append()
			{
				return new MeasureUnit(this.owner.CreateElement(this.info));
			}
			public bool Exists
			{
				get
				{
					return this.Count > 0;
				}
			}
			public int Count
			{
				get
				{
					return this.owner.CountElement(this.info);
				}
			}
			public void Remove()
			{
				this.owner.RemoveElement(this.info);
			}
			public void RemoveAt(int index)
			{
				this.owner.RemoveElementAt(this.info, index);
			}
			public System.Collections.IEnumerator GetEnumerator()
			{
				return new MeasureUnit.Enumerator(XmlTreeOperations.GetElements(this.owner.Node, this.info).GetEnumerator());
			}
			public Altova.Xml.Meta.Element Info
			{
				get
				{
					return new Altova.Xml.Meta.Element(this.info);
				}
			}
		}
		/// <summary>
		/// Accessor for PartModel2 children, handing out PartModel wrappers; indexing, Append,
		/// removal and enumeration work as in the CUM accessor.
		/// </summary>
		public class MemberElement_PartModel2 : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public PartModel this[int i]
			{
				get
				{
					return this.At(i);
				}
			}
			public MemberElement_PartModel2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			public PartModel At(int index)
			{
				return new PartModel(this.owner.GetElementAt(this.info, index));
			}
			public PartModel First
			{
				get
				{
					return new PartModel(this.owner.GetElementFirst(this.info));
				}
			}
			public PartModel Last
			{
				get
				{
					return new PartModel(this.owner.GetElementLast(this.info));
				}
			}
			public PartModel Append()
			{
				return new PartModel(this.owner.CreateElement(this.info));
			}
			public bool Exists
			{
				get
				{
					return this.Count > 0;
				}
			}
			public int Count
			{
				get
				{
					return this.owner.CountElement(this.info);
				}
			}
			public void Remove()
			{
				this.owner.RemoveElement(this.info);
			}
			public void RemoveAt(int index)
			{
				this.owner.RemoveElementAt(this.info, index);
			}
			public System.Collections.IEnumerator GetEnumerator()
			{
				return new PartModel.Enumerator(XmlTreeOperations.GetElements(this.owner.Node, this.info).GetEnumerator());
			}
			public Altova.Xml.Meta.Element Info
			{
				get
				{
					return new Altova.Xml.Meta.Element(this.info);
				}
			}
		}
		/// <summary>
		/// Accessor for PartBySupplier2 children, handing out PartBySupplier wrappers with the same
		/// collection behaviour as the other element accessors.
		/// </summary>
		public class MemberElement_PartBySupplier2 : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public PartBySupplier this[int i]
			{
				get
				{
					return this.At(i);
				}
			}
			public MemberElement_PartBySupplier2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			public PartBySupplier At(int index)
			{
				return new PartBySupplier(this.owner.GetElementAt(this.info, index));
			}
			public PartBySupplier First
			{
				get
				{
					return new PartBySupplier(this.owner.GetElementFirst(this.info));
				}
			}
			public PartBySupplier Last
			{
				get
				{
					return new PartBySupplier(this.owner.GetElementLast(this.info));
				}
			}
			public PartBySupplier Append()
			{
				return new PartBySupplier(this.owner.CreateElement(this.info));
			}
			public bool Exists
			{
				get
				{
					return this.Count > 0;
				}
			}
			public int Count
			{
				get
				{
					return this.owner.CountElement(this.info);
				}
			}
			public void Remove()
			{
				this.owner.RemoveElement(this.info);
			}
			public void RemoveAt(int index)
			{
				this.owner.RemoveElementAt(this.info, index);
			}
			public System.Collections.IEnumerator GetEnumerator()
			{
				return new PartBySupplier.Enumerator(XmlTreeOperations.GetElements(this.owner.Node, this.info).GetEnumerator());
			}
			public Altova.Xml.Meta.Element Info
			{
				get
				{
					return new Altova.Xml.Meta.Element(this.info);
				}
			}
		}
		/// <summary>
		/// Accessor for OrderItem children, each wrapped as Purchase_Order_Item. Its enumerator
		/// comes from Purchase_Order_Item.Enumerator, so iteration yields that type.
		/// </summary>
		public class MemberElement_OrderItem : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public Purchase_Order_Item this[int i]
			{
				get
				{
					return this.At(i);
				}
			}
			public MemberElement_OrderItem(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			public Purchase_Order_Item At(int index)
			{
				return new Purchase_Order_Item(this.owner.GetElementAt(this.info, index));
			}
			public Purchase_Order_Item First
			{
				get
				{
					return new Purchase_Order_Item(this.owner.GetElementFirst(this.info));
				}
			}
			public Purchase_Order_Item Last
			{
				get
				{
					return new Purchase_Order_Item(this.owner.GetElementLast(this.info));
				}
			}
			public Purchase_Order_Item Append()
			{
				return new Purchase_Order_Item(this.owner.CreateElement(this.info));
			}
			public bool Exists
			{
				get
				{
					return this.Count > 0;
				}
			}
			public int Count
			{
				get
				{
					return this.owner.CountElement(this.info);
				}
			}
			public void Remove()
			{
				this.owner.RemoveElement(this.info);
			}
			public void RemoveAt(int index)
			{
				this.owner.RemoveElementAt(this.info, index);
			}
			public System.Collections.IEnumerator GetEnumerator()
			{
				return new Purchase_Order_Item.Enumerator(XmlTreeOperations.GetElements(this.owner.Node, this.info).GetEnumerator());
			}
			public Altova.Xml.Meta.Element Info
			{
				get
				{
					return new Altova.Xml.Meta.Element(this.info);
				}
			}
		}
		/// <summary>
		/// Accessor for ReleaseItem children, each wrapped as Release_Item. It is independent of
		/// the ReleaseReference attribute; nothing here keeps the two in step.
		/// </summary>
		public class MemberElement_ReleaseItem : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public Release_Item this[int i]
			{
				get
				{
					return this.At(i);
				}
			}
			public MemberElement_ReleaseItem(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			public Release_Item At(int index)
			{
				return new Release_Item(this.owner.GetElementAt(this.info, index));
			}
			public Release_Item First
			{
				get
				{
					return new Release_Item(this.owner.GetElementFirst(this.info));
				}
			}
			public Release_Item Last
			{
				get
				{
					return new Release_Item(this.owner.GetElementLast(this.info));
				}
			}
			public Release_Item Append()
			{
				return new Release_Item(this.owner.CreateElement(this.info));
			}
			public bool Exists
			{
				get
				{
					return this.Count > 0;
				}
			}
			public int Count
			{
				get
				{
					return this.owner.CountElement(this.info);
				}
			}
			public void Remove()
			{
				this.owner.RemoveElement(this.info);
			}
			public void RemoveAt(int index)
			{
				this.owner.RemoveElementAt(this.info, index);
			}
			/// <summary>
			/// Each item from this enumerator is a new Release_Item built when Current is read,
			/// over the child node at that position.
			/// </summary>
			public System.Collections.IEnumerator GetEnumerator()
			{
				return new Release_Item.Enumerator(XmlTreeOperations.GetElements(this.owner.Node, this.info).GetEnumerator());
			}
			public Altova.Xml.Meta.Element Info
			{
				get
				{
					return new Altova.Xml.Meta.Element(this.info);
				}
			}
		}
	}
}
