/*
 * Wraps nodes of a System.Xml tree in typed objects for a payment type value, a payment term and a
 * purchase invoice material item, each bound to type and member descriptions held in
 * Part_by_Supplier_TypeInfo.binder. Each wrapper takes an XmlNode, hands it to
 * Altova.Xml.TypeBase, and then builds one small accessor object per attribute or child element,
 * holding the owning wrapper and a MemberInfo looked up by index in binder.Members. Attribute
 * accessors find the attribute on owner.Node and cast it to string, decimal or bool, and they
 * write through XmlTreeOperations.SetValue. Element accessors count, index, append, remove and
 * enumerate child elements through the owner and wrap each node in the matching wrapper type. No
 * accessor caches a value, so every read and write goes to the current XML tree.
 */
using System;
using Altova.Types;
#region Additional Imports
using System.Xml;
using Altova.Xml;
#endregion Additional Imports
#pragma warning disable 1591

namespace XmlV2Class.Part_by_Supplier
{
	///<summary>Represents global simple type altova:PaymentType.</summary>
	public class PaymentType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Looks up this type's entry in binder.Types by its index constant and wraps it in a new
		/// SimpleType on every read, so two reads give distinct objects and should be compared by
		/// content, not reference. Being declared new, it hides TypeBase.StaticInfo, so which one a
		/// caller reaches depends on the class named in the call.
		/// </summary>
		public new static Altova.Xml.Meta.SimpleType StaticInfo
		{
            get { return new Altova.Xml.Meta.SimpleType(Part_by_Supplier_TypeInfo.binder.Types[Part_by_Supplier_TypeInfo._altova_ti_altova_PaymentType]); }
		}
		#region Constructors and Destructors
		/// <summary>
		/// Passes the node to TypeBase and then calls instantiateMembers; this simple type has no
		/// attributes, so that call binds no accessors.
		/// </summary>
		public PaymentType(System.Xml.XmlNode init)
			: base(init)
		{
            instantiateMembers();
		}

		private void instantiateMembers()
		{
			#region Init attributes
			#endregion Init attributes
		}
		#endregion Constructors and Destructors

