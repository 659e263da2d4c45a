/*
 * Gives typed read and write access to one XML element node of the schema type
 * PurchaseInvoiceMaterialItem, wrapping the node passed to the constructor. The constructor hands
 * that node to Altova.Xml.TypeBase and then builds one member wrapper per public field. Each
 * wrapper holds this object as its owner and the binder metadata entry for one schema member. Ten
 * wrappers reach attributes, four as strings and six as decimals. Six reach repeated child
 * elements, exposed as MeasureUnit, PartModel, PartBySupplier, Purchase_Order_Item and
 * Release_Item wrappers. No wrapper caches data: every read, write, count or removal goes back to
 * owner.Node at the moment of the call, so a later read reflects writes made through any other
 * wrapper over the same node.
 */
namespace XmlV2Class.WMS_Reception_Item
{
	
	/// <summary>
	/// Derives from Altova.Xml.TypeBase, which supplies the Node property and the GetAttribute,
	/// RemoveAttribute and element helpers that every nested wrapper reaches through its owner
	/// reference.
	/// </summary>
	public class PurchaseInvoiceMaterialItem : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Each member field is assigned once, by instantiateMembers. Because the fields are public
		/// and writable, a caller can replace a wrapper with one built on a different owner or
		/// MemberInfo.
		/// </summary>
		public PurchaseInvoiceMaterialItem.MemberAttribute_Item Item;
		public PurchaseInvoiceMaterialItem.MemberAttribute_InvoiceNumber InvoiceNumber;
		public PurchaseInvoiceMaterialItem.MemberAttribute_Description2 Description2;
		/// <summary>
		/// PUMQuantity and the five fields after it carry decimal values; Item, InvoiceNumber,
		/// Description2 and ReleaseReference carry strings.
		/// </summary>
		public PurchaseInvoiceMaterialItem.MemberAttribute_PUMQuantity PUMQuantity;
		public PurchaseInvoiceMaterialItem.MemberAttribute_CUMQuantity CUMQuantity;
		public PurchaseInvoiceMaterialItem.MemberAttribute_UnitaryPrice UnitaryPrice;
		public PurchaseInvoiceMaterialItem.MemberAttribute_Amount Amount;
		public PurchaseInvoiceMaterialItem.MemberAttribute_Taxes Taxes;
		public PurchaseInvoiceMaterialItem.MemberAttribute_Total Total;
		public PurchaseInvoiceMaterialItem.MemberAttribute_ReleaseReference ReleaseReference;
		/// <summary>
		/// From here on the fields expose collections of child elements rather than single values.
		/// CUM and PUM share the MeasureUnit item type and differ only in the MemberInfo they are
		/// bound to.
		/// </summary>
		public PurchaseInvoiceMaterialItem.MemberElement_CUM CUM;
		public PurchaseInvoiceMaterialItem.MemberElement_PUM PUM;
		public PurchaseInvoiceMaterialItem.MemberElement_PartModel2 PartModel2;
		public PurchaseInvoiceMaterialItem.MemberElement_PartBySupplier2 PartBySupplier2;
		public PurchaseInvoiceMaterialItem.MemberElement_OrderItem OrderItem;
		public PurchaseInvoiceMaterialItem.MemberElement_ReleaseItem ReleaseItem;
		
