namespace XmlV2Class.Quotation {
	/// <summary>Simple type "Quotation:PaymentType".</summary>
	public class PaymentType : Altova.Xml.TypeBase {
		#region Static Methods

		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				return
					new Altova.Xml.Meta.SimpleType(
						Quotation_TypeInfo.binder.Types[Quotation_TypeInfo._altova_ti_altova_PaymentType]);
			}
		}

		#endregion // Static Methods

		#region Constructors

		public PaymentType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

		#endregion // Constructors

		#region Instantiation

		private void instantiateMembers() {
		}

		#endregion // Instantiation

		#region Enumeration values

		/// <summary>Enumeration values for the simple type XmlV2Class.Quotation.PaymentType.</summary>
		public enum EnumValues {
			/// <summary>Enumeration value corresponding to altova:PaymentType.eP.</summary>
			eP = 0,	
			/// <summary>Enumeration value corresponding to altova:PaymentType.eC.</summary>
			eC = 1,	

			/// <summary>Invalid enumeration value.</summary>
			Invalid = -1
		}

		#endregion // Enumeration values
	}

	/// <summary>Complex type "Quotation:Payment_Term".</summary>
	public class Payment_Term : Altova.Xml.TypeBase {
		#region Type Members

		/// <summary>Attribute "Name".</summary>
		public MemberAttribute_Name Name;
		/// <summary>Attribute "Days".</summary>
		public MemberAttribute_Days Days;
		/// <summary>Attribute "Active".</summary>
		public MemberAttribute_Active Active;
		/// <summary>Element "Description2".</summary>
		public MemberElement_Description2 Description2;

		#endregion // Type Members

		#region Static Methods

		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return
					new Altova.Xml.Meta.ComplexType(
						Quotation_TypeInfo.binder.Types[Quotation_TypeInfo._altova_ti_altova_Payment_Term]);
			}
		}

		#endregion // Static Methods

		#region Constructors

		public Payment_Term(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

		#endregion // Constructors

		#region Instantiation

		private void instantiateMembers() {
			Name = new MemberAttribute_Name(this, Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_Payment_Term_altova_Name]);
			Days = new MemberAttribute_Days(this, Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_Payment_Term_altova_Days]);
			Active = new MemberAttribute_Active(this, Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_Payment_Term_altova_Active]);
			Description2 = new MemberElement_Description2(this, Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_Payment_Term_altova_Description2]);
		}

		#endregion // Instantiation

		#region xsi:type handling

		/// <summary>Sets the current object's xsi:type to member type "Quotation:Payment_Term".</summary>
		public new void SetXsiType() {
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("Payment_Term", ""));
		}

		#endregion // xsi:type handling

		#region Enumerator

		internal class Enumerator : EnumeratorBase {
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			public override object Current {
				get {
					return new Payment_Term((System.Xml.XmlNode) InnerCurrent);
				}
			}
		}

		#endregion // Enumerator
		public class MemberAttribute_Name {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_Name(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			/// <summary>Type-safe value for XML attribute "Name".</summary>
			public string Value {
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			/// <summary>Checks for the existence of XML attribute "Name".</summary>
			public bool Exists() {
				return (owner.GetAttribute(info) != null);
			}
			/// <summary>Removes XML attribute "Name".</summary>
			public void Remove() {
				owner.RemoveAttribute(info);
			}

			/// <summary>Returns meta information about the current XML attribute.</summary>
			public Altova.Xml.Meta.Attribute Info {
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}

		public class MemberAttribute_Days {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_Days(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			/// <summary>Type-safe value for XML attribute "Days".</summary>
			public decimal Value {
				get { return Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			/// <summary>Checks for the existence of XML attribute "Days".</summary>
			public bool Exists() {
				return (owner.GetAttribute(info) != null);
			}
			/// <summary>Removes XML attribute "Days".</summary>
			public void Remove() {
				owner.RemoveAttribute(info);
			}

			/// <summary>Returns meta information about the current XML attribute.</summary>
			public Altova.Xml.Meta.Attribute Info {
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}

		public class MemberAttribute_Active {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_Active(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			/// <summary>Type-safe value for XML attribute "Active".</summary>
			public bool Value {
				get { return Altova.Xml.XmlTreeOperations.CastToBool(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			/// <summary>Checks for the existence of XML attribute "Active".</summary>
			public bool Exists() {
				return (owner.GetAttribute(info) != null);
			}
			/// <summary>Removes XML attribute "Active".</summary>
			public void Remove() {
				owner.RemoveAttribute(info);
			}

			/// <summary>Returns meta information about the current XML attribute.</summary>
			public Altova.Xml.Meta.Attribute Info {
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}

		public class MemberElement_Description2 : System.Collections.IEnumerable {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberElement_Description2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			/// <summary>Type-safe element values for XML element "Description2".</summary>
			public Description this[int i] { get { return At(i); } }
			/// <summary>Element at the specified index.</summary>
			public Description At(int index) {
				return new Description(owner.GetElementAt(info, index));
			}
			/// <summary>First element "Description2".</summary>
			public Description First {
				get { return new Description(owner.GetElementFirst(info)); }
			}
			/// <summary>Last element "Description2".</summary>
			public Description Last {
				get { return new Description(owner.GetElementLast(info)); }
			}
			/// <summary>Appends a new element "Description2".</summary>
			public Description Append() {
				return new Description(owner.CreateElement(info));
			}
			/// <summary>Checks for existence of element "Description2".</summary>
			public bool Exists { get { return Count > 0; } }
			/// <summary>Retrieves the number of elements "Description2".</summary>
			public int Count {
				get { return owner.CountElement(info); }
			}
			/// <summary>Removes element "Description2".</summary>
			public void Remove() {
				owner.RemoveElement(info);
			}
			/// <summary>Removes the element at the specified index "Description2".</summary>
			public void RemoveAt(int index) {
				owner.RemoveElementAt(info, index);
			}
			/// <summary>Gets an enumerator for element "Description2".</summary>
			public System.Collections.IEnumerator GetEnumerator() {
				return new Description.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}

			/// <summary>Returns meta information about the current XML element.</summary>
			public Altova.Xml.Meta.Element Info {
				get { return new Altova.Xml.Meta.Element(info); }
			}
		}

	}

	/// <summary>Complex type "Quotation:PurchaseInvoiceMaterialItem".</summary>
	public class PurchaseInvoiceMaterialItem : Altova.Xml.TypeBase {
		#region Type Members

		/// <summary>Attribute "Item".</summary>
		public MemberAttribute_Item Item;
		/// <summary>Attribute "InvoiceNumber".</summary>
		public MemberAttribute_InvoiceNumber InvoiceNumber;
		/// <summary>Attribute "Description2".</summary>
		public MemberAttribute_Description2 Description2;
		/// <summary>Attribute "PUMQuantity".</summary>
		public MemberAttribute_PUMQuantity PUMQuantity;
		/// <summary>Attribute "CUMQuantity".</summary>
		public MemberAttribute_CUMQuantity CUMQuantity;
		/// <summary>Attribute "UnitaryPrice".</summary>
		public MemberAttribute_UnitaryPrice UnitaryPrice;
		/// <summary>Attribute "Amount".</summary>
		public MemberAttribute_Amount Amount;
		/// <summary>Attribute "Taxes".</summary>
		public MemberAttribute_Taxes Taxes;
		/// <summary>Attribute "Total".</summary>
		public MemberAttribute_Total Total;
		/// <summary>Attribute "ReleaseReference".</summary>
		public MemberAttribute_ReleaseReference ReleaseReference;
		/// <summary>Element "CUM".</summary>
		public MemberElement_CUM CUM;
		/// <summary>Element "PUM".</summary>
		public MemberElement_PUM PUM;
		/// <summary>Element "PartModel2".</summary>
		public MemberElement_PartModel2 PartModel2;
		/// <summary>Element "PartBySupplier2".</summary>
		public MemberElement_PartBySupplier2 PartBySupplier2;
		/// <summary>Element "OrderItem".</summary>
		public MemberElement_OrderItem OrderItem;
		/// <summary>Element "ReleaseItem".</summary>
		public MemberElement_ReleaseItem ReleaseItem;

		#endregion // Type Members

		#region Static Methods

		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				return
					new Altova.Xml.Meta.ComplexType(
						Quotation_TypeInfo.binder.Types[Quotation_TypeInfo._altova_ti_altova_PurchaseInvoiceMaterialItem]);
			}
		}

		#endregion // Static Methods

		#region Constructors

		public PurchaseInvoiceMaterialItem(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }

		#endregion // Constructors

		#region Instantiation

		private void instantiateMembers() {
			Item = new MemberAttribute_Item(this, Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_Item]);
			InvoiceNumber = new MemberAttribute_InvoiceNumber(this, Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_InvoiceNumber]);
			Description2 = new MemberAttribute_Description2(this, Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_Description2]);
			PUMQuantity = new MemberAttribute_PUMQuantity(this, Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_PUMQuantity]);
			CUMQuantity = new MemberAttribute_CUMQuantity(this, Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_CUMQuantity]);
			UnitaryPrice = new MemberAttribute_UnitaryPrice(this, Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_UnitaryPrice]);
			Amount = new MemberAttribute_Amount(this, Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_Amount]);
			Taxes = new MemberAttribute_Taxes(this, Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_Taxes]);
			Total = new MemberAttribute_Total(this, Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_Total]);
			ReleaseReference = new MemberAttribute_ReleaseReference(this, Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_ReleaseReference]);
			CUM = new MemberElement_CUM(this, Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_CUM]);
			PUM = new MemberElement_PUM(this, Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_PUM]);
			PartModel2 = new MemberElement_PartModel2(this, Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_PartModel2]);
			PartBySupplier2= new MemberElement_PartBySupplier2(this, Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_PartBySupplier2]);
			OrderItem = new MemberElement_OrderItem(this, Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_OrderItem]);
			ReleaseItem = new MemberElement_ReleaseItem(this, Quotation_TypeInfo.binder.Members[Quotation_TypeInfo._altova_mi_altova_PurchaseInvoiceMaterialItem_altova_ReleaseItem]);
		}

		#endregion // Instantiation

		#region xsi:type handling

		/// <summary>Sets the current object's xsi:type to member type "Quotation:PurchaseInvoiceMaterialItem".</summary>
		public new void SetXsiType() {
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("PurchaseInvoiceMaterialItem", ""));
		}

		#endregion // xsi:type handling

		#region Enumerator

		internal class Enumerator : EnumeratorBase {
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }
			public override object Current {
				get {
					return new PurchaseInvoiceMaterialItem((System.Xml.XmlNode) InnerCurrent);
				}
			}
		}

		#endregion // Enumerator
		public class MemberAttribute_Item {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_Item(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			/// <summary>Type-safe value for XML attribute "Item".</summary>
			public string Value {
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			/// <summary>Checks for the existence of XML attribute "Item".</summary>
			public bool Exists() {
				return (owner.GetAttribute(info) != null);
			}
			/// <summary>Removes XML attribute "Item".</summary>
			public void Remove() {
				owner.RemoveAttribute(info);
			}

			/// <summary>Returns meta information about the current XML attribute.</summary>
			public Altova.Xml.Meta.Attribute Info {
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}

		public class MemberAttribute_InvoiceNumber {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_InvoiceNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			/// <summary>Type-safe value for XML attribute "InvoiceNumber".</summary>
			public string Value {
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			/// <summary>Checks for the existence of XML attribute "InvoiceNumber".</summary>
			public bool Exists() {
				return (owner.GetAttribute(info) != null);
			}
			/// <summary>Removes XML attribute "InvoiceNumber".</summary>
			public void Remove() {
				owner.RemoveAttribute(info);
			}

			/// <summary>Returns meta information about the current XML attribute.</summary>
			public Altova.Xml.Meta.Attribute Info {
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}

		public class MemberAttribute_Description2 {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_Description2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			/// <summary>Type-safe value for XML attribute "Description2".</summary>
			public string Value {
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			/// <summary>Checks for the existence of XML attribute "Description2".</summary>
			public bool Exists() {
				return (owner.GetAttribute(info) != null);
			}
			/// <summary>Removes XML attribute "Description2".</summary>
			public void Remove() {
				owner.RemoveAttribute(info);
			}

			/// <summary>Returns meta information about the current XML attribute.</summary>
			public Altova.Xml.Meta.Attribute Info {
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}

		public class MemberAttribute_PUMQuantity {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_PUMQuantity(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			/// <summary>Type-safe value for XML attribute "PUMQuantity".</summary>
			public decimal Value {
				get { return Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			/// <summary>Checks for the existence of XML attribute "PUMQuantity".</summary>
			public bool Exists() {
				return (owner.GetAttribute(info) != null);
			}
			/// <summary>Removes XML attribute "PUMQuantity".</summary>
			public void Remove() {
				owner.RemoveAttribute(info);
			}

			/// <summary>Returns meta information about the current XML attribute.</summary>
			public Altova.Xml.Meta.Attribute Info {
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}

		public class MemberAttribute_CUMQuantity {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_CUMQuantity(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			/// <summary>Type-safe value for XML attribute "CUMQuantity".</summary>
			public decimal Value {
				get { return Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			/// <summary>Checks for the existence of XML attribute "CUMQuantity".</summary>
			public bool Exists() {
				return (owner.GetAttribute(info) != null);
			}
			/// <summary>Removes XML attribute "CUMQuantity".</summary>
			public void Remove() {
				owner.RemoveAttribute(info);
			}

			/// <summary>Returns meta information about the current XML attribute.</summary>
			public Altova.Xml.Meta.Attribute Info {
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}

		public class MemberAttribute_UnitaryPrice {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_UnitaryPrice(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			/// <summary>Type-safe value for XML attribute "UnitaryPrice".</summary>
			public decimal Value {
				get { return Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			/// <summary>Checks for the existence of XML attribute "UnitaryPrice".</summary>
			public bool Exists() {
				return (owner.GetAttribute(info) != null);
			}
			/// <summary>Removes XML attribute "UnitaryPrice".</summary>
			public void Remove() {
				owner.RemoveAttribute(info);
			}

			/// <summary>Returns meta information about the current XML attribute.</summary>
			public Altova.Xml.Meta.Attribute Info {
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}

		public class MemberAttribute_Amount {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_Amount(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			/// <summary>Type-safe value for XML attribute "Amount".</summary>
			public decimal Value {
				get { return Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			/// <summary>Checks for the existence of XML attribute "Amount".</summary>
			public bool Exists() {
				return (owner.GetAttribute(info) != null);
			}
			/// <summary>Removes XML attribute "Amount".</summary>
			public void Remove() {
				owner.RemoveAttribute(info);
			}

			/// <summary>Returns meta information about the current XML attribute.</summary>
			public Altova.Xml.Meta.Attribute Info {
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}

		public class MemberAttribute_Taxes {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_Taxes(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			/// <summary>Type-safe value for XML attribute "Taxes".</summary>
			public decimal Value {
				get { return Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			/// <summary>Checks for the existence of XML attribute "Taxes".</summary>
			public bool Exists() {
				return (owner.GetAttribute(info) != null);
			}
			/// <summary>Removes XML attribute "Taxes".</summary>
			public void Remove() {
				owner.RemoveAttribute(info);
			}

			/// <summary>Returns meta information about the current XML attribute.</summary>
			public Altova.Xml.Meta.Attribute Info {
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}

		public class MemberAttribute_Total {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_Total(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			/// <summary>Type-safe value for XML attribute "Total".</summary>
			public decimal Value {
				get { return Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			/// <summary>Checks for the existence of XML attribute "Total".</summary>
			public bool Exists() {
				return (owner.GetAttribute(info) != null);
			}
			/// <summary>Removes XML attribute "Total".</summary>
			public void Remove() {
				owner.RemoveAttribute(info);
			}

			/// <summary>Returns meta information about the current XML attribute.</summary>
			public Altova.Xml.Meta.Attribute Info {
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}

		public class MemberAttribute_ReleaseReference {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_ReleaseReference(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			/// <summary>Type-safe value for XML attribute "ReleaseReference".</summary>
			public string Value {
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			/// <summary>Checks for the existence of XML attribute "ReleaseReference".</summary>
			public bool Exists() {
				return (owner.GetAttribute(info) != null);
			}
			/// <summary>Removes XML attribute "ReleaseReference".</summary>
			public void Remove() {
				owner.RemoveAttribute(info);
			}

			/// <summary>Returns meta information about the current XML attribute.</summary>
			public Altova.Xml.Meta.Attribute Info {
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		}

		public class MemberElement_CUM : System.Collections.IEnumerable {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberElement_CUM(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			/// <summary>Type-safe element values for XML element "CUM".</summary>
			public MeasureUnit this[int i] { get { return At(i); } }
			/// <summary>Element at the specified index.</summary>
			public MeasureUnit At(int index) {
				return new MeasureUnit(owner.GetElementAt(info, index));
			}
			/// <summary>First element "CUM".</summary>
			public MeasureUnit First {
				get { return new MeasureUnit(owner.GetElementFirst(info)); }
			}
			/// <summary>Last element "CUM".</summary>
			public MeasureUnit Last {
				get { return new MeasureUnit(owner.GetElementLast(info)); }
			}
			/// <summary>Appends a new element "CUM".</summary>
			public MeasureUnit Append() {
				return new MeasureUnit(owner.CreateElement(info));
			}
			/// <summary>Checks for existence of element "CUM".</summary>
			public bool Exists { get { return Count > 0; } }
			/// <summary>Retrieves the number of elements "CUM".</summary>
			public int Count {
				get { return owner.CountElement(info); }
			}
			/// <summary>Removes element "CUM".</summary>
			public void Remove() {
				owner.RemoveElement(info);
			}
			/// <summary>Removes the element at the specified index "CUM".</summary>
			public void RemoveAt(int index) {
				owner.RemoveElementAt(info, index);
			}
			/// <summary>Gets an enumerator for element "CUM".</summary>
			public System.Collections.IEnumerator GetEnumerator() {
				return new MeasureUnit.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}

			/// <summary>Returns meta information about the current XML element.</summary>
			public Altova.Xml.Meta.Element Info {
				get { return new Altova.Xml.Meta.Element(info); }
			}
		}

		public class MemberElement_PUM : System.Collections.IEnumerable {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberElement_PUM(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			/// <summary>Type-safe element values for XML element "PUM".</summary>
			public MeasureUnit this[int i] { get { return At(i); } }
			/// <summary>Element at the specified index.</summary>
			public MeasureUnit At(int index) {
				return new MeasureUnit(owner.GetElementAt(info, index));
			}
			/// <summary>First element "PUM".</summary>
			public MeasureUnit First {
				get { return new MeasureUnit(owner.GetElementFirst(info)); }
			}
			/// <summary>Last element "PUM".</summary>
			public MeasureUnit Last {
				get { return new MeasureUnit(owner.GetElementLast(info)); }
			}
			/// <summary>Appends a new element "PUM".</summary>
			public MeasureUnit Append() {
				return new MeasureUnit(owner.CreateElement(info));
			}
			/// <summary>Checks for existence of element "PUM".</summary>
			public bool Exists { get { return Count > 0; } }
			/// <summary>Retrieves the number of elements "PUM".</summary>
			public int Count {
				get { return owner.CountElement(info); }
			}
			/// <summary>Removes element "PUM".</summary>
			public void Remove() {
				owner.RemoveElement(info);
			}
			/// <summary>Removes the element at the specified index "PUM".</summary>
			public void RemoveAt(int index) {
				owner.RemoveElementAt(info, index);
			}
			/// <summary>Gets an enumerator for element "PUM".</summary>
			public System.Collections.IEnumerator GetEnumerator() {
				return new MeasureUnit.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}

			/// <summary>Returns meta information about the current XML element.</summary>
			public Altova.Xml.Meta.Element Info {
				get { return new Altova.Xml.Meta.Element(info); }
			}
		}

		public class MemberElement_PartModel2 : System.Collections.IEnumerable {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberElement_PartModel2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			/// <summary>Type-safe element values for XML element "PartModel2".</summary>
			public PartModel this[int i] { get { return At(i); } }
			/// <summary>Element at the specified index.</summary>
			public PartModel At(int index) {
				return new PartModel(owner.GetElementAt(info, index));
			}
			/// <summary>First element "PartModel2".</summary>
			public PartModel First {
				get { return new PartModel(owner.GetElementFirst(info)); }
			}
			/// <summary>Last element "PartModel2".</summary>
			public PartModel Last {
				get { return new PartModel(owner.GetElementLast(info)); }
			}
			/// <summary>Appends a new element "PartModel2".</summary>
			public PartModel Append() {
				return new PartModel(owner.CreateElement(info));
			}
			/// <summary>Checks for existence of element "PartModel2".</summary>
			public bool Exists { get { return Count > 0; } }
			/// <summary>Retrieves the number of elements "PartModel2".</summary>
			public int Count {
				get { return owner.CountElement(info); }
			}
			/// <summary>Removes element "PartModel2".</summary>
			public void Remove() {
				owner.RemoveElement(info);
			}
			/// <summary>Removes the element at the specified index "PartModel2".</summary>
			public void RemoveAt(int index) {
				owner.RemoveElementAt(info, index);
			}
			/// <summary>Gets an enumerator for element "PartModel2".</summary>
			public System.Collections.IEnumerator GetEnumerator() {
				return new PartModel.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}

			/// <summary>Returns meta information about the current XML element.</summary>
			public Altova.Xml.Meta.Element Info {
				get { return new Altova.Xml.Meta.Element(info); }
			}
		}

		public class MemberElement_PartBySupplier2 : System.Collections.IEnumerable {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberElement_PartBySupplier2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			/// <summary>Type-safe element values for XML element "PartBySupplier2".</summary>
			public PartBySupplier this[int i] { get { return At(i); } }
			/// <summary>Element at the specified index.</summary>
			public PartBySupplier At(int index) {
				return new PartBySupplier(owner.GetElementAt(info, index));
			}
			/// <summary>First element "PartBySupplier2".</summary>
			public PartBySupplier First {
				get { return new PartBySupplier(owner.GetElementFirst(info)); }
			}
			/// <summary>Last element "PartBySupplier2".</summary>
			public PartBySupplier Last {
				get { return new PartBySupplier(owner.GetElementLast(info)); }
			}
			/// <summary>Appends a new element "PartBySupplier2".</summary>
			public PartBySupplier Append() {
				return new PartBySupplier(owner.CreateElement(info));
			}
			/// <summary>Checks for existence of element "PartBySupplier2".</summary>
			public bool Exists { get { return Count > 0; } }
			/// <summary>Retrieves the number of elements "PartBySupplier2".</summary>
			public int Count {
				get { return owner.CountElement(info); }
			}
			/// <summary>Removes element "PartBySupplier2".</summary>
			public void Remove() {
				owner.RemoveElement(info);
			}
			/// <summary>Removes the element at the specified index "PartBySupplier2".</summary>
			public void RemoveAt(int index) {
				owner.RemoveElementAt(info, index);
			}
			/// <summary>Gets an enumerator for element "PartBySupplier2".</summary>
			public System.Collections.IEnumerator GetEnumerator() {
				return new PartBySupplier.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}

			/// <summary>Returns meta information about the current XML element.</summary>
			public Altova.Xml.Meta.Element Info {
				get { return new Altova.Xml.Meta.Element(info); }
			}
		}

		public class MemberElement_OrderItem : System.Collections.IEnumerable {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberElement_OrderItem(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			/// <summary>Type-safe element values for XML element "OrderItem".</summary>
			public Purchase_Order_Item this[int i] { get { return At(i); } }
			/// <summary>Element at the specified index.</summary>
			public Purchase_Order_Item At(int index) {
				return new Purchase_Order_Item(owner.GetElementAt(info, index));
			}
			/// <summary>First element "OrderItem".</summary>
			public Purchase_Order_Item First {
				get { return new Purchase_Order_Item(owner.GetElementFirst(info)); }
			}
			/// <summary>Last element "OrderItem".</summary>
			public Purchase_Order_Item Last {
				get { return new Purchase_Order_Item(owner.GetElementLast(info)); }
			}
			/// <summary>Appends a new element "OrderItem".</summary>
			public Purchase_Order_Item Append() {
				return new Purchase_Order_Item(owner.CreateElement(info));
			}
			/// <summary>Checks for existence of element "OrderItem".</summary>
			public bool Exists { get { return Count > 0; } }
			/// <summary>Retrieves the number of elements "OrderItem".</summary>
			public int Count {
				get { return owner.CountElement(info); }
			}
			/// <summary>Removes element "OrderItem".</summary>
			public void Remove() {
				owner.RemoveElement(info);
			}
			/// <summary>Removes the element at the specified index "OrderItem".</summary>
			public void RemoveAt(int index) {
				owner.RemoveElementAt(info, index);
			}
			/// <summary>Gets an enumerator for element "OrderItem".</summary>
			public System.Collections.IEnumerator GetEnumerator() {
				return new Purchase_Order_Item.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}

			/// <summary>Returns meta information about the current XML element.</summary>
			public Altova.Xml.Meta.Element Info {
				get { return new Altova.Xml.Meta.Element(info); }
			}
		}

		public class MemberElement_ReleaseItem : System.Collections.IEnumerable {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberElement_ReleaseItem(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			/// <summary>Type-safe element values for XML element "ReleaseItem".</summary>
			public Release_Item this[int i] { get { return At(i); } }
			/// <summary>Element at the specified index.</summary>
			public Release_Item At(int index) {
				return new Release_Item(owner.GetElementAt(info, index));
			}
			/// <summary>First element "ReleaseItem".</summary>
			public Release_Item First {
				get { return new Release_Item(owner.GetElementFirst(info)); }
			}
			/// <summary>Last element "ReleaseItem".</summary>
			public Release_Item Last {
				get { return new Release_Item(owner.GetElementLast(info)); }
			}
			/// <summary>Appends a new element "ReleaseItem".</summary>
			public Release_Item Append() {
				return new Release_Item(owner.CreateElement(info));
			}
			/// <summary>Checks for existence of element "ReleaseItem".</summary>
			public bool Exists { get { return Count > 0; } }
			/// <summary>Retrieves the number of elements "ReleaseItem".</summary>
			public int Count {
				get { return owner.CountElement(info); }
			}
			/// <summary>Removes element "ReleaseItem".</summary>
			public void Remove() {
				owner.RemoveElement(info);
			}
			/// <summary>Removes the element at the specified index "ReleaseItem".</summary>
			public void RemoveAt(int index) {
				owner.RemoveElementAt(info, index);
			}
			/// <summary>Gets an enumerator for element "ReleaseItem".</summary>
			public System.Collections.IEnumerator GetEnumerator() {
				return new Release_Item.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}

			/// <summary>Returns meta information about the current XML element.</summary>
			public Altova.Xml.Meta.Element Info {
				get { return new Altova.Xml.Meta.Element(info); }
			}
		}

	}

}