		#region Value
		/// <summary>
		/// Values 0 and 1 are the two listed cases and Invalid is -1, outside them. Since
		/// default(EnumValues) is 0, an unassigned field of this enum reads as eP rather than
		/// Invalid, so code that must tell "not set" from eP has to assign Invalid explicitly.
		/// </summary>
		public enum EnumValues
		{
			eP = 0,
			eC = 1,
			Invalid = -1
		}
		#endregion Value
	} // PaymentType

	///<summary>Represents global element altova:Payment_Term and complex type Payment_Term.</summary>
	public class Payment_Term : Altova.Xml.TypeBase
	{
        /// <summary>
        /// Adapts an enumerator over XmlNode items into one that yields Payment_Term wrappers.
        /// Current builds a new wrapper from InnerCurrent on every read, so reading it twice in one
        /// step gives two objects over the same node; an item that is not an XmlNode makes the cast
        /// throw InvalidCastException.
        /// </summary>
        internal class Enumerator : Altova.Xml.EnumeratorBase
        {
            public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current { get { return new Payment_Term((System.Xml.XmlNode)InnerCurrent); } }
        }
		/// <summary>
		/// Wraps the Payment_Term entry of binder.Types in a new ComplexType on each read, like the
		/// StaticInfo of PaymentType.
		/// </summary>
		public new static Altova.Xml.Meta.ComplexType StaticInfo
		{
            get { return new Altova.Xml.Meta.ComplexType(Part_by_Supplier_TypeInfo.binder.Types[Part_by_Supplier_TypeInfo._altova_ti_altova_Payment_Term]); }
		}
		#region Constructors and Destructors
		/// <summary>
		/// The base constructor runs first, so when instantiateMembers executes this object is
		/// already a complete TypeBase that can be handed to each accessor. The accessors keep only
		/// that reference and read owner.Node at each use, not at construction.
		/// </summary>
		public Payment_Term(System.Xml.XmlNode init)
			: base(init)
		{
            instantiateMembers();
		}

		/// <summary>
		/// Creates one accessor per attribute, each tied to its own entry in binder.Members. Each
		/// index constant must match the attribute it names: a wrong one would make, for example,
		/// Days read another member's MemberInfo and cast that attribute to decimal.
		/// </summary>
		private void instantiateMembers()
		{
			#region Init attributes
			Name = new MemberAttribute_Name(this, Part_by_Supplier_TypeInfo.binder.Members[Part_by_Supplier_TypeInfo._altova_mi_altova_Payment_Term_altova_Name]);
			Description2 = new MemberAttribute_Description2(this, Part_by_Supplier_TypeInfo.binder.Members[Part_by_Supplier_TypeInfo._altova_mi_altova_Payment_Term_altova_Description2]);
			Days = new MemberAttribute_Days(this, Part_by_Supplier_TypeInfo.binder.Members[Part_by_Supplier_TypeInfo._altova_mi_altova_Payment_Term_altova_Days]);
			Active = new MemberAttribute_Active(this, Part_by_Supplier_TypeInfo.binder.Members[Part_by_Supplier_TypeInfo._altova_mi_altova_Payment_Term_altova_Active]);
			#endregion Init attributes
		}
		/// <summary>
		/// Writes an xsi:type attribute in the XML Schema instance namespace whose value is the
		/// qualified name Payment_Term with an empty namespace. It changes only the current Node
		/// and leaves every accessor as it was.
		/// </summary>
		public void SetXsiType() { XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("Payment_Term", "")); }
		#endregion Constructors and Destructors

		#region Attributes
		///<summary>Represents attribute Name.</summary>
		public MemberAttribute_Name Name;

		///<summary>Represents attribute Description2.</summary>
		public MemberAttribute_Description2 Description2;

		///<summary>Represents attribute Days.</summary>
		public MemberAttribute_Days Days;

		///<summary>Represents attribute Active.</summary>
		public MemberAttribute_Active Active;

		/// <summary>
		/// Reads and writes the Name attribute of the owner's node as a string. The getter finds
		/// the attribute described by info on owner.Node at each call and converts it with
		/// CastToString; the setter hands the string to SetValue. Exists depends only on whether
		/// GetAttribute returns non-null, and Remove goes through the owner with the same info.
		/// </summary>
		public class MemberAttribute_Name
		{
			public string Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			public bool Exists() { return ! (owner.GetAttribute(info) == null); }
			public void Remove() { owner.RemoveAttribute(info); }
			/// <summary>
			/// Both fields are set once in the constructor and never reassigned in this class, so
			/// an accessor stays bound to one owner and one member for its whole life.
			/// </summary>
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_Name(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		}

		/// <summary>
		/// Same pattern as MemberAttribute_Name, bound to the Description2 member of Payment_Term;
		/// it is a separate nested type from the Description2 accessor of
		/// PurchaseInvoiceMaterialItem, so the two cannot be swapped for each other.
		/// </summary>
		public class MemberAttribute_Description2
		{
			public string Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			public bool Exists() { return ! (owner.GetAttribute(info) == null); }
			public void Remove() { owner.RemoveAttribute(info); }
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_Description2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		}

		/// <summary>
		/// Reads Days through CastToDecimal and writes through the decimal overload of SetValue.
		/// The property type admits a fractional value such as 2.5; how it is written out, and what
		/// the getter returns for text that is not a number, are left to SetValue and
		/// CastToDecimal.
		/// </summary>
		public class MemberAttribute_Days
		{
			public decimal Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			public bool Exists() { return ! (owner.GetAttribute(info) == null); }
			public void Remove() { owner.RemoveAttribute(info); }
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_Days(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		}

		/// <summary>
		/// Reads Active through CastToBool and writes a bool through the bool overload of SetValue.
		/// </summary>
		public class MemberAttribute_Active
		{
			public bool Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToBool(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			/// <summary>
			/// Exists looks only at whether GetAttribute returns non-null, never at the attribute's
			/// text, so it can differ from Value; check it before reading Value when an absent
			/// attribute and false must be told apart.
			/// </summary>
			public bool Exists() { return ! (owner.GetAttribute(info) == null); }
			public void Remove() { owner.RemoveAttribute(info); }
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_Active(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		}
		#endregion Attributes
	} // Payment_Term

	///<summary>Represents global element altova:PurchaseInvoiceMaterialItem and complex type PurchaseInvoiceMaterialItem.</summary>
	public class PurchaseInvoiceMaterialItem : Altova.Xml.TypeBase
	{
        /// <summary>
        /// Same adapter as Payment_Term.Enumerator, yielding a new PurchaseInvoiceMaterialItem for
        /// each read of Current; a non-XmlNode item makes the cast throw.
        /// </summary>
        internal class Enumerator : Altova.Xml.EnumeratorBase
        {
            public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			public override object Current { get { return new PurchaseInvoiceMaterialItem((System.Xml.XmlNode)InnerCurrent); } }
        }
		/// <summary>
		/// Wraps the PurchaseInvoiceMaterialItem entry of binder.Types in a new ComplexType on
		/// every read.
		/// </summary>
		public new static Altova.Xml.Meta.ComplexType StaticInfo
		{
            get { return new Altova.Xml.Meta.ComplexType(Part_by_Supplier_TypeInfo.binder.Types[Part_by_Supplier_TypeInfo._altova_ti_altova_PurchaseInvoiceMaterialItem]); }
		}
		#region Constructors and Destructors
		/// <summary>
		/// As in Payment_Term, the base constructor runs before instantiateMembers, so the
		/// accessors receive a fully built owner.
		/// </summary>
		public PurchaseInvoiceMaterialItem(System.Xml.XmlNode init)
			: base(init)
		{
            instantiateMembers();
		}

		/// <summary>
		/// Binds ten attribute accessors and then six element accessors. The element collection
		/// region is empty, so every child element is reached through its own MemberElement_ class.
		/// Order does not matter here because each accessor only stores its owner and MemberInfo
		/// without touching the tree.
		/// </summary>
		private void instantiateMembers()
		{
			#region Init attributes
			Item = new MemberAttribute_Item(this, Part_by_Supplier_TypeInfo.binder.Members[Part_by_Supplier_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_Item]);
			InvoiceNumber = new MemberAttribute_InvoiceNumber(this, Part_by_Supplier_TypeInfo.binder.Members[Part_by_Supplier_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_InvoiceNumber]);
			Description2 = new MemberAttribute_Description2(this, Part_by_Supplier_TypeInfo.binder.Members[Part_by_Supplier_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_Description2]);
			PUMQuantity = new MemberAttribute_PUMQuantity(this, Part_by_Supplier_TypeInfo.binder.Members[Part_by_Supplier_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_PUMQuantity]);
			CUMQuantity = new MemberAttribute_CUMQuantity(this, Part_by_Supplier_TypeInfo.binder.Members[Part_by_Supplier_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_CUMQuantity]);
			UnitaryPrice = new MemberAttribute_UnitaryPrice(this, Part_by_Supplier_TypeInfo.binder.Members[Part_by_Supplier_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_UnitaryPrice]);
			Amount = new MemberAttribute_Amount(this, Part_by_Supplier_TypeInfo.binder.Members[Part_by_Supplier_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_Amount]);
			Taxes = new MemberAttribute_Taxes(this, Part_by_Supplier_TypeInfo.binder.Members[Part_by_Supplier_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_Taxes]);
			Total = new MemberAttribute_Total(this, Part_by_Supplier_TypeInfo.binder.Members[Part_by_Supplier_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_Total]);
			ReleaseReference = new MemberAttribute_ReleaseReference(this, Part_by_Supplier_TypeInfo.binder.Members[Part_by_Supplier_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_ReleaseReference]);
			#endregion Init attributes
			#region Init elements collection
			#endregion Init elements collection

			#region Init elements
			CUM = new MemberElement_CUM(this, Part_by_Supplier_TypeInfo.binder.Members[Part_by_Supplier_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_CUM]);
			PUM = new MemberElement_PUM(this, Part_by_Supplier_TypeInfo.binder.Members[Part_by_Supplier_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_PUM]);
			PartModel2 = new MemberElement_PartModel2(this, Part_by_Supplier_TypeInfo.binder.Members[Part_by_Supplier_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_PartModel2]);
			PartBySupplier2 = new MemberElement_PartBySupplier2(this, Part_by_Supplier_TypeInfo.binder.Members[Part_by_Supplier_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_PartBySupplier2]);
			OrderItem = new MemberElement_OrderItem(this, Part_by_Supplier_TypeInfo.binder.Members[Part_by_Supplier_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_OrderItem]);
			ReleaseItem = new MemberElement_ReleaseItem(this, Part_by_Supplier_TypeInfo.binder.Members[Part_by_Supplier_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_ReleaseItem]);
			#endregion Init elements
		}
		/// <summary>
		/// Writes xsi:type with the qualified name PurchaseInvoiceMaterialItem and an empty
		/// namespace on the current Node, marking the element as this complex type.
		/// </summary>
		public void SetXsiType() { XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("PurchaseInvoiceMaterialItem", "")); }
		#endregion Constructors and Destructors

		#region Attributes
		///<summary>Represents attribute Item.</summary>
		public MemberAttribute_Item Item;

		///<summary>Represents attribute InvoiceNumber.</summary>
		public MemberAttribute_InvoiceNumber InvoiceNumber;

		///<summary>Represents attribute Description2.</summary>
		public MemberAttribute_Description2 Description2;

		///<summary>Represents attribute PUMQuantity.</summary>
		public MemberAttribute_PUMQuantity PUMQuantity;

		///<summary>Represents attribute CUMQuantity.</summary>
		public MemberAttribute_CUMQuantity CUMQuantity;

		///<summary>Represents attribute UnitaryPrice.</summary>
		public MemberAttribute_UnitaryPrice UnitaryPrice;

		///<summary>Represents attribute Amount.</summary>
		public MemberAttribute_Amount Amount;

		///<summary>Represents attribute Taxes.</summary>
		public MemberAttribute_Taxes Taxes;

		///<summary>Represents attribute Total.</summary>
		public MemberAttribute_Total Total;

		///<summary>Represents attribute ReleaseReference.</summary>
		public MemberAttribute_ReleaseReference ReleaseReference;

		/// <summary>
		/// Reads and writes Item as a string through CastToString and SetValue, finding the
		/// attribute on owner.Node afresh at each access.
		/// </summary>
		public class MemberAttribute_Item
		{
			public string Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			public bool Exists() { return ! (owner.GetAttribute(info) == null); }
			public void Remove() { owner.RemoveAttribute(info); }
			/// <summary>
			/// Set only by the constructor, so this accessor always acts on the wrapper that
			/// created it and on the Item member.
			/// </summary>
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_Item(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		}

		/// <summary>
		/// Typed as string, so this accessor applies no numeric conversion to an invoice number in
		/// either direction.
		/// </summary>
		public class MemberAttribute_InvoiceNumber
		{
			public string Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			public bool Exists() { return ! (owner.GetAttribute(info) == null); }
			public void Remove() { owner.RemoveAttribute(info); }
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_InvoiceNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		}

		/// <summary>
		/// Bound to the Description2 member of PurchaseInvoiceMaterialItem; a separate nested type
		/// from Payment_Term.MemberAttribute_Description2 despite the same body.
		/// </summary>
		public class MemberAttribute_Description2
		{
			public string Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			public bool Exists() { return ! (owner.GetAttribute(info) == null); }
			public void Remove() { owner.RemoveAttribute(info); }
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_Description2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		}

		/// <summary>
		/// Reads PUMQuantity through CastToDecimal and writes through the decimal overload of
		/// SetValue.
		/// </summary>
		public class MemberAttribute_PUMQuantity
		{
			public decimal Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			public bool Exists() { return ! (owner.GetAttribute(info) == null); }
			public void Remove() { owner.RemoveAttribute(info); }
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_PUMQuantity(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		}

		/// <summary>
		/// Same decimal pattern as PUMQuantity, bound to the CUMQuantity member; the two quantities
		/// are read and written independently.
		/// </summary>
		public class MemberAttribute_CUMQuantity
		{
			public decimal Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			public bool Exists() { return ! (owner.GetAttribute(info) == null); }
			public void Remove() { owner.RemoveAttribute(info); }
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_CUMQuantity(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		}

		/// <summary>
		/// Reads and writes UnitaryPrice as decimal; decimal keeps base-ten fractions such as 0.1
		/// exact, unlike double.
		/// </summary>
		public class MemberAttribute_UnitaryPrice
		{
			public decimal Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			public bool Exists() { return ! (owner.GetAttribute(info) == null); }
			public void Remove() { owner.RemoveAttribute(info); }
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_UnitaryPrice(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		}

		/// <summary>
		/// Amount, Taxes and Total are each stored on their own; nothing here computes one from the
		/// others, so setting UnitaryPrice or PUMQuantity leaves Amount unchanged, and keeping them
		/// consistent falls to the caller.
		/// </summary>
		public class MemberAttribute_Amount
		{
			public decimal Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			public bool Exists() { return ! (owner.GetAttribute(info) == null); }
			public void Remove() { owner.RemoveAttribute(info); }
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_Amount(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		}

		/// <summary>
		/// Decimal accessor for Taxes, written and read independently of Amount and Total.
		/// </summary>
		public class MemberAttribute_Taxes
		{
			public decimal Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			public bool Exists() { return ! (owner.GetAttribute(info) == null); }
			public void Remove() { owner.RemoveAttribute(info); }
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_Taxes(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		}

		/// <summary>
		/// Decimal accessor for Total; its value is whatever was last written, not a sum this class
		/// forms.
		/// </summary>
		public class MemberAttribute_Total
		{
			public decimal Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			public bool Exists() { return ! (owner.GetAttribute(info) == null); }
			public void Remove() { owner.RemoveAttribute(info); }
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_Total(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		}

		/// <summary>
		/// Reads and writes ReleaseReference as a plain string, with no link checked between it and
		/// the ReleaseItem elements.
		/// </summary>
		public class MemberAttribute_ReleaseReference
		{
			public string Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			public bool Exists() { return ! (owner.GetAttribute(info) == null); }
			public void Remove() { owner.RemoveAttribute(info); }
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_ReleaseReference(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		}
		#endregion Attributes
		#region Elements
		///<summary>Represents element CUM.</summary>
		public MemberElement_CUM CUM;

		///<summary>Represents element PUM.</summary>
		public MemberElement_PUM PUM;

		///<summary>Represents element PartModel2.</summary>
		public MemberElement_PartModel2 PartModel2;

		///<summary>Represents element PartBySupplier2.</summary>
		public MemberElement_PartBySupplier2 PartBySupplier2;

		///<summary>Represents element OrderItem.</summary>
		public MemberElement_OrderItem OrderItem;

		///<summary>Represents element ReleaseItem.</summary>
		public MemberElement_ReleaseItem ReleaseItem;

		/// <summary>
		/// Exposes the CUM child elements of the owner's node as MeasureUnit wrappers. Every member
		/// goes through owner with info, so the view follows the current tree: Count calls
		/// CountElement on each read and Exists is Count &gt; 0, so with zero CUM children Exists
		/// is false and with three it is true. A loop such as for (i = 0; i &lt; CUM.Count; i++)
		/// recounts on every pass and builds a new MeasureUnit for each CUM[i].
		/// </summary>
		public class MemberElement_CUM : System.Collections.IEnumerable
		{
			/// <summary>
			/// Takes the matching nodes from GetElements when GetEnumerator is called and wraps
			/// each as a MeasureUnit only when Current is read.
			/// </summary>
			public System.Collections.IEnumerator GetEnumerator() { return new MeasureUnit.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator()); }
			/// <summary>
			/// The indexer just forwards to At, so both behave identically for any index.
			/// </summary>
			public MeasureUnit this[int i] { get { return At(i); } }
			public MeasureUnit At(int index) { return new MeasureUnit(owner.GetElementAt(info, index)); }
			public MeasureUnit First { get { return new MeasureUnit(owner.GetElementFirst(info)); } }
			public MeasureUnit Last { get { return new MeasureUnit(owner.GetElementLast(info)); } }
			/// <summary>
			/// Creates a new element through owner.CreateElement and returns a wrapper over it, so
			/// the new element's content is set through the returned object.
			/// </summary>
			public MeasureUnit Append() { return new MeasureUnit(owner.CreateElement(info)); }
			public bool Exists { get { return Count > 0; } }
			public int Count { get { return owner.CountElement(info); } }
			/// <summary>
			/// Remove passes only info, while RemoveAt also passes an index; which nodes each
			/// deletes is decided by the owner's methods.
			/// </summary>
			public void Remove() { owner.RemoveElement(info); }
			public void RemoveAt(int index) { owner.RemoveElementAt(info, index); }
			/// <summary>
			/// Fixed at construction; every call below uses this pair, so the accessor never
			/// switches to another owner or member.
			/// </summary>
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberElement_CUM(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
			public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element(info); } }
		}

		/// <summary>
		/// Same as MemberElement_CUM but bound to the PUM member; both yield MeasureUnit, so only
		/// info tells the two sets of children apart.
		/// </summary>
		public class MemberElement_PUM : System.Collections.IEnumerable
		{
			public System.Collections.IEnumerator GetEnumerator() { return new MeasureUnit.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator()); }
			public MeasureUnit this[int i] { get { return At(i); } }
			public MeasureUnit At(int index) { return new MeasureUnit(owner.GetElementAt(info, index)); }
			public MeasureUnit First { get { return new MeasureUnit(owner.GetElementFirst(info)); } }
			public MeasureUnit Last { get { return new MeasureUnit(owner.GetElementLast(info)); } }
			public MeasureUnit Append() { return new MeasureUnit(owner.CreateElement(info)); }
			public bool Exists { get { return Count > 0; } }
			public int Count { get { return owner.CountElement(info); } }
			public void Remove() { owner.RemoveElement(info); }
			public void RemoveAt(int index) { owner.RemoveElementAt(info, index); }
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberElement_PUM(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
			public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element(info); } }
		}

		/// <summary>
		/// Exposes the PartModel2 children as PartModel wrappers, with the same counting, indexing,
		/// appending and removal through the owner as MemberElement_CUM.
		/// </summary>
		public class MemberElement_PartModel2 : System.Collections.IEnumerable
		{
			public System.Collections.IEnumerator GetEnumerator() { return new PartModel.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator()); }
			public PartModel this[int i] { get { return At(i); } }
			public PartModel At(int index) { return new PartModel(owner.GetElementAt(info, index)); }
			public PartModel First { get { return new PartModel(owner.GetElementFirst(info)); } }
			public PartModel Last { get { return new PartModel(owner.GetElementLast(info)); } }
			public PartModel Append() { return new PartModel(owner.CreateElement(info)); }
			public bool Exists { get { return Count > 0; } }
			public int Count { get { return owner.CountElement(info); } }
			public void Remove() { owner.RemoveElement(info); }
			public void RemoveAt(int index) { owner.RemoveElementAt(info, index); }
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberElement_PartModel2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
			public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element(info); } }
		}

		/// <summary>
		/// Exposes the PartBySupplier2 children as PartBySupplier wrappers; each At, First, Last or
		/// Append call builds a new wrapper over the node the owner returns.
		/// </summary>
		public class MemberElement_PartBySupplier2 : System.Collections.IEnumerable
		{
			public System.Collections.IEnumerator GetEnumerator() { return new PartBySupplier.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator()); }
			public PartBySupplier this[int i] { get { return At(i); } }
			public PartBySupplier At(int index) { return new PartBySupplier(owner.GetElementAt(info, index)); }
			public PartBySupplier First { get { return new PartBySupplier(owner.GetElementFirst(info)); } }
			public PartBySupplier Last { get { return new PartBySupplier(owner.GetElementLast(info)); } }
			public PartBySupplier Append() { return new PartBySupplier(owner.CreateElement(info)); }
			public bool Exists { get { return Count > 0; } }
			public int Count { get { return owner.CountElement(info); } }
			public void Remove() { owner.RemoveElement(info); }
			public void RemoveAt(int index) { owner.RemoveElementAt(info, index); }
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberElement_PartBySupplier2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
			public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element(info); } }
		}

		/// <summary>
		/// Exposes the OrderItem children as Purchase_Order_Item wrappers; Exists costs a full
		/// CountElement call each time it is read.
		/// </summary>
		public class MemberElement_OrderItem : System.Collections.IEnumerable
		{
			public System.Collections.IEnumerator GetEnumerator() { return new Purchase_Order_Item.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator()); }
			public Purchase_Order_Item this[int i] { get { return At(i); } }
			public Purchase_Order_Item At(int index) { return new Purchase_Order_Item(owner.GetElementAt(info, index)); }
			public Purchase_Order_Item First { get { return new Purchase_Order_Item(owner.GetElementFirst(info)); } }
			public Purchase_Order_Item Last { get { return new Purchase_Order_Item(owner.GetElementLast(info)); } }
			public Purchase_Order_Item Append() { return new Purchase_Order_Item(owner.CreateElement(info)); }
			public bool Exists { get { return Count > 0; } }
			public int Count { get { return owner.CountElement(info); } }
			public void Remove() { owner.RemoveElement(info); }
			public void RemoveAt(int index) { owner.RemoveElementAt(info, index); }
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberElement_OrderItem(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
			public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element(info); } }
		}

		/// <summary>
		/// Exposes the ReleaseItem children as Release_Item wrappers, following the same pattern as
		/// the other element accessors.
		/// </summary>
		public class MemberElement_ReleaseItem : System.Collections.IEnumerable
		{
			public System.Collections.IEnumerator GetEnumerator() { return new Release_Item.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator()); }
			public Release_Item this[int i] { get { return At(i); } }
			public Release_Item At(int index) { return new Release_Item(owner.GetElementAt(info, index)); }
			public Release_Item First { get { return new Release_Item(owner.GetElementFirst(info)); } }
			public Release_Item Last { get { return new Release_Item(owner.GetElementLast(info)); } }
			public Release_Item Append() { return new Release_Item(owner.CreateElement(info)); }
			public bool Exists { get { return Count > 0; } }
			public int Count { get { return owner.CountElement(info); } }
			public void Remove() { owner.RemoveElement(info); }
			/// <summary>
			/// Each call goes to owner.RemoveElementAt with info and the index given, so wrappers
			/// taken earlier from At or the indexer are not updated by this accessor.
			/// </summary>
			public void RemoveAt(int index) { owner.RemoveElementAt(info, index); }
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberElement_ReleaseItem(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
			public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element(info); } }
		}
		#endregion Elements
	} // PurchaseInvoiceMaterialItem
}
#pragma warning restore 1591