		/// <summary>
		/// Builds a new ComplexType on every get from the binder's Types entry at this type's index
		/// constant, so two reads give equal content in different objects and callers should not
		/// compare them by reference.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(WMS_Reception_Item.WMS_Reception_Item_TypeInfo.binder.Types[WMS_Reception_Item.WMS_Reception_Item_TypeInfo._altova_ti_altova_PurchaseInvoiceMaterialItem]);
			}
		}
		
		/// <summary>
		/// By C# rules base(init) runs before the constructor body, so the member fields are still
		/// null while the base constructor executes and are filled in only afterwards.
		/// </summary>
		public PurchaseInvoiceMaterialItem(System.Xml.XmlNode init) : base(init)
		{
			// Without this call every member field would stay null, and the first access such as
			// Item.Value would throw NullReferenceException.
			instantiateMembers();
		}
		
		/// <summary>
		/// Pairs each wrapper with the binder.Members entry whose index constant names the same
		/// member. Swapping two indexes would compile without error, but a wrapper would then read
		/// and write another attribute or element.
		/// </summary>
		private void instantiateMembers()
		{
			// Attribute wrappers receive this as owner and look up owner.Node on each call, so
			// they act on the node the owner holds at that time, not on a node captured here.
			Item = new PurchaseInvoiceMaterialItem.MemberAttribute_Item(this, global::XmlV2Class.WMS_Reception_Item.WMS_Reception_Item_TypeInfo.binder.Members[global::XmlV2Class.WMS_Reception_Item.WMS_Reception_Item_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_Item]);
			InvoiceNumber = new PurchaseInvoiceMaterialItem.MemberAttribute_InvoiceNumber(this, global::XmlV2Class.WMS_Reception_Item.WMS_Reception_Item_TypeInfo.binder.Members[global::XmlV2Class.WMS_Reception_Item.WMS_Reception_Item_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_InvoiceNumber]);
			Description2 = new PurchaseInvoiceMaterialItem.MemberAttribute_Description2(this, global::XmlV2Class.WMS_Reception_Item.WMS_Reception_Item_TypeInfo.binder.Members[global::XmlV2Class.WMS_Reception_Item.WMS_Reception_Item_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_Description2]);
			// The six decimal attribute wrappers are built the same way as the string ones; their
			// read type comes from the nested class, not from anything passed here.
			PUMQuantity = new PurchaseInvoiceMaterialItem.MemberAttribute_PUMQuantity(this, global::XmlV2Class.WMS_Reception_Item.WMS_Reception_Item_TypeInfo.binder.Members[global::XmlV2Class.WMS_Reception_Item.WMS_Reception_Item_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_PUMQuantity]);
			CUMQuantity = new PurchaseInvoiceMaterialItem.MemberAttribute_CUMQuantity(this, global::XmlV2Class.WMS_Reception_Item.WMS_Reception_Item_TypeInfo.binder.Members[global::XmlV2Class.WMS_Reception_Item.WMS_Reception_Item_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_CUMQuantity]);
			UnitaryPrice = new PurchaseInvoiceMaterialItem.MemberAttribute_UnitaryPrice(this, global::XmlV2Class.WMS_Reception_Item.WMS_Reception_Item_TypeInfo.binder.Members[global::XmlV2Class.WMS_Reception_Item.WMS_Reception_Item_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_UnitaryPrice]);
			Amount = new PurchaseInvoiceMaterialItem.MemberAttribute_Amount(this, global::XmlV2Class.WMS_Reception_Item.WMS_Reception_Item_TypeInfo.binder.Members[global::XmlV2Class.WMS_Reception_Item.WMS_Reception_Item_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_Amount]);
			Taxes = new PurchaseInvoiceMaterialItem.MemberAttribute_Taxes(this, global::XmlV2Class.WMS_Reception_Item.WMS_Reception_Item_TypeInfo.binder.Members[global::XmlV2Class.WMS_Reception_Item.WMS_Reception_Item_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_Taxes]);
			Total = new PurchaseInvoiceMaterialItem.MemberAttribute_Total(this, global::XmlV2Class.WMS_Reception_Item.WMS_Reception_Item_TypeInfo.binder.Members[global::XmlV2Class.WMS_Reception_Item.WMS_Reception_Item_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_Total]);
			ReleaseReference = new PurchaseInvoiceMaterialItem.MemberAttribute_ReleaseReference(this, global::XmlV2Class.WMS_Reception_Item.WMS_Reception_Item_TypeInfo.binder.Members[global::XmlV2Class.WMS_Reception_Item.WMS_Reception_Item_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_ReleaseReference]);
			// Element wrappers are built like the attribute ones. A new schema member needs its
			// own field, nested class and line here, with the matching binder index.
			CUM = new PurchaseInvoiceMaterialItem.MemberElement_CUM(this, global::XmlV2Class.WMS_Reception_Item.WMS_Reception_Item_TypeInfo.binder.Members[global::XmlV2Class.WMS_Reception_Item.WMS_Reception_Item_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_CUM]);
			PUM = new PurchaseInvoiceMaterialItem.MemberElement_PUM(this, global::XmlV2Class.WMS_Reception_Item.WMS_Reception_Item_TypeInfo.binder.Members[global::XmlV2Class.WMS_Reception_Item.WMS_Reception_Item_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_PUM]);
			PartModel2 = new PurchaseInvoiceMaterialItem.MemberElement_PartModel2(this, global::XmlV2Class.WMS_Reception_Item.WMS_Reception_Item_TypeInfo.binder.Members[global::XmlV2Class.WMS_Reception_Item.WMS_Reception_Item_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_PartModel2]);
			PartBySupplier2 = new PurchaseInvoiceMaterialItem.MemberElement_PartBySupplier2(this, global::XmlV2Class.WMS_Reception_Item.WMS_Reception_Item_TypeInfo.binder.Members[global::XmlV2Class.WMS_Reception_Item.WMS_Reception_Item_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_PartBySupplier2]);
			OrderItem = new PurchaseInvoiceMaterialItem.MemberElement_OrderItem(this, global::XmlV2Class.WMS_Reception_Item.WMS_Reception_Item_TypeInfo.binder.Members[global::XmlV2Class.WMS_Reception_Item.WMS_Reception_Item_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_OrderItem]);
			ReleaseItem = new PurchaseInvoiceMaterialItem.MemberElement_ReleaseItem(this, global::XmlV2Class.WMS_Reception_Item.WMS_Reception_Item_TypeInfo.binder.Members[global::XmlV2Class.WMS_Reception_Item.WMS_Reception_Item_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_ReleaseItem]);
		}
		
		/// <summary>
		/// Writes the xsi:type attribute, in the XML Schema instance namespace, on this node,
		/// naming PurchaseInvoiceMaterialItem as its type. This lets a schema-aware reader tell
		/// which type the element holds where a derived type could also appear.
		/// </summary>
		public void SetXsiType()
		{
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("PurchaseInvoiceMaterialItem", ""));
		}
		
		/// <summary>
		/// Adapts an enumerator over raw nodes so that iterating a collection of these items yields
		/// PurchaseInvoiceMaterialItem wrappers. It is internal, so only code in this assembly can
		/// construct one.
		/// </summary>
		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{}
			
			public override object Current
			{
				get
				{
					// Each read of Current wraps InnerCurrent in a new object, so two reads at the
					// same position give distinct wrappers over the same node. The cast throws
					// InvalidCastException if the inner sequence yields something other than an
					// XmlNode.
					return new global::XmlV2Class.WMS_Reception_Item.PurchaseInvoiceMaterialItem((System.Xml.XmlNode) InnerCurrent);
				}
			}
		}

		/// <summary>
		/// Wrapper for the Item attribute, read and written as a string.
		/// </summary>
		public class MemberAttribute_Item
		{
			/// <summary>
			/// owner supplies the live node, and info identifies which attribute of it this wrapper
			/// targets; both are fixed at construction and never reassigned.
			/// </summary>
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Item(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public System.String Value
			{
				get
				{
					// Looks the attribute up afresh on owner.Node using info and lets CastToString
					// turn the found attribute into the returned string; nothing is kept between
					// reads.
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set
				{
					// Writes through owner.Node, so the new value is seen by any later Value read
					// or Exists check on the same node.
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			
			public bool Exists()
			{
				// Returns true when owner.GetAttribute finds an attribute for info. It checks
				// presence only and never converts the value, so it costs no cast.
				return owner.GetAttribute(info) != null;
			}
			
			public void Remove()
			{
				// Removal goes through the owner with the same info that Value and Exists use, so
				// all three agree on which attribute is meant.
				owner.RemoveAttribute(info);
			}
			
			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					// Returns a new metadata object on each get, wrapping the same MemberInfo that
					// drives reads and writes.
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
			
		}
		
		/// <summary>
		/// String-valued like Item; the InvoiceNumber member index passed in by instantiateMembers
		/// is the only thing that sets it apart.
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

			public System.String Value
			{
				get
				{
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set
				{
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			
			public bool Exists()
			{
				// Same presence test as Item, against the InvoiceNumber member info.
				return owner.GetAttribute(info) != null;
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
			
		}
		
		/// <summary>
		/// Same string pattern, bound to the Description2 member.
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

			public System.String Value
			{
				get
				{
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set
				{
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			
			public bool Exists()
			{
				return owner.GetAttribute(info) != null;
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
			
		}
		
		/// <summary>
		/// First of the six decimal attributes. Its code matches the string wrappers except that
		/// reads go through CastToDecimal.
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
			/// decimal is a non-nullable value type, so Value cannot signal a missing attribute by
			/// returning null. Call Exists first when absence must be told apart from a stored
			/// value.
			/// </summary>
			public System.Decimal Value
			{
				get
				{
					return Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set
				{
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			
			public bool Exists()
			{
				return owner.GetAttribute(info) != null;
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
			
		}
		
		/// <summary>
		/// Decimal attribute bound to the CUMQuantity member. The code is identical to PUMQuantity
		/// apart from the info it is given, and neither value is converted into the other here.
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

			public System.Decimal Value
			{
				get
				{
					return Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set
				{
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			
			public bool Exists()
			{
				return owner.GetAttribute(info) != null;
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
			
		}
		
		/// <summary>
		/// Decimal wrapper for the UnitaryPrice member.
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

			public System.Decimal Value
			{
				get
				{
					return Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set
				{
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			
			public bool Exists()
			{
				return owner.GetAttribute(info) != null;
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
			
		}
		
		/// <summary>
		/// Nothing in this type derives Amount, Taxes or Total from UnitaryPrice or the quantities;
		/// each is stored and read on its own, so keeping them consistent is left to the caller.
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

			public System.Decimal Value
			{
				get
				{
					return Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set
				{
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			
			public bool Exists()
			{
				return owner.GetAttribute(info) != null;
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
			
		}
		
		/// <summary>
		/// Decimal wrapper for Taxes. Like Amount, it is neither computed from nor checked against
		/// the other attributes.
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

			public System.Decimal Value
			{
				get
				{
					return Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set
				{
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			
			public bool Exists()
			{
				return owner.GetAttribute(info) != null;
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
			
		}
		
		/// <summary>
		/// Decimal wrapper for Total. Setting UnitaryPrice, Amount or Taxes leaves it unchanged,
		/// since each Value setter writes only its own attribute.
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

			public System.Decimal Value
			{
				get
				{
					return Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set
				{
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			
			public bool Exists()
			{
				return owner.GetAttribute(info) != null;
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
			
		}
		
		/// <summary>
		/// Last attribute wrapper, string-valued, bound to ReleaseReference.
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

			public System.String Value
			{
				get
				{
					return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set
				{
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			
			public bool Exists()
			{
				return owner.GetAttribute(info) != null;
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
			
		}
		
		/// <summary>
		/// Wraps the child elements matched by the CUM member info as a MeasureUnit sequence. It
		/// holds no list of its own, so Count, indexing and enumeration each go to the current
		/// children of owner.Node.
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
			/// The indexer only forwards to At, so both share the same index handling, which lives
			/// in owner.GetElementAt.
			/// </summary>
			public XmlV2Class.WMS_Reception_Item.MeasureUnit this[int i]
			{
				get
				{
					return this.At(i);
				}
			}
			
			public XmlV2Class.WMS_Reception_Item.MeasureUnit At(int index)
			{
				// Wraps whatever node GetElementAt returns for this position; a new MeasureUnit is
				// created on each call.
				return new XmlV2Class.WMS_Reception_Item.MeasureUnit(owner.GetElementAt(info, index));
			}
			
			public XmlV2Class.WMS_Reception_Item.MeasureUnit First
			{
				get
				{
					// First and Last ask the owner again on every get instead of going through
					// Count and At.
					return new XmlV2Class.WMS_Reception_Item.MeasureUnit(owner.GetElementFirst(info));
				}
			}
			
			public XmlV2Class.WMS_Reception_Item.MeasureUnit Last
			{
				get
				{
					return new XmlV2Class.WMS_Reception_Item.MeasureUnit(owner.GetElementLast(info));
				}
			}
			
			public XmlV2Class.WMS_Reception_Item.MeasureUnit Append()
			{
				// Creates the child element through the owner and returns a wrapper over it. The
				// caller fills the new element in through the returned MeasureUnit, since nothing
				// is set here.
				return new XmlV2Class.WMS_Reception_Item.MeasureUnit(owner.CreateElement(info));
			}
			
			public bool Exists
			{
				get
				{
					// Derived from Count, so it is true for any count of one or more. For example,
					// Count 3 gives true and Count 0 gives false.
					return this.Count > 0;
				}
			}
			
			public int Count
			{
				get
				{
					// Counted by the owner on each get, so a loop that tests Count on each pass
					// sees elements added or removed inside the loop.
					return owner.CountElement(info);
				}
			}
			
			public void Remove()
			{
				// Takes no index and passes only the member info to owner.RemoveElement, while
				// RemoveAt names one position. Which children Remove affects is decided by the
				// owner.
				owner.RemoveElement(info);
			}
			
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}
			
			public System.Collections.IEnumerator GetEnumerator()
			{
				// Takes the nodes that GetElements finds for this member on owner.Node and hands
				// their enumerator to MeasureUnit's nested Enumerator, so the item type decides
				// what each foreach step yields.
				return new XmlV2Class.WMS_Reception_Item.MeasureUnit.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			
			public Altova.Xml.Meta.Element Info
			{
				get
				{
					// New Element metadata object per get, built on the same info used by every
					// other member of this wrapper.
					return new Altova.Xml.Meta.Element(info);
				}
			}
			
		}
		
		/// <summary>
		/// Same MeasureUnit collection shape as CUM, but bound to the PUM member info.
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
			
			public XmlV2Class.WMS_Reception_Item.MeasureUnit this[int i]
			{
				get
				{
					return this.At(i);
				}
			}
			
			public XmlV2Class.WMS_Reception_Item.MeasureUnit At(int index)
			{
				return new XmlV2Class.WMS_Reception_Item.MeasureUnit(owner.GetElementAt(info, index));
			}
			
			public XmlV2Class.WMS_Reception_Item.MeasureUnit First
			{
				get
				{
					return new XmlV2Class.WMS_Reception_Item.MeasureUnit(owner.GetElementFirst(info));
				}
			}
			
			public XmlV2Class.WMS_Reception_Item.MeasureUnit Last
			{
				get
				{
					return new XmlV2Class.WMS_Reception_Item.MeasureUnit(owner.GetElementLast(info));
				}
			}
			
			public XmlV2Class.WMS_Reception_Item.MeasureUnit Append()
			{
				return new XmlV2Class.WMS_Reception_Item.MeasureUnit(owner.CreateElement(info));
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
				return new XmlV2Class.WMS_Reception_Item.MeasureUnit.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			
			public Altova.Xml.Meta.Element Info
			{
				get
				{
					return new Altova.Xml.Meta.Element(info);
				}
			}
			
		}
		
		/// <summary>
		/// Collection of PartModel child elements for the PartModel2 member. It has the same shape
		/// as the measure-unit collections apart from the wrapped type.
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
			
			public XmlV2Class.WMS_Reception_Item.PartModel this[int i]
			{
				get
				{
					return this.At(i);
				}
			}
			
			public XmlV2Class.WMS_Reception_Item.PartModel At(int index)
			{
				return new XmlV2Class.WMS_Reception_Item.PartModel(owner.GetElementAt(info, index));
			}
			
			public XmlV2Class.WMS_Reception_Item.PartModel First
			{
				get
				{
					return new XmlV2Class.WMS_Reception_Item.PartModel(owner.GetElementFirst(info));
				}
			}
			
			public XmlV2Class.WMS_Reception_Item.PartModel Last
			{
				get
				{
					return new XmlV2Class.WMS_Reception_Item.PartModel(owner.GetElementLast(info));
				}
			}
			
			public XmlV2Class.WMS_Reception_Item.PartModel Append()
			{
				// Returns the new PartModel wrapper so the caller can set its contents.
				return new XmlV2Class.WMS_Reception_Item.PartModel(owner.CreateElement(info));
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
				return new XmlV2Class.WMS_Reception_Item.PartModel.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			
			public Altova.Xml.Meta.Element Info
			{
				get
				{
					return new Altova.Xml.Meta.Element(info);
				}
			}
			
		}
		
		/// <summary>
		/// PartBySupplier children under the PartBySupplier2 member, with the same operations as
		/// the collections above.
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
			
			public XmlV2Class.WMS_Reception_Item.PartBySupplier this[int i]
			{
				get
				{
					return this.At(i);
				}
			}
			
			public XmlV2Class.WMS_Reception_Item.PartBySupplier At(int index)
			{
				return new XmlV2Class.WMS_Reception_Item.PartBySupplier(owner.GetElementAt(info, index));
			}
			
			public XmlV2Class.WMS_Reception_Item.PartBySupplier First
			{
				get
				{
					return new XmlV2Class.WMS_Reception_Item.PartBySupplier(owner.GetElementFirst(info));
				}
			}
			
			public XmlV2Class.WMS_Reception_Item.PartBySupplier Last
			{
				get
				{
					return new XmlV2Class.WMS_Reception_Item.PartBySupplier(owner.GetElementLast(info));
				}
			}
			
			public XmlV2Class.WMS_Reception_Item.PartBySupplier Append()
			{
				return new XmlV2Class.WMS_Reception_Item.PartBySupplier(owner.CreateElement(info));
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
				// Uses PartBySupplier's own nested Enumerator, so the item type decides what each
				// step of foreach produces.
				return new XmlV2Class.WMS_Reception_Item.PartBySupplier.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			
			public Altova.Xml.Meta.Element Info
			{
				get
				{
					return new Altova.Xml.Meta.Element(info);
				}
			}
			
		}
		
		/// <summary>
		/// Exposes OrderItem children as Purchase_Order_Item wrappers. As with the other
		/// collections, every operation passes this member's info to the owner.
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
			
			public XmlV2Class.WMS_Reception_Item.Purchase_Order_Item this[int i]
			{
				get
				{
					return this.At(i);
				}
			}
			
			public XmlV2Class.WMS_Reception_Item.Purchase_Order_Item At(int index)
			{
				return new XmlV2Class.WMS_Reception_Item.Purchase_Order_Item(owner.GetElementAt(info, index));
			}
			
			public XmlV2Class.WMS_Reception_Item.Purchase_Order_Item First
			{
				get
				{
					return new XmlV2Class.WMS_Reception_Item.Purchase_Order_Item(owner.GetElementFirst(info));
				}
			}
			
			public XmlV2Class.WMS_Reception_Item.Purchase_Order_Item Last
			{
				get
				{
					return new XmlV2Class.WMS_Reception_Item.Purchase_Order_Item(owner.GetElementLast(info));
				}
			}
			
			public XmlV2Class.WMS_Reception_Item.Purchase_Order_Item Append()
			{
				return new XmlV2Class.WMS_Reception_Item.Purchase_Order_Item(owner.CreateElement(info));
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
				return new XmlV2Class.WMS_Reception_Item.Purchase_Order_Item.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			
			public Altova.Xml.Meta.Element Info
			{
				get
				{
					return new Altova.Xml.Meta.Element(info);
				}
			}
			
		}
		
		/// <summary>
		/// Last member wrapper, exposing ReleaseItem children as Release_Item objects.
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
			
			public XmlV2Class.WMS_Reception_Item.Release_Item this[int i]
			{
				get
				{
					return this.At(i);
				}
			}
			
			public XmlV2Class.WMS_Reception_Item.Release_Item At(int index)
			{
				return new XmlV2Class.WMS_Reception_Item.Release_Item(owner.GetElementAt(info, index));
			}
			
			public XmlV2Class.WMS_Reception_Item.Release_Item First
			{
				get
				{
					return new XmlV2Class.WMS_Reception_Item.Release_Item(owner.GetElementFirst(info));
				}
			}
			
			public XmlV2Class.WMS_Reception_Item.Release_Item Last
			{
				get
				{
					return new XmlV2Class.WMS_Reception_Item.Release_Item(owner.GetElementLast(info));
				}
			}
			
			public XmlV2Class.WMS_Reception_Item.Release_Item Append()
			{
				return new XmlV2Class.WMS_Reception_Item.Release_Item(owner.CreateElement(info));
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
				// The node sequence is taken from owner.Node when GetEnumerator is called, and
				// Release_Item's nested Enumerator wraps it.
				return new XmlV2Class.WMS_Reception_Item.Release_Item.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			
			public Altova.Xml.Meta.Element Info
			{
				get
				{
					return new Altova.Xml.Meta.Element(info);
				}
			}
			
		}
		
	}
}
