/*
 * Presents one XML element as a typed object with named attributes and repeated child elements,
 * reading and writing the underlying node rather than copying values out. The constructor hands
 * the node to the base class and then builds one accessor object per attribute and per child
 * element. Each accessor keeps only two things: the owning object and a member descriptor looked
 * up by a fixed index in a shared binder table. Attribute accessors convert text to string or
 * decimal on every read. Element accessors wrap each matching child node in another typed class,
 * by index, first, last, on append or during enumeration.
 */
using System;
using System.Xml;
using System.Collections;

namespace XmlV2Class
{
namespace Yard_Reception_InOut
{
	/// <summary>
	/// <para>A purchase invoice material item.</para>
	/// </summary>
	public class PurchaseInvoiceMaterialItem : Altova.Xml.TypeBase
	{
		/// <summary>
		/// <para>Static meta info</para>
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			// A new descriptor object is built on every get, taken from the shared binder's type
			// table at this class's fixed index. The 'new' modifier hides the base class's static
			// member of the same name, so code that names the base class gets the base descriptor,
			// not this one.
			get { return new Altova.Xml.Meta.ComplexType(Yard_Reception_InOut_TypeInfo.binder.Types[Yard_Reception_InOut_TypeInfo._altova_ti_altova_PurchaseInvoiceMaterialItem]); }
		}
		
		/// <summary>
		/// Attribute accessors. These public fields are assigned only in instantiateMembers.
		/// Replacing one from outside swaps which accessor callers reach, but leaves the XML
		/// unchanged.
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
		/// Element accessors, one per child element name, each a collection view over the matching
		/// children of this node.
		/// </summary>
		public MemberElement_CUM CUM;
		public MemberElement_PUM PUM;
		public MemberElement_PartModel2 PartModel2;
		public MemberElement_PartBySupplier2 PartBySupplier2;
		public MemberElement_OrderItem OrderItem;
		public MemberElement_ReleaseItem ReleaseItem;
		
