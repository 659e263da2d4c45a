/*
 * Wraps one XML element node as a typed purchase-invoice material item, giving named access to its
 * attributes and repeated child elements. Each public field is a small accessor object that holds
 * this wrapper as its owner plus one metadata entry taken from
 * InventoryAdjustment_TypeInfo.binder. No values are cached: every read, write, count or removal
 * goes straight to the owner's Node. The constructor hands the node to the base class and then
 * builds all accessors. Element accessors return fresh wrapper objects of the child type on each
 * call, and the nested Enumerator turns raw nodes into new PurchaseInvoiceMaterialItem wrappers.
 */
namespace XmlV2Class.InventoryAdjustment
{
	using System;
	using System.Xml;
	using System.Collections;
	using Altova.Types;

	/// <summary>
	/// Typed view over a single XML node; the node itself lives in the TypeBase base class and is
	/// reached through Node by every accessor below.
	/// </summary>
	public class PurchaseInvoiceMaterialItem : Altova.Xml.TypeBase
	{


		/// <summary>
		/// Scalar attribute accessors; Item, InvoiceNumber, Description2 and ReleaseReference
		/// expose string values, while the quantity, price, amount, tax and total fields expose
		/// decimal values.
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
		/// Repeating child-element accessors; each one counts, indexes, appends, removes and
		/// enumerates the children described by its own metadata entry.
		/// </summary>
		public PurchaseInvoiceMaterialItem.MemberElement_CUM CUM;
		public PurchaseInvoiceMaterialItem.MemberElement_PUM PUM;
		public PurchaseInvoiceMaterialItem.MemberElement_PartModel2 PartModel2;
		public PurchaseInvoiceMaterialItem.MemberElement_PartBySupplier2 PartBySupplier2;
		public PurchaseInvoiceMaterialItem.MemberElement_OrderItem OrderItem;
		public PurchaseInvoiceMaterialItem.MemberElement_ReleaseItem ReleaseItem;



		//Static type info for this type

		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			// Builds a new ComplexType on every read, so two reads give distinct objects that wrap
			// the same binder entry; comparing them by reference would fail.
			get
			{
				// The type is looked up by the constant index
				// _altova_ti_altova_PurchaseInvoiceMaterialItem in the binder's Types table, so
				// that constant must stay in step with the table's layout.
				return new Altova.Xml.Meta.ComplexType(InventoryAdjustment_TypeInfo.binder.Types[InventoryAdjustment_TypeInfo._altova_ti_altova_PurchaseInvoiceMaterialItem]);
			}
		}
		//Constructor for this type

		public PurchaseInvoiceMaterialItem(System.Xml.XmlNode init) : base(init)
		{

			// Accessors are created only after base(init) has stored the node, and each one keeps
			// a reference to this object; nothing in the node is read here, so an empty element is
			// wrapped without error.
			instantiateMembers();
		}