		/// <summary>
		/// The base constructor takes the node first, then the accessors are built. Accessors store
		/// only 'this' and read owner.Node when used, so building them never touches the XML. This
		/// constructor does not check init for null.
		/// </summary>
		public PurchaseInvoiceMaterialItem(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }
		/// <summary>
		/// Every accessor is paired with the binder member entry at its own index constant. If two
		/// constants were exchanged, each accessor would read and write the other's attribute or
		/// element, with no error raised.
		/// </summary>
		private void instantiateMembers()
		{
			Item = new MemberAttribute_Item(this, Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_Item]);
			InvoiceNumber = new MemberAttribute_InvoiceNumber(this, Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_InvoiceNumber]);
			Description2 = new MemberAttribute_Description2(this, Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_Description2]);
			PUMQuantity = new MemberAttribute_PUMQuantity(this, Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_PUMQuantity]);
			CUMQuantity = new MemberAttribute_CUMQuantity(this, Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_CUMQuantity]);
			UnitaryPrice = new MemberAttribute_UnitaryPrice(this, Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_UnitaryPrice]);
			Amount = new MemberAttribute_Amount(this, Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_Amount]);
			Taxes = new MemberAttribute_Taxes(this, Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_Taxes]);
			Total = new MemberAttribute_Total(this, Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_Total]);
			ReleaseReference = new MemberAttribute_ReleaseReference(this, Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_ReleaseReference]);
			// Element accessors are built from the same binder member table as the attribute
			// accessors; only the class wrapping the entry differs.
			CUM = new MemberElement_CUM(this, Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_CUM]);
			PUM = new MemberElement_PUM(this, Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_PUM]);
			PartModel2 = new MemberElement_PartModel2(this, Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_PartModel2]);
			PartBySupplier2 = new MemberElement_PartBySupplier2(this, Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_PartBySupplier2]);
			OrderItem = new MemberElement_OrderItem(this, Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_OrderItem]);
			ReleaseItem = new MemberElement_ReleaseItem(this, Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_ReleaseItem]);
		}
		
		/// <summary>
		/// <para>Sets the xsi:type attribute of the XML element to the type corresponding to this class. This can be used when the XML element's type is derived from the element's nominally declared type.</para>
		/// </summary>
		public void SetXsiType()
		{
			// Writes xsi:type in the schema-instance namespace. The qualified name has an empty
			// namespace, so the value names the type with no namespace part. It is only needed
			// when the element's declared type differs from this class.
			Altova.Xml.XmlTreeOperations.SetAttribute(this.Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance" , new XmlQualifiedName("PurchaseInvoiceMaterialItem", ""));
		}
		
		/// <summary>
		/// Adapts a plain enumerator of XML nodes so that foreach over a collection of these items
		/// yields typed wrappers.
		/// </summary>
		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner) { }
			public override object Current
			{
				// Each read of Current builds a fresh wrapper, so two reads of the same position
				// give two distinct objects over the same node. The cast throws
				// InvalidCastException if the inner sequence yields anything other than an
				// XmlNode.
				get { return new PurchaseInvoiceMaterialItem((XmlNode)InnerCurrent); }
			}
		}
		/// <summary>
		/// Accessor for one attribute. The nine attribute classes that follow repeat this shape and
		/// differ only in value type: string or decimal.
		/// </summary>
		public class MemberAttribute_Item
		{
			/// <summary>Returns the value of the attribute</summary>
			public string Value
			{
				// The attribute is located on owner.Node anew on every read, and its text is
				// converted using the member descriptor. Nothing is cached, so a change made
				// through another wrapper of the same node shows up on the next read. What comes
				// back when the attribute is absent is decided by CastToString, so call Exists
				// first when absence matters.
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);}
				// Writes through to owner.Node using the same descriptor. Whether the attribute is
				// created or replaced is decided by SetValue.
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			
			/// <summary>Returns true if attribute is present in instance</summary>
			public bool Exists()
			{
				// Presence is tested through the owner's GetAttribute, not the FindAttribute call
				// the Value getter uses. The result is true exactly when that lookup returns a
				// non-null node.
				return this.owner.GetAttribute(info) != null;
			}
			
			/// <summary>Removes the attribute from the instance</summary>
			public void Remove()
			{
				// The owner removes the attribute that the descriptor identifies. A later Value
				// read then goes through the absent-attribute path of the cast.
				this.owner.RemoveAttribute(info);
			}
			
			/// <summary>
			/// The owner and descriptor are set once by the constructor and never reassigned. Every
			/// operation in this class resolves against them.
			/// </summary>
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			/// <summary>
			/// Called only from the owner's instantiateMembers, which passes 'this' and the
			/// matching binder entry.
			/// </summary>
			public MemberAttribute_Item(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
			/// <summary>Returns meta information</summary>
			public Altova.Xml.Meta.Attribute Info
			{
				// Wraps the stored descriptor in a new metadata object on every call. Nothing is
				// shared between calls.
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}
		/// <summary>
		/// Same shape as the Item accessor, bound to its own binder entry, with a string value.
		/// </summary>
		public class MemberAttribute_InvoiceNumber
		{
			/// <summary>Returns the value of the attribute</summary>
			public string Value
			{
				// Reads and converts the attribute's text on each access, exactly as the Item
				// getter does.
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);}
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			
			/// <summary>Returns true if attribute is present in instance</summary>
			public bool Exists()
			{
				return this.owner.GetAttribute(info) != null;
			}
			
			/// <summary>Removes the attribute from the instance</summary>
			public void Remove()
			{
				this.owner.RemoveAttribute(info);
			}
			
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_InvoiceNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
			/// <summary>Returns meta information</summary>
			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}
		/// <summary>
		/// String attribute accessor. Only its binder entry differs from the Item accessor.
		/// </summary>
		public class MemberAttribute_Description2
		{
			/// <summary>Returns the value of the attribute</summary>
			public string Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);}
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			
			/// <summary>Returns true if attribute is present in instance</summary>
			public bool Exists()
			{
				return this.owner.GetAttribute(info) != null;
			}
			
			/// <summary>Removes the attribute from the instance</summary>
			public void Remove()
			{
				this.owner.RemoveAttribute(info);
			}
			
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_Description2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
			/// <summary>Returns meta information</summary>
			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}
		/// <summary>
		/// First decimal-valued accessor. Apart from the value type it follows the Item accessor's
		/// pattern.
		/// </summary>
		public class MemberAttribute_PUMQuantity
		{
			/// <summary>Returns the value of the attribute</summary>
			public decimal Value
			{
				// The attribute text is converted with CastToDecimal on each read. A decimal
				// cannot be null, so absence cannot show up as null here. Use Exists to tell a
				// missing attribute apart from any value the cast returns for it.
				get { return Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);}
				// The decimal is passed to the decimal overload of SetValue, which turns it into
				// attribute text on owner.Node.
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			
			/// <summary>Returns true if attribute is present in instance</summary>
			public bool Exists()
			{
				return this.owner.GetAttribute(info) != null;
			}
			
			/// <summary>Removes the attribute from the instance</summary>
			public void Remove()
			{
				this.owner.RemoveAttribute(info);
			}
			
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_PUMQuantity(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
			/// <summary>Returns meta information</summary>
			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}
		/// <summary>
		/// Decimal attribute accessor, same as the PUMQuantity accessor apart from its binder
		/// entry.
		/// </summary>
		public class MemberAttribute_CUMQuantity
		{
			/// <summary>Returns the value of the attribute</summary>
			public decimal Value
			{
				// Like every decimal getter here, this reads the node afresh and relies on
				// CastToDecimal for both parsing and absence.
				get { return Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);}
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			
			/// <summary>Returns true if attribute is present in instance</summary>
			public bool Exists()
			{
				return this.owner.GetAttribute(info) != null;
			}
			
			/// <summary>Removes the attribute from the instance</summary>
			public void Remove()
			{
				this.owner.RemoveAttribute(info);
			}
			
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_CUMQuantity(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
			/// <summary>Returns meta information</summary>
			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}
		/// <summary>
		/// Decimal attribute accessor. The class does nothing to relate its value to the Amount or
		/// Total accessors; each reads only its own attribute.
		/// </summary>
		public class MemberAttribute_UnitaryPrice
		{
			/// <summary>Returns the value of the attribute</summary>
			public decimal Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);}
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			
			/// <summary>Returns true if attribute is present in instance</summary>
			public bool Exists()
			{
				return this.owner.GetAttribute(info) != null;
			}
			
			/// <summary>Removes the attribute from the instance</summary>
			public void Remove()
			{
				this.owner.RemoveAttribute(info);
			}
			
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_UnitaryPrice(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
			/// <summary>Returns meta information</summary>
			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}
		/// <summary>
		/// Decimal attribute accessor. Reads and writes go through its binder entry alone; nothing
		/// here computes this value from any other attribute.
		/// </summary>
		public class MemberAttribute_Amount
		{
			/// <summary>Returns the value of the attribute</summary>
			public decimal Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);}
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			
			/// <summary>Returns true if attribute is present in instance</summary>
			public bool Exists()
			{
				return this.owner.GetAttribute(info) != null;
			}
			
			/// <summary>Removes the attribute from the instance</summary>
			public void Remove()
			{
				this.owner.RemoveAttribute(info);
			}
			
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_Amount(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
			/// <summary>Returns meta information</summary>
			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}
		/// <summary>
		/// Decimal attribute accessor with the same read, write, exists and remove behaviour as the
		/// other decimal accessors.
		/// </summary>
		public class MemberAttribute_Taxes
		{
			/// <summary>Returns the value of the attribute</summary>
			public decimal Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);}
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			
			/// <summary>Returns true if attribute is present in instance</summary>
			public bool Exists()
			{
				return this.owner.GetAttribute(info) != null;
			}
			
			/// <summary>Removes the attribute from the instance</summary>
			public void Remove()
			{
				this.owner.RemoveAttribute(info);
			}
			
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_Taxes(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
			/// <summary>Returns meta information</summary>
			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}
		/// <summary>
		/// Decimal attribute accessor. No code in this class keeps it consistent with the other
		/// amounts; callers set each attribute themselves.
		/// </summary>
		public class MemberAttribute_Total
		{
			/// <summary>Returns the value of the attribute</summary>
			public decimal Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);}
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			
			/// <summary>Returns true if attribute is present in instance</summary>
			public bool Exists()
			{
				return this.owner.GetAttribute(info) != null;
			}
			
			/// <summary>Removes the attribute from the instance</summary>
			public void Remove()
			{
				this.owner.RemoveAttribute(info);
			}
			
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_Total(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
			/// <summary>Returns meta information</summary>
			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}
		/// <summary>
		/// Last attribute accessor, string-valued, with the same pattern as the Item accessor.
		/// </summary>
		public class MemberAttribute_ReleaseReference
		{
			/// <summary>Returns the value of the attribute</summary>
			public string Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);}
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			
			/// <summary>Returns true if attribute is present in instance</summary>
			public bool Exists()
			{
				return this.owner.GetAttribute(info) != null;
			}
			
			/// <summary>Removes the attribute from the instance</summary>
			public void Remove()
			{
				this.owner.RemoveAttribute(info);
			}
			
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_ReleaseReference(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
			/// <summary>Returns meta information</summary>
			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}
		/// <summary>
		/// Collection view over every child element that matches the descriptor, each wrapped as a
		/// MeasureUnit. Nothing is held apart from the owner and the descriptor, so every call
		/// queries the XML again.
		/// </summary>
		public class MemberElement_CUM : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberElement_CUM(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
			/// <summary>
			/// The indexer only forwards to At, so both share the same index rules.
			/// </summary>
			public MeasureUnit this[int i]
			{
				get { return At(i); }
			}
			
			/// <summary>
			/// The index is passed to GetElementAt as it is. How an index below zero or past the
			/// last element is handled is decided there, so compare with Count first.
			/// </summary>
			public MeasureUnit At(int index)
			{
				return new MeasureUnit(this.owner.GetElementAt(info, index));
			}
			
			/// <summary>
			/// Wraps whatever GetElementFirst returns. When there are no matching children, what
			/// happens depends on that call and on the wrapper's constructor, so check Exists
			/// beforehand.
			/// </summary>
			public MeasureUnit First
			{
				get { return new MeasureUnit(this.owner.GetElementFirst(info)); }
			}
			
			/// <summary>
			/// Same as First, but for the last matching child.
			/// </summary>
			public MeasureUnit Last
			{
				get { return new MeasureUnit(this.owner.GetElementLast(info)); }
			}
			
			/// <summary>
			/// Asks the owner to create a new matching child element and returns it wrapped, ready
			/// for its own attributes and elements to be filled in. Each call adds one more child,
			/// so calling it twice gives two elements.
			/// </summary>
			public MeasureUnit Append()
			{
				return new MeasureUnit(this.owner.CreateElement(info));
			}
			
			/// <summary>Returns true if at least one element exists</summary>
			public bool Exists
			{
				// Defined as Count > 0, so each check counts all matching children again rather
				// than stopping at the first.
				get { return Count > 0; }
			}
			
			/// <summary>Returns the number of elements</summary>
			public int Count
			{
				// Counted on every access. A loop such as 'for (i = 0; i < Count; i++)' recounts
				// on every pass and sees elements added or removed inside the loop.
				get { return this.owner.CountElement(info); }
			}
			
			/// <summary>Removes all elements</summary>
			public void Remove()
			{
				// Removes every matching child in one call; use RemoveAt to remove a single one.
				this.owner.RemoveElement(info);
			}
			
			/// <summary>Removes the element at the specified index</summary>
			public void RemoveAt(int index)
			{
				// Removes a single matching child at the given position. Range handling is left to
				// the owner's RemoveElementAt.
				this.owner.RemoveElementAt(info, index);
			}
			
			public System.Collections.IEnumerator GetEnumerator()
			{
				// Fetches the matching children of owner.Node and adapts their enumerator, so
				// foreach yields a MeasureUnit per node. The items are typed as object, so foreach
				// needs an explicit MeasureUnit loop variable.
				return new MeasureUnit.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(this.owner.Node, info).GetEnumerator());
			}
			
			/// <summary>Returns meta information</summary>
			public Altova.Xml.Meta.Element Info
			{
				get { return new Altova.Xml.Meta.Element(info); }
			}
		}
		/// <summary>
		/// Same collection view as the CUM accessor, also yielding MeasureUnit wrappers, but bound
		/// to a different binder entry and so to different child elements.
		/// </summary>
		public class MemberElement_PUM : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberElement_PUM(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
			public MeasureUnit this[int i]
			{
				get { return At(i); }
			}
			
			/// <summary>
			/// Same as the At method of the CUM accessor: the index goes to GetElementAt without
			/// any check here.
			/// </summary>
			public MeasureUnit At(int index)
			{
				return new MeasureUnit(this.owner.GetElementAt(info, index));
			}
			
			public MeasureUnit First
			{
				get { return new MeasureUnit(this.owner.GetElementFirst(info)); }
			}
			
			public MeasureUnit Last
			{
				get { return new MeasureUnit(this.owner.GetElementLast(info)); }
			}
			
			/// <summary>
			/// Appends one new child element of this member and wraps it as a MeasureUnit.
			/// </summary>
			public MeasureUnit Append()
			{
				return new MeasureUnit(this.owner.CreateElement(info));
			}
			
			/// <summary>Returns true if at least one element exists</summary>
			public bool Exists
			{
				get { return Count > 0; }
			}
			
			/// <summary>Returns the number of elements</summary>
			public int Count
			{
				// Recounted on every access, exactly as in the CUM accessor.
				get { return this.owner.CountElement(info); }
			}
			
			/// <summary>Removes all elements</summary>
			public void Remove()
			{
				this.owner.RemoveElement(info);
			}
			
			/// <summary>Removes the element at the specified index</summary>
			public void RemoveAt(int index)
			{
				this.owner.RemoveElementAt(info, index);
			}
			
			public System.Collections.IEnumerator GetEnumerator()
			{
				// Enumerates this member's children through the MeasureUnit enumerator, building a
				// new wrapper for each item.
				return new MeasureUnit.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(this.owner.Node, info).GetEnumerator());
			}
			
			/// <summary>Returns meta information</summary>
			public Altova.Xml.Meta.Element Info
			{
				get { return new Altova.Xml.Meta.Element(info); }
			}
		}
		/// <summary>
		/// Collection view over the children this member selects, each wrapped as a PartModel.
		/// </summary>
		public class MemberElement_PartModel2 : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberElement_PartModel2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
			public PartModel this[int i]
			{
				get { return At(i); }
			}
			
			/// <summary>
			/// The index is forwarded unchecked; compare it with Count before calling.
			/// </summary>
			public PartModel At(int index)
			{
				return new PartModel(this.owner.GetElementAt(info, index));
			}
			
			public PartModel First
			{
				get { return new PartModel(this.owner.GetElementFirst(info)); }
			}
			
			public PartModel Last
			{
				get { return new PartModel(this.owner.GetElementLast(info)); }
			}
			
			/// <summary>
			/// Creates a new child element for this member and returns it wrapped as a PartModel.
			/// </summary>
			public PartModel Append()
			{
				return new PartModel(this.owner.CreateElement(info));
			}
			
			/// <summary>Returns true if at least one element exists</summary>
			public bool Exists
			{
				get { return Count > 0; }
			}
			
			/// <summary>Returns the number of elements</summary>
			public int Count
			{
				get { return this.owner.CountElement(info); }
			}
			
			/// <summary>Removes all elements</summary>
			public void Remove()
			{
				this.owner.RemoveElement(info);
			}
			
			/// <summary>Removes the element at the specified index</summary>
			public void RemoveAt(int index)
			{
				this.owner.RemoveElementAt(info, index);
			}
			
			public System.Collections.IEnumerator GetEnumerator()
			{
				// Enumeration wraps each child node through the PartModel enumerator, one new
				// wrapper per item.
				return new PartModel.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(this.owner.Node, info).GetEnumerator());
			}
			
			/// <summary>Returns meta information</summary>
			public Altova.Xml.Meta.Element Info
			{
				get { return new Altova.Xml.Meta.Element(info); }
			}
		}
		/// <summary>
		/// Collection view over the children this member selects, each wrapped as a PartBySupplier.
		/// </summary>
		public class MemberElement_PartBySupplier2 : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberElement_PartBySupplier2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
			public PartBySupplier this[int i]
			{
				get { return At(i); }
			}
			
			/// <summary>
			/// Positional access with no bounds check here; the owner's GetElementAt decides what
			/// happens out of range.
			/// </summary>
			public PartBySupplier At(int index)
			{
				return new PartBySupplier(this.owner.GetElementAt(info, index));
			}
			
			public PartBySupplier First
			{
				get { return new PartBySupplier(this.owner.GetElementFirst(info)); }
			}
			
			public PartBySupplier Last
			{
				get { return new PartBySupplier(this.owner.GetElementLast(info)); }
			}
			
			/// <summary>
			/// Each call creates one more child element of this member and wraps it as a
			/// PartBySupplier.
			/// </summary>
			public PartBySupplier Append()
			{
				return new PartBySupplier(this.owner.CreateElement(info));
			}
			
			/// <summary>Returns true if at least one element exists</summary>
			public bool Exists
			{
				get { return Count > 0; }
			}
			
			/// <summary>Returns the number of elements</summary>
			public int Count
			{
				get { return this.owner.CountElement(info); }
			}
			
			/// <summary>Removes all elements</summary>
			public void Remove()
			{
				this.owner.RemoveElement(info);
			}
			
			/// <summary>Removes the element at the specified index</summary>
			public void RemoveAt(int index)
			{
				this.owner.RemoveElementAt(info, index);
			}
			
			public System.Collections.IEnumerator GetEnumerator()
			{
				// Enumeration goes through the PartBySupplier enumerator, which wraps each node as
				// it is read.
				return new PartBySupplier.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(this.owner.Node, info).GetEnumerator());
			}
			
			/// <summary>Returns meta information</summary>
			public Altova.Xml.Meta.Element Info
			{
				get { return new Altova.Xml.Meta.Element(info); }
			}
		}
		/// <summary>
		/// Collection view over the children this member selects, each wrapped as a
		/// Purchase_Order_Item.
		/// </summary>
		public class MemberElement_OrderItem : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberElement_OrderItem(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
			public Purchase_Order_Item this[int i]
			{
				get { return At(i); }
			}
			
			/// <summary>
			/// Forwards the index to GetElementAt and wraps the node that comes back.
			/// </summary>
			public Purchase_Order_Item At(int index)
			{
				return new Purchase_Order_Item(this.owner.GetElementAt(info, index));
			}
			
			public Purchase_Order_Item First
			{
				get { return new Purchase_Order_Item(this.owner.GetElementFirst(info)); }
			}
			
			public Purchase_Order_Item Last
			{
				get { return new Purchase_Order_Item(this.owner.GetElementLast(info)); }
			}
			
			/// <summary>
			/// Adds a new child element of this member and returns it wrapped as a
			/// Purchase_Order_Item.
			/// </summary>
			public Purchase_Order_Item Append()
			{
				return new Purchase_Order_Item(this.owner.CreateElement(info));
			}
			
			/// <summary>Returns true if at least one element exists</summary>
			public bool Exists
			{
				get { return Count > 0; }
			}
			
			/// <summary>Returns the number of elements</summary>
			public int Count
			{
				// Counts the matching children on each access. Exists depends on this count.
				get { return this.owner.CountElement(info); }
			}
			
			/// <summary>Removes all elements</summary>
			public void Remove()
			{
				this.owner.RemoveElement(info);
			}
			
			/// <summary>Removes the element at the specified index</summary>
			public void RemoveAt(int index)
			{
				this.owner.RemoveElementAt(info, index);
			}
			
			public System.Collections.IEnumerator GetEnumerator()
			{
				// Enumeration goes through the Purchase_Order_Item enumerator, building a new
				// wrapper for every node.
				return new Purchase_Order_Item.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(this.owner.Node, info).GetEnumerator());
			}
			
			/// <summary>Returns meta information</summary>
			public Altova.Xml.Meta.Element Info
			{
				get { return new Altova.Xml.Meta.Element(info); }
			}
		}
		/// <summary>
		/// Collection view over the children this member selects, each wrapped as a Release_Item.
		/// It is the last element accessor of this class.
		/// </summary>
		public class MemberElement_ReleaseItem : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberElement_ReleaseItem(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
			public Release_Item this[int i]
			{
				get { return At(i); }
			}
			
			/// <summary>
			/// Forwards the index to GetElementAt unchecked and wraps the result.
			/// </summary>
			public Release_Item At(int index)
			{
				return new Release_Item(this.owner.GetElementAt(info, index));
			}
			
			public Release_Item First
			{
				get { return new Release_Item(this.owner.GetElementFirst(info)); }
			}
			
			public Release_Item Last
			{
				get { return new Release_Item(this.owner.GetElementLast(info)); }
			}
			
			/// <summary>
			/// Adds a new child element of this member and returns it wrapped as a Release_Item.
			/// </summary>
			public Release_Item Append()
			{
				return new Release_Item(this.owner.CreateElement(info));
			}
			
			/// <summary>Returns true if at least one element exists</summary>
			public bool Exists
			{
				get { return Count > 0; }
			}
			
			/// <summary>Returns the number of elements</summary>
			public int Count
			{
				get { return this.owner.CountElement(info); }
			}
			
			/// <summary>Removes all elements</summary>
			public void Remove()
			{
				// Removes every child this member selects; RemoveAt removes only the one at a
				// given position.
				this.owner.RemoveElement(info);
			}
			
			/// <summary>Removes the element at the specified index</summary>
			public void RemoveAt(int index)
			{
				this.owner.RemoveElementAt(info, index);
			}
			
			public System.Collections.IEnumerator GetEnumerator()
			{
				// Enumeration goes through the Release_Item enumerator over the matching nodes,
				// building a new wrapper per item.
				return new Release_Item.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(this.owner.Node, info).GetEnumerator());
			}
			
			/// <summary>Returns meta information</summary>
			public Altova.Xml.Meta.Element Info
			{
				// Builds a fresh element descriptor from the stored member info on each call, as
				// every Info property in this class does.
				get { return new Altova.Xml.Meta.Element(info); }
			}
		}
	}
}
}