		/// <summary>
		/// Binds each public accessor field to its metadata entry; it is the only place these
		/// fields are assigned, so a field left out here stays null and fails on first use.
		/// </summary>
		private void instantiateMembers()
		{
			// Each line pairs an accessor class with the Members entry under the matching
			// constant; if the constant named a different member, the accessor would read and
			// write that other attribute while keeping this name.
			Item = new PurchaseInvoiceMaterialItem.MemberAttribute_Item(this, InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_Item]);
			InvoiceNumber = new PurchaseInvoiceMaterialItem.MemberAttribute_InvoiceNumber(this, InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_InvoiceNumber]);
			Description2 = new PurchaseInvoiceMaterialItem.MemberAttribute_Description2(this, InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_Description2]);
			PUMQuantity = new PurchaseInvoiceMaterialItem.MemberAttribute_PUMQuantity(this, InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_PUMQuantity]);
			CUMQuantity = new PurchaseInvoiceMaterialItem.MemberAttribute_CUMQuantity(this, InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_CUMQuantity]);
			UnitaryPrice = new PurchaseInvoiceMaterialItem.MemberAttribute_UnitaryPrice(this, InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_UnitaryPrice]);
			Amount = new PurchaseInvoiceMaterialItem.MemberAttribute_Amount(this, InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_Amount]);
			Taxes = new PurchaseInvoiceMaterialItem.MemberAttribute_Taxes(this, InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_Taxes]);
			Total = new PurchaseInvoiceMaterialItem.MemberAttribute_Total(this, InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_Total]);
			ReleaseReference = new PurchaseInvoiceMaterialItem.MemberAttribute_ReleaseReference(this, InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_ReleaseReference]);
			// The element accessors are built the same way, with the member info telling the owner
			// which child elements belong to each collection.
			CUM = new PurchaseInvoiceMaterialItem.MemberElement_CUM(this, InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_CUM]);
			PUM = new PurchaseInvoiceMaterialItem.MemberElement_PUM(this, InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_PUM]);
			PartModel2 = new PurchaseInvoiceMaterialItem.MemberElement_PartModel2(this, InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_PartModel2]);
			PartBySupplier2 = new PurchaseInvoiceMaterialItem.MemberElement_PartBySupplier2(this, InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_PartBySupplier2]);
			OrderItem = new PurchaseInvoiceMaterialItem.MemberElement_OrderItem(this, InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_OrderItem]);
			ReleaseItem = new PurchaseInvoiceMaterialItem.MemberElement_ReleaseItem(this, InventoryAdjustment_TypeInfo.binder.Members[InventoryAdjustment_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_ReleaseItem]);
		}

		/// <summary>
		/// Converts the raw node sequence from an inner enumerator into PurchaseInvoiceMaterialItem
		/// wrappers; the new modifier hides any Enumerator declared in the base type.
		/// </summary>
		internal new class Enumerator : EnumeratorBase
		{
			/// <summary>
			/// Stores the inner enumerator in EnumeratorBase; moving and resetting are left to that
			/// base class.
			/// </summary>
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}
			public override object Current
			{
				get
				{
					// A new wrapper is built on each read of Current, so reading it twice gives
					// two objects over the same node; the cast throws InvalidCastException if the
					// inner sequence yields something other than an XmlNode.
					return new XmlV2Class.InventoryAdjustment.PurchaseInvoiceMaterialItem((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}


		/// <summary>
		/// Accessor for the Item attribute; it holds only the owner and the member info, so its
		/// value always reflects the owner's current node.
		/// </summary>
		public class MemberAttribute_Item
		{
			private Altova.Xml.TypeBase _owner;
			private Altova.TypeInfo.MemberInfo _info;

			public MemberAttribute_Item(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				_owner = owner;
				_info = info;
			}

			/// <summary>
			/// Read and write go through XmlTreeOperations with the same member info, so the
			/// attribute being read is the one the setter writes.
			/// </summary>
			public string Value
			{
				get
				{
					// Finds the attribute on the owner's node first and then casts what was found
					// to a string, using the member info for both steps.
					return Altova.Xml.XmlTreeOperations.CastToString(
						Altova.Xml.XmlTreeOperations.FindAttribute(_owner.Node, _info),
						_info);
				}
				set
				{
					// Writes the string straight into the owner's node; there is no local copy to
					// update.
					Altova.Xml.XmlTreeOperations.SetValue(_owner.Node, _info, value);
				}
			}

			/// <summary>
			/// True when the owner returns a non-null attribute for this member info, so a caller
			/// can test for presence before reading Value.
			/// </summary>
			public bool Exists()
			{
				return _owner.GetAttribute(_info) != null;
			}
			/// <summary>
			/// Removal goes through the owner so that the owner's node is the one changed.
			/// </summary>
			public void Remove()
			{
				_owner.RemoveAttribute(_info);
			}

			/// <summary>
			/// Creates a new metadata wrapper on each read rather than keeping one.
			/// </summary>
			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute(_info);
				}
			}
		};

		/// <summary>
		/// Accessor for the InvoiceNumber attribute, built the same way as the Item accessor, with
		/// string reads and writes on the owner's node.
		/// </summary>
		public class MemberAttribute_InvoiceNumber
		{
			private Altova.Xml.TypeBase _owner;
			private Altova.TypeInfo.MemberInfo _info;

			public MemberAttribute_InvoiceNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				_owner = owner;
				_info = info;
			}

			/// <summary>
			/// Same find-then-cast path as Item, tied to the InvoiceNumber member info.
			/// </summary>
			public string Value
			{
				get
				{
					return Altova.Xml.XmlTreeOperations.CastToString(
						Altova.Xml.XmlTreeOperations.FindAttribute(_owner.Node, _info),
						_info);
				}
				set
				{
					Altova.Xml.XmlTreeOperations.SetValue(_owner.Node, _info, value);
				}
			}

			/// <summary>
			/// Presence test is the non-null result of GetAttribute on the owner.
			/// </summary>
			public bool Exists()
			{
				return _owner.GetAttribute(_info) != null;
			}
			public void Remove()
			{
				_owner.RemoveAttribute(_info);
			}

			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute(_info);
				}
			}
		};

		/// <summary>
		/// Accessor for the Description2 attribute; string value, read and written on the owner's
		/// node.
		/// </summary>
		public class MemberAttribute_Description2
		{
			private Altova.Xml.TypeBase _owner;
			private Altova.TypeInfo.MemberInfo _info;

			public MemberAttribute_Description2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				_owner = owner;
				_info = info;
			}

			public string Value
			{
				get
				{
					return Altova.Xml.XmlTreeOperations.CastToString(
						Altova.Xml.XmlTreeOperations.FindAttribute(_owner.Node, _info),
						_info);
				}
				set
				{
					Altova.Xml.XmlTreeOperations.SetValue(_owner.Node, _info, value);
				}
			}

			/// <summary>
			/// Presence test is the non-null result of GetAttribute on the owner.
			/// </summary>
			public bool Exists()
			{
				return _owner.GetAttribute(_info) != null;
			}
			public void Remove()
			{
				_owner.RemoveAttribute(_info);
			}

			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute(_info);
				}
			}
		};

		/// <summary>
		/// Accessor for the PUMQuantity attribute; unlike the string accessors its Value is a
		/// decimal.
		/// </summary>
		public class MemberAttribute_PUMQuantity
		{
			private Altova.Xml.TypeBase _owner;
			private Altova.TypeInfo.MemberInfo _info;

			public MemberAttribute_PUMQuantity(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				_owner = owner;
				_info = info;
			}

			/// <summary>
			/// The getter uses CastToDecimal on the attribute that was found, so the text in the
			/// node must convert to a decimal; the setter passes the decimal straight to SetValue.
			/// </summary>
			public decimal Value
			{
				get
				{
					return Altova.Xml.XmlTreeOperations.CastToDecimal(
						Altova.Xml.XmlTreeOperations.FindAttribute(_owner.Node, _info),
						_info);
				}
				set
				{
					Altova.Xml.XmlTreeOperations.SetValue(_owner.Node, _info, value);
				}
			}

			/// <summary>
			/// Checking Exists before reading Value tells an absent attribute apart from a value
			/// read through CastToDecimal.
			/// </summary>
			public bool Exists()
			{
				return _owner.GetAttribute(_info) != null;
			}
			public void Remove()
			{
				_owner.RemoveAttribute(_info);
			}

			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute(_info);
				}
			}
		};

		/// <summary>
		/// Accessor for the CUMQuantity attribute, with the same decimal read and write path as
		/// PUMQuantity.
		/// </summary>
		public class MemberAttribute_CUMQuantity
		{
			private Altova.Xml.TypeBase _owner;
			private Altova.TypeInfo.MemberInfo _info;

			public MemberAttribute_CUMQuantity(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				_owner = owner;
				_info = info;
			}

			/// <summary>
			/// Converted with CastToDecimal on read; written with the decimal overload of SetValue.
			/// </summary>
			public decimal Value
			{
				get
				{
					return Altova.Xml.XmlTreeOperations.CastToDecimal(
						Altova.Xml.XmlTreeOperations.FindAttribute(_owner.Node, _info),
						_info);
				}
				set
				{
					Altova.Xml.XmlTreeOperations.SetValue(_owner.Node, _info, value);
				}
			}

			public bool Exists()
			{
				return _owner.GetAttribute(_info) != null;
			}
			public void Remove()
			{
				_owner.RemoveAttribute(_info);
			}

			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute(_info);
				}
			}
		};

		/// <summary>
		/// Accessor for the UnitaryPrice attribute; decimal value on the owner's node.
		/// </summary>
		public class MemberAttribute_UnitaryPrice
		{
			private Altova.Xml.TypeBase _owner;
			private Altova.TypeInfo.MemberInfo _info;

			public MemberAttribute_UnitaryPrice(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				_owner = owner;
				_info = info;
			}

			/// <summary>
			/// Same decimal find-then-cast path, keyed by the UnitaryPrice member info.
			/// </summary>
			public decimal Value
			{
				get
				{
					return Altova.Xml.XmlTreeOperations.CastToDecimal(
						Altova.Xml.XmlTreeOperations.FindAttribute(_owner.Node, _info),
						_info);
				}
				set
				{
					Altova.Xml.XmlTreeOperations.SetValue(_owner.Node, _info, value);
				}
			}

			public bool Exists()
			{
				return _owner.GetAttribute(_info) != null;
			}
			public void Remove()
			{
				_owner.RemoveAttribute(_info);
			}

			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute(_info);
				}
			}
		};

		/// <summary>
		/// Accessor for the Amount attribute; decimal value on the owner's node.
		/// </summary>
		public class MemberAttribute_Amount
		{
			private Altova.Xml.TypeBase _owner;
			private Altova.TypeInfo.MemberInfo _info;

			public MemberAttribute_Amount(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				_owner = owner;
				_info = info;
			}

			/// <summary>
			/// Nothing here relates Amount to UnitaryPrice or the quantities; each attribute is
			/// stored and read on its own.
			/// </summary>
			public decimal Value
			{
				get
				{
					return Altova.Xml.XmlTreeOperations.CastToDecimal(
						Altova.Xml.XmlTreeOperations.FindAttribute(_owner.Node, _info),
						_info);
				}
				set
				{
					Altova.Xml.XmlTreeOperations.SetValue(_owner.Node, _info, value);
				}
			}

			public bool Exists()
			{
				return _owner.GetAttribute(_info) != null;
			}
			public void Remove()
			{
				_owner.RemoveAttribute(_info);
			}

			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute(_info);
				}
			}
		};

		/// <summary>
		/// Accessor for the Taxes attribute; decimal value on the owner's node.
		/// </summary>
		public class MemberAttribute_Taxes
		{
			private Altova.Xml.TypeBase _owner;
			private Altova.TypeInfo.MemberInfo _info;

			public MemberAttribute_Taxes(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				_owner = owner;
				_info = info;
			}

			/// <summary>
			/// Read with CastToDecimal and written with SetValue, like the other decimal accessors.
			/// </summary>
			public decimal Value
			{
				get
				{
					return Altova.Xml.XmlTreeOperations.CastToDecimal(
						Altova.Xml.XmlTreeOperations.FindAttribute(_owner.Node, _info),
						_info);
				}
				set
				{
					Altova.Xml.XmlTreeOperations.SetValue(_owner.Node, _info, value);
				}
			}

			public bool Exists()
			{
				return _owner.GetAttribute(_info) != null;
			}
			public void Remove()
			{
				_owner.RemoveAttribute(_info);
			}

			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute(_info);
				}
			}
		};

		/// <summary>
		/// Accessor for the Total attribute; decimal value that is stored on its own, not derived
		/// from Amount and Taxes in this code.
		/// </summary>
		public class MemberAttribute_Total
		{
			private Altova.Xml.TypeBase _owner;
			private Altova.TypeInfo.MemberInfo _info;

			public MemberAttribute_Total(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				_owner = owner;
				_info = info;
			}

			/// <summary>
			/// Read with CastToDecimal and written with SetValue on the owner's node.
			/// </summary>
			public decimal Value
			{
				get
				{
					return Altova.Xml.XmlTreeOperations.CastToDecimal(
						Altova.Xml.XmlTreeOperations.FindAttribute(_owner.Node, _info),
						_info);
				}
				set
				{
					Altova.Xml.XmlTreeOperations.SetValue(_owner.Node, _info, value);
				}
			}

			public bool Exists()
			{
				return _owner.GetAttribute(_info) != null;
			}
			public void Remove()
			{
				_owner.RemoveAttribute(_info);
			}

			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute(_info);
				}
			}
		};

		/// <summary>
		/// Accessor for the ReleaseReference attribute; string value, like Item.
		/// </summary>
		public class MemberAttribute_ReleaseReference
		{
			private Altova.Xml.TypeBase _owner;
			private Altova.TypeInfo.MemberInfo _info;

			public MemberAttribute_ReleaseReference(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				_owner = owner;
				_info = info;
			}

			/// <summary>
			/// String find-then-cast path keyed by the ReleaseReference member info.
			/// </summary>
			public string Value
			{
				get
				{
					return Altova.Xml.XmlTreeOperations.CastToString(
						Altova.Xml.XmlTreeOperations.FindAttribute(_owner.Node, _info),
						_info);
				}
				set
				{
					Altova.Xml.XmlTreeOperations.SetValue(_owner.Node, _info, value);
				}
			}

			public bool Exists()
			{
				return _owner.GetAttribute(_info) != null;
			}
			public void Remove()
			{
				_owner.RemoveAttribute(_info);
			}

			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute(_info);
				}
			}
		};

		/// <summary>
		/// Collection view over the owner's CUM child elements; each item comes back as a
		/// MeasureUnit wrapper, and IEnumerable lets foreach walk them.
		/// </summary>
		public class MemberElement_CUM : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase _owner;
			private Altova.TypeInfo.MemberInfo _info;

			public MemberElement_CUM(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				_owner = owner;
				_info = info;
			}

			/// <summary>
			/// The indexer is only a shorter way to call At, so both behave the same for any index.
			/// </summary>
			public XmlV2Class.InventoryAdjustment.MeasureUnit this[int i]
			{
				get
				{
					return At(i);
				}
			}

			/// <summary>
			/// Asks the owner for the element at this index and wraps it in a new MeasureUnit each
			/// call.
			/// </summary>
			public XmlV2Class.InventoryAdjustment.MeasureUnit At(int index)
			{
				return new XmlV2Class.InventoryAdjustment.MeasureUnit(_owner.GetElementAt(_info, index));
			}

			public XmlV2Class.InventoryAdjustment.MeasureUnit First
			{
				get
				{
					// First and Last each ask the owner for a node on every read; nothing is
					// remembered between calls.
					return new XmlV2Class.InventoryAdjustment.MeasureUnit(_owner.GetElementFirst(_info));
				}
			}

			public XmlV2Class.InventoryAdjustment.MeasureUnit Last
			{
				get
				{
					return new XmlV2Class.InventoryAdjustment.MeasureUnit(_owner.GetElementLast(_info));
				}
			}

			/// <summary>
			/// Creates a new CUM child through the owner and returns it wrapped, so the caller
			/// fills it in through the returned MeasureUnit.
			/// </summary>
			public XmlV2Class.InventoryAdjustment.MeasureUnit Append()
			{
				return new XmlV2Class.InventoryAdjustment.MeasureUnit(_owner.CreateElement(_info));
			}

			/// <summary>
			/// Computed from Count, so it runs a fresh count on each read; it is true for one or
			/// more children.
			/// </summary>
			public bool Exists
			{
				get
				{
					return Count > 0;
				}
			}

			/// <summary>
			/// Each read calls CountElement on the owner, so a loop that checks Count on every pass
			/// recounts the children each time; after one Append it is one higher.
			/// </summary>
			public int Count
			{
				get
				{
					return _owner.CountElement(_info);
				}
			}
			/// <summary>
			/// Remove takes only the member info, while RemoveAt takes an index; which children
			/// Remove deletes is decided by the owner's RemoveElement.
			/// </summary>
			public void Remove()
			{
				_owner.RemoveElement(_info);
			}
			public void RemoveAt(int index)
			{
				_owner.RemoveElementAt(_info, index);
			}
			/// <summary>
			/// Gets the matching child nodes from the owner's node and wraps their enumerator in
			/// MeasureUnit.Enumerator, which turns each node into a MeasureUnit while iterating.
			/// </summary>
			public System.Collections.IEnumerator GetEnumerator()
			{
				return new XmlV2Class.InventoryAdjustment.MeasureUnit.Enumerator(
						Altova.Xml.XmlTreeOperations.GetElements(_owner.Node, _info).GetEnumerator()
					);
			}
			public Altova.Xml.Meta.Element Info
			{
				get
				{
					return new Altova.Xml.Meta.Element(_info);
				}
			}
		};

		/// <summary>
		/// Collection view over the owner's PUM child elements; like CUM, items come back as
		/// MeasureUnit wrappers.
		/// </summary>
		public class MemberElement_PUM : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase _owner;
			private Altova.TypeInfo.MemberInfo _info;

			public MemberElement_PUM(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				_owner = owner;
				_info = info;
			}

			public XmlV2Class.InventoryAdjustment.MeasureUnit this[int i]
			{
				get
				{
					return At(i);
				}
			}

			/// <summary>
			/// Wraps the node returned by GetElementAt in a new MeasureUnit on every call.
			/// </summary>
			public XmlV2Class.InventoryAdjustment.MeasureUnit At(int index)
			{
				return new XmlV2Class.InventoryAdjustment.MeasureUnit(_owner.GetElementAt(_info, index));
			}

			public XmlV2Class.InventoryAdjustment.MeasureUnit First
			{
				get
				{
					return new XmlV2Class.InventoryAdjustment.MeasureUnit(_owner.GetElementFirst(_info));
				}
			}

			public XmlV2Class.InventoryAdjustment.MeasureUnit Last
			{
				get
				{
					return new XmlV2Class.InventoryAdjustment.MeasureUnit(_owner.GetElementLast(_info));
				}
			}

			/// <summary>
			/// Adds a PUM child through the owner and returns its MeasureUnit wrapper.
			/// </summary>
			public XmlV2Class.InventoryAdjustment.MeasureUnit Append()
			{
				return new XmlV2Class.InventoryAdjustment.MeasureUnit(_owner.CreateElement(_info));
			}

			public bool Exists
			{
				get
				{
					return Count > 0;
				}
			}

			/// <summary>
			/// Recounted through the owner on each read; Exists depends on it.
			/// </summary>
			public int Count
			{
				get
				{
					return _owner.CountElement(_info);
				}
			}
			public void Remove()
			{
				_owner.RemoveElement(_info);
			}
			public void RemoveAt(int index)
			{
				_owner.RemoveElementAt(_info, index);
			}
			/// <summary>
			/// Enumeration converts each PUM node into a MeasureUnit through
			/// MeasureUnit.Enumerator.
			/// </summary>
			public System.Collections.IEnumerator GetEnumerator()
			{
				return new XmlV2Class.InventoryAdjustment.MeasureUnit.Enumerator(
						Altova.Xml.XmlTreeOperations.GetElements(_owner.Node, _info).GetEnumerator()
					);
			}
			public Altova.Xml.Meta.Element Info
			{
				get
				{
					return new Altova.Xml.Meta.Element(_info);
				}
			}
		};

		/// <summary>
		/// Collection view over the owner's PartModel2 children, returned as PartModel wrappers.
		/// </summary>
		public class MemberElement_PartModel2 : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase _owner;
			private Altova.TypeInfo.MemberInfo _info;

			public MemberElement_PartModel2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				_owner = owner;
				_info = info;
			}

			public XmlV2Class.InventoryAdjustment.PartModel this[int i]
			{
				get
				{
					return At(i);
				}
			}

			/// <summary>
			/// Each call builds a new PartModel around the node found at this index.
			/// </summary>
			public XmlV2Class.InventoryAdjustment.PartModel At(int index)
			{
				return new XmlV2Class.InventoryAdjustment.PartModel(_owner.GetElementAt(_info, index));
			}

			public XmlV2Class.InventoryAdjustment.PartModel First
			{
				get
				{
					return new XmlV2Class.InventoryAdjustment.PartModel(_owner.GetElementFirst(_info));
				}
			}

			public XmlV2Class.InventoryAdjustment.PartModel Last
			{
				get
				{
					return new XmlV2Class.InventoryAdjustment.PartModel(_owner.GetElementLast(_info));
				}
			}

			/// <summary>
			/// Adds a PartModel2 child through the owner and returns it as a PartModel.
			/// </summary>
			public XmlV2Class.InventoryAdjustment.PartModel Append()
			{
				return new XmlV2Class.InventoryAdjustment.PartModel(_owner.CreateElement(_info));
			}

			public bool Exists
			{
				get
				{
					return Count > 0;
				}
			}

			/// <summary>
			/// Count is queried from the owner each time, not stored.
			/// </summary>
			public int Count
			{
				get
				{
					return _owner.CountElement(_info);
				}
			}
			public void Remove()
			{
				_owner.RemoveElement(_info);
			}
			public void RemoveAt(int index)
			{
				_owner.RemoveElementAt(_info, index);
			}
			/// <summary>
			/// Enumeration yields PartModel wrappers through PartModel.Enumerator.
			/// </summary>
			public System.Collections.IEnumerator GetEnumerator()
			{
				return new XmlV2Class.InventoryAdjustment.PartModel.Enumerator(
						Altova.Xml.XmlTreeOperations.GetElements(_owner.Node, _info).GetEnumerator()
					);
			}
			public Altova.Xml.Meta.Element Info
			{
				get
				{
					return new Altova.Xml.Meta.Element(_info);
				}
			}
		};

		/// <summary>
		/// Collection view over the owner's PartBySupplier2 children, returned as PartBySupplier
		/// wrappers.
		/// </summary>
		public class MemberElement_PartBySupplier2 : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase _owner;
			private Altova.TypeInfo.MemberInfo _info;

			public MemberElement_PartBySupplier2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				_owner = owner;
				_info = info;
			}

			public XmlV2Class.InventoryAdjustment.PartBySupplier this[int i]
			{
				get
				{
					return At(i);
				}
			}

			/// <summary>
			/// Each call builds a new PartBySupplier around the node found at this index.
			/// </summary>
			public XmlV2Class.InventoryAdjustment.PartBySupplier At(int index)
			{
				return new XmlV2Class.InventoryAdjustment.PartBySupplier(_owner.GetElementAt(_info, index));
			}

			public XmlV2Class.InventoryAdjustment.PartBySupplier First
			{
				get
				{
					return new XmlV2Class.InventoryAdjustment.PartBySupplier(_owner.GetElementFirst(_info));
				}
			}

			public XmlV2Class.InventoryAdjustment.PartBySupplier Last
			{
				get
				{
					return new XmlV2Class.InventoryAdjustment.PartBySupplier(_owner.GetElementLast(_info));
				}
			}

			/// <summary>
			/// Adds a PartBySupplier2 child through the owner and returns it wrapped.
			/// </summary>
			public XmlV2Class.InventoryAdjustment.PartBySupplier Append()
			{
				return new XmlV2Class.InventoryAdjustment.PartBySupplier(_owner.CreateElement(_info));
			}

			public bool Exists
			{
				get
				{
					return Count > 0;
				}
			}

			/// <summary>
			/// Count is queried from the owner each time; Exists is true when it is above zero.
			/// </summary>
			public int Count
			{
				get
				{
					return _owner.CountElement(_info);
				}
			}
			public void Remove()
			{
				_owner.RemoveElement(_info);
			}
			public void RemoveAt(int index)
			{
				_owner.RemoveElementAt(_info, index);
			}
			/// <summary>
			/// Enumeration yields PartBySupplier wrappers through PartBySupplier.Enumerator.
			/// </summary>
			public System.Collections.IEnumerator GetEnumerator()
			{
				return new XmlV2Class.InventoryAdjustment.PartBySupplier.Enumerator(
						Altova.Xml.XmlTreeOperations.GetElements(_owner.Node, _info).GetEnumerator()
					);
			}
			public Altova.Xml.Meta.Element Info
			{
				get
				{
					return new Altova.Xml.Meta.Element(_info);
				}
			}
		};

		/// <summary>
		/// Collection view over the owner's OrderItem children, returned as Purchase_Order_Item
		/// wrappers.
		/// </summary>
		public class MemberElement_OrderItem : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase _owner;
			private Altova.TypeInfo.MemberInfo _info;

			public MemberElement_OrderItem(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				_owner = owner;
				_info = info;
			}

			public XmlV2Class.InventoryAdjustment.Purchase_Order_Item this[int i]
			{
				get
				{
					return At(i);
				}
			}

			/// <summary>
			/// Each call builds a new Purchase_Order_Item around the node found at this index.
			/// </summary>
			public XmlV2Class.InventoryAdjustment.Purchase_Order_Item At(int index)
			{
				return new XmlV2Class.InventoryAdjustment.Purchase_Order_Item(_owner.GetElementAt(_info, index));
			}

			public XmlV2Class.InventoryAdjustment.Purchase_Order_Item First
			{
				get
				{
					return new XmlV2Class.InventoryAdjustment.Purchase_Order_Item(_owner.GetElementFirst(_info));
				}
			}

			public XmlV2Class.InventoryAdjustment.Purchase_Order_Item Last
			{
				get
				{
					return new XmlV2Class.InventoryAdjustment.Purchase_Order_Item(_owner.GetElementLast(_info));
				}
			}

			/// <summary>
			/// Adds an OrderItem child through the owner and returns it as a Purchase_Order_Item.
			/// </summary>
			public XmlV2Class.InventoryAdjustment.Purchase_Order_Item Append()
			{
				return new XmlV2Class.InventoryAdjustment.Purchase_Order_Item(_owner.CreateElement(_info));
			}

			public bool Exists
			{
				get
				{
					return Count > 0;
				}
			}

			/// <summary>
			/// Count is queried from the owner on every read.
			/// </summary>
			public int Count
			{
				get
				{
					return _owner.CountElement(_info);
				}
			}
			public void Remove()
			{
				_owner.RemoveElement(_info);
			}
			public void RemoveAt(int index)
			{
				_owner.RemoveElementAt(_info, index);
			}
			/// <summary>
			/// Enumeration yields Purchase_Order_Item wrappers through that type's Enumerator.
			/// </summary>
			public System.Collections.IEnumerator GetEnumerator()
			{
				return new XmlV2Class.InventoryAdjustment.Purchase_Order_Item.Enumerator(
						Altova.Xml.XmlTreeOperations.GetElements(_owner.Node, _info).GetEnumerator()
					);
			}
			public Altova.Xml.Meta.Element Info
			{
				get
				{
					return new Altova.Xml.Meta.Element(_info);
				}
			}
		};

		/// <summary>
		/// Collection view over the owner's ReleaseItem children, returned as Release_Item
		/// wrappers.
		/// </summary>
		public class MemberElement_ReleaseItem : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase _owner;
			private Altova.TypeInfo.MemberInfo _info;

			public MemberElement_ReleaseItem(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				_owner = owner;
				_info = info;
			}

			public XmlV2Class.InventoryAdjustment.Release_Item this[int i]
			{
				get
				{
					return At(i);
				}
			}

			/// <summary>
			/// Each call builds a new Release_Item around the node found at this index.
			/// </summary>
			public XmlV2Class.InventoryAdjustment.Release_Item At(int index)
			{
				return new XmlV2Class.InventoryAdjustment.Release_Item(_owner.GetElementAt(_info, index));
			}

			public XmlV2Class.InventoryAdjustment.Release_Item First
			{
				get
				{
					return new XmlV2Class.InventoryAdjustment.Release_Item(_owner.GetElementFirst(_info));
				}
			}

			public XmlV2Class.InventoryAdjustment.Release_Item Last
			{
				get
				{
					return new XmlV2Class.InventoryAdjustment.Release_Item(_owner.GetElementLast(_info));
				}
			}

			/// <summary>
			/// Adds a ReleaseItem child through the owner and returns it as a Release_Item.
			/// </summary>
			public XmlV2Class.InventoryAdjustment.Release_Item Append()
			{
				return new XmlV2Class.InventoryAdjustment.Release_Item(_owner.CreateElement(_info));
			}

			public bool Exists
			{
				get
				{
					return Count > 0;
				}
			}

			/// <summary>
			/// Count is queried from the owner on every read.
			/// </summary>
			public int Count
			{
				get
				{
					return _owner.CountElement(_info);
				}
			}
			public void Remove()
			{
				_owner.RemoveElement(_info);
			}
			public void RemoveAt(int index)
			{
				_owner.RemoveElementAt(_info, index);
			}
			/// <summary>
			/// Enumeration yields Release_Item wrappers through Release_Item.Enumerator.
			/// </summary>
			public System.Collections.IEnumerator GetEnumerator()
			{
				return new XmlV2Class.InventoryAdjustment.Release_Item.Enumerator(
						Altova.Xml.XmlTreeOperations.GetElements(_owner.Node, _info).GetEnumerator()
					);
			}
			public Altova.Xml.Meta.Element Info
			{
				get
				{
					return new Altova.Xml.Meta.Element(_info);
				}
			}
		};
		/// <summary>
		/// Marks the node with an xsi:type attribute in the XML Schema instance namespace, naming
		/// this type as PurchaseInvoiceMaterialItem; this lets the element declare its concrete
		/// type where the schema expects a base type.
		/// </summary>
		public void SetXsiType()
		{
			// The type name is given as an XmlQualifiedName whose namespace argument is the empty
			// string, so the name that SetAttribute writes carries no namespace of its own.
			Altova.Xml.XmlTreeOperations.SetAttribute(
				Node,
				"xsi:type",
				"http://www.w3.org/2001/XMLSchema-instance",
				new System.Xml.XmlQualifiedName(
					"PurchaseInvoiceMaterialItem",
					""
					)
				);
		}
	}
}
