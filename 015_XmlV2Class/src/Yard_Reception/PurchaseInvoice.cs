/*
 * Wraps one XML element as a typed purchase invoice, exposing each schema attribute as a scalar
 * accessor and each child element as an indexable, enumerable collection of typed wrappers.
 * Construction stores the node through the base class and then creates one small accessor object
 * per member. Each accessor holds the owning wrapper and that member's metadata, looked up in
 * Yard_Reception_TypeInfo.binder.Members. No accessor keeps a value of its own: each get, set,
 * count or removal goes through the owner, either via owner.Node with Altova.Xml.XmlTreeOperations
 * or via the owner's TypeBase helper methods. As a result, edits made through any wrapper over the
 * same node are seen by the others. Child wrappers, including nested PurchaseInvoice objects under
 * ReplacedBy, are built only when a caller asks for them, so constructing an invoice never walks
 * its subtree.
 */
namespace XmlV2Class.Yard_Reception
{
	/// <summary>
	/// Typed view over a single invoice node. It inherits the Node reference and the attribute and
	/// element helpers (GetAttribute, RemoveAttribute, GetElementAt, CreateElement, CountElement
	/// and the rest) from Altova.Xml.TypeBase, and every nested accessor class calls back into
	/// those through its owner field.
	/// </summary>
	public class PurchaseInvoice : Altova.Xml.TypeBase
	{




		/// <summary>
		/// Attribute accessors, one per schema attribute. Each field is assigned once in
		/// instantiateMembers and is null until that method has run. The fields are public and
		/// writable, so a caller that replaces one controls which owner and metadata that member
		/// uses from then on.
		/// </summary>
		public PurchaseInvoice.MemberAttribute_InvoiceNumber  InvoiceNumber;
		public PurchaseInvoice.MemberAttribute_InvoiceDate  InvoiceDate;
		public PurchaseInvoice.MemberAttribute_Temporary  Temporary;
		public PurchaseInvoice.MemberAttribute_InvoiceType2  InvoiceType2;
		public PurchaseInvoice.MemberAttribute_Subtotal  Subtotal;
		public PurchaseInvoice.MemberAttribute_Total  Total;
		public PurchaseInvoice.MemberAttribute_InvoiceStatus2  InvoiceStatus2;
		public PurchaseInvoice.MemberAttribute_ControlNumber  ControlNumber;
		public PurchaseInvoice.MemberAttribute_Serie  Serie;
		public PurchaseInvoice.MemberAttribute_eDocument  eDocument;
		public PurchaseInvoice.MemberAttribute_TransitNumber  TransitNumber;
		public PurchaseInvoice.MemberAttribute_Certificate  Certificate;
		public PurchaseInvoice.MemberAttribute_ApprovalNumber  ApprovalNumber;
		public PurchaseInvoice.MemberAttribute_ApprovalYear  ApprovalYear;
		public PurchaseInvoice.MemberAttribute_AuthorizedStatus  AuthorizedStatus;
		public PurchaseInvoice.MemberAttribute_AuthorizedDate  AuthorizedDate;
		public PurchaseInvoice.MemberAttribute_AdvancePayment  AdvancePayment;
		public PurchaseInvoice.MemberAttribute_CurrencyConversion  CurrencyConversion;
		public PurchaseInvoice.MemberAttribute_ExchangeRate  ExchangeRate;
		public PurchaseInvoice.MemberAttribute_EstimatePaymentDate  EstimatePaymentDate;
		public PurchaseInvoice.MemberAttribute_PaymentDate  PaymentDate;
		public PurchaseInvoice.MemberAttribute_Taxes  Taxes;
		public PurchaseInvoice.MemberAttribute_Retentions  Retentions;
		/// <summary>
		/// Child-element accessors. Each one is a collection view over the child elements that
		/// match its MemberInfo, so presence is tested with Count or Exists rather than by reading
		/// a single value.
		/// </summary>
		public PurchaseInvoice.MemberElement_Company  Company;
		public PurchaseInvoice.MemberElement_Incoterm2  Incoterm2;
		public PurchaseInvoice.MemberElement_Currency2  Currency2;
		public PurchaseInvoice.MemberElement_Buyer  Buyer;
		public PurchaseInvoice.MemberElement_DestinationLocation  DestinationLocation;
		public PurchaseInvoice.MemberElement_CustomerLocation  CustomerLocation;
		public PurchaseInvoice.MemberElement_SupplierLocation  SupplierLocation;
		public PurchaseInvoice.MemberElement_CompanyLocation2  CompanyLocation2;
		public PurchaseInvoice.MemberElement_Carrier  Carrier;
		public PurchaseInvoice.MemberElement_AuthorizedBy  AuthorizedBy;
		public PurchaseInvoice.MemberElement_AuthorizedReason  AuthorizedReason;
		public PurchaseInvoice.MemberElement_Contract2  Contract2;
		public PurchaseInvoice.MemberElement_ReplacedBy  ReplacedBy;
		public PurchaseInvoice.MemberElement_PaymentTerm  PaymentTerm;
		public PurchaseInvoice.MemberElement_Comments  Comments;
		public PurchaseInvoice.MemberElement_MaterialItems  MaterialItems;
		public PurchaseInvoice.MemberElement_ServiceItems  ServiceItems;
		public PurchaseInvoice.MemberElement_File  File;
		/// <summary>
		/// Builds a fresh Meta.ComplexType from the shared binder table on every read, indexed by
		/// the PurchaseInvoice type index, so holding the result costs nothing but reading it in a
		/// loop allocates each time. The new modifier hides an inherited static of the same name,
		/// so the result depends on which type name the caller writes before .StaticInfo.
		/// </summary>
		public new static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(Yard_Reception_TypeInfo.binder.Types[Yard_Reception_TypeInfo._altova_ti_altova_PurchaseInvoice]); }
		}

		/// <summary>
		/// Wraps an existing node without copying or validating it; the base constructor receives
		/// init before instantiateMembers runs. The accessors never capture the node itself, only
		/// this wrapper, so they read Node at the moment each call is made.
		/// </summary>
		public PurchaseInvoice(System.Xml.XmlNode init) : base(init)
		{
			
			// Required in every constructor path: without it all member fields stay null, and the
			// first access such as invoice.Total.Value throws NullReferenceException.
			instantiateMembers();
		}
		
		/// <summary>
		/// Creates the accessors in field order, though the order has no effect because each
		/// accessor constructor only stores its two arguments. Each lookup uses a distinct
		/// _altova_mi_ index into binder.Members; pairing a field with the wrong index would bind
		/// it to another member's name and data type without any error here.
		/// </summary>
		private void instantiateMembers()
		{
     // Pattern repeated for every member below: this is passed as owner so the accessor reaches
     // the node through the wrapper, and the member's metadata is passed so name lookup and value
     // conversion follow the schema rather than anything in the accessor class.
     InvoiceNumber = new PurchaseInvoice.MemberAttribute_InvoiceNumber(this, Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_InvoiceNumber]);
			InvoiceDate = new PurchaseInvoice.MemberAttribute_InvoiceDate(this, Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_InvoiceDate]);
			Temporary = new PurchaseInvoice.MemberAttribute_Temporary(this, Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_Temporary]);
			InvoiceType2 = new PurchaseInvoice.MemberAttribute_InvoiceType2(this, Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_InvoiceType2]);
			Subtotal = new PurchaseInvoice.MemberAttribute_Subtotal(this, Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_Subtotal]);
			Total = new PurchaseInvoice.MemberAttribute_Total(this, Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_Total]);
			InvoiceStatus2 = new PurchaseInvoice.MemberAttribute_InvoiceStatus2(this, Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_InvoiceStatus2]);
			ControlNumber = new PurchaseInvoice.MemberAttribute_ControlNumber(this, Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_ControlNumber]);
			Serie = new PurchaseInvoice.MemberAttribute_Serie(this, Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_Serie]);
			eDocument = new PurchaseInvoice.MemberAttribute_eDocument(this, Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_eDocument]);
			TransitNumber = new PurchaseInvoice.MemberAttribute_TransitNumber(this, Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_TransitNumber]);
			Certificate = new PurchaseInvoice.MemberAttribute_Certificate(this, Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_Certificate]);
			ApprovalNumber = new PurchaseInvoice.MemberAttribute_ApprovalNumber(this, Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_ApprovalNumber]);
			ApprovalYear = new PurchaseInvoice.MemberAttribute_ApprovalYear(this, Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_ApprovalYear]);
			AuthorizedStatus = new PurchaseInvoice.MemberAttribute_AuthorizedStatus(this, Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_AuthorizedStatus]);
			AuthorizedDate = new PurchaseInvoice.MemberAttribute_AuthorizedDate(this, Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_AuthorizedDate]);
			AdvancePayment = new PurchaseInvoice.MemberAttribute_AdvancePayment(this, Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_AdvancePayment]);
			CurrencyConversion = new PurchaseInvoice.MemberAttribute_CurrencyConversion(this, Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_CurrencyConversion]);
			ExchangeRate = new PurchaseInvoice.MemberAttribute_ExchangeRate(this, Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_ExchangeRate]);
			EstimatePaymentDate = new PurchaseInvoice.MemberAttribute_EstimatePaymentDate(this, Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_EstimatePaymentDate]);
			PaymentDate = new PurchaseInvoice.MemberAttribute_PaymentDate(this, Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_PaymentDate]);
			Taxes = new PurchaseInvoice.MemberAttribute_Taxes(this, Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_Taxes]);
			Retentions = new PurchaseInvoice.MemberAttribute_Retentions(this, Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_Retentions]);
			// From here on the members are child elements, handled by MemberElement_ classes that
			// expose collections of wrappers instead of a single Value.
			Company = new PurchaseInvoice.MemberElement_Company(this, Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_Company]);
			Incoterm2 = new PurchaseInvoice.MemberElement_Incoterm2(this, Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_Incoterm2]);
			Currency2 = new PurchaseInvoice.MemberElement_Currency2(this, Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_Currency2]);
			Buyer = new PurchaseInvoice.MemberElement_Buyer(this, Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_Buyer]);
			DestinationLocation = new PurchaseInvoice.MemberElement_DestinationLocation(this, Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_DestinationLocation]);
			CustomerLocation = new PurchaseInvoice.MemberElement_CustomerLocation(this, Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_CustomerLocation]);
			SupplierLocation = new PurchaseInvoice.MemberElement_SupplierLocation(this, Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_SupplierLocation]);
			CompanyLocation2 = new PurchaseInvoice.MemberElement_CompanyLocation2(this, Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_CompanyLocation2]);
			Carrier = new PurchaseInvoice.MemberElement_Carrier(this, Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_Carrier]);
			AuthorizedBy = new PurchaseInvoice.MemberElement_AuthorizedBy(this, Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_AuthorizedBy]);
			AuthorizedReason = new PurchaseInvoice.MemberElement_AuthorizedReason(this, Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_AuthorizedReason]);
			Contract2 = new PurchaseInvoice.MemberElement_Contract2(this, Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_Contract2]);
			ReplacedBy = new PurchaseInvoice.MemberElement_ReplacedBy(this, Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_ReplacedBy]);
			PaymentTerm = new PurchaseInvoice.MemberElement_PaymentTerm(this, Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_PaymentTerm]);
			Comments = new PurchaseInvoice.MemberElement_Comments(this, Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_Comments]);
			MaterialItems = new PurchaseInvoice.MemberElement_MaterialItems(this, Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_MaterialItems]);
			ServiceItems = new PurchaseInvoice.MemberElement_ServiceItems(this, Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_ServiceItems]);
			File = new PurchaseInvoice.MemberElement_File(this, Yard_Reception_TypeInfo.binder.Members[Yard_Reception_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_File]); 
		}
		
		/// <summary>
		/// Writes an xsi:type attribute in the XML Schema instance namespace naming PurchaseInvoice
		/// with an empty namespace URI. Under XML Schema rules this tells a schema-aware reader to
		/// treat the element as this type even where its declaration names another type.
		/// </summary>
		public void SetXsiType()
		{
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("PurchaseInvoice", ""));
		}

		/// <summary>
		/// Adapts a raw enumerator of XmlNode objects into one that yields PurchaseInvoice
		/// wrappers; the new modifier hides an inherited member named Enumerator.
		/// MemberElement_ReplacedBy.GetEnumerator relies on it so that foreach over nested invoices
		/// yields this type.
		/// </summary>
		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{ 
				
			}
			public override object Current
			{
				get
				{
					// Builds a new wrapper on every read of Current, so two reads at the same
					// position give different objects over the same node; compare their Node
					// values rather than the wrapper references. The cast throws
					// InvalidCastException if the inner sequence yields anything other than an
					// XmlNode.
					return new PurchaseInvoice((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
		/// <summary>
		/// Accessor for a string attribute. It stores only owner and info: owner supplies the node
		/// at call time, and info supplies the attribute's name and data type for both lookup and
		/// conversion.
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
				// Finds the attribute on the owner's current node and converts it with
				// CastToString using the member's metadata. The getter makes no presence check of
				// its own, so callers that must tell an absent attribute from an empty one should
				// call Exists first.
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				// SetValue is given info, so the attribute name and the text formatting come from
				// the metadata, not from this property.
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
			}
			/// <summary>
			/// On attribute accessors Exists is a method, while on element accessors it is a
			/// property; a call written as Exists without parentheses only compiles on the element
			/// side.
			/// </summary>
			public bool Exists()
			{
				// Asks the owner for the attribute through the TypeBase helper and reports true
				// for any non-null result.
				return !(owner.GetAttribute(info) == null);
			}
			public void Remove()
			{
				// Removal goes through the owner's TypeBase helper rather than editing the node
				// directly; after it, Exists returns whatever the owner's GetAttribute now
				// reports.
				owner.RemoveAttribute(info);
			}
			public Altova.Xml.Meta.Attribute Info
			{
				// Returns a new Meta.Attribute around the same MemberInfo on each read, for
				// callers that need the schema description of the attribute rather than its value.
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		
		}
		/// <summary>
		/// Same shape as the string accessors, but conversion goes through CastToDateTime, so the
		/// value type is Altova.Types.DateTime and not System.DateTime.
		/// </summary>
		public class MemberAttribute_InvoiceDate
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_InvoiceDate(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			public Altova.Types.DateTime Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToDateTime(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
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
		/// <summary>
		/// Boolean attribute: the getter converts with CastToBool and the setter passes the bool to
		/// SetValue, which formats it according to info.
		/// </summary>
		public class MemberAttribute_Temporary
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_Temporary(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			public bool Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToBool(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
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
		/// <summary>
		/// String attribute limited to an enumeration. Value reads and writes the raw text without
		/// checking it against the allowed values, while EnumerationValue maps that text to and
		/// from InvoiceType.EnumValues.
		/// </summary>
		public class MemberAttribute_InvoiceType2
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_InvoiceType2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			public string Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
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
		
			/// <summary>
			/// The allowed strings sit in info.DataType.facets starting at index 1, so enum value v
			/// corresponds to facets[v + 1]. The getter passes 1 as the start and 8 as the count,
			/// matching the setter's offset and bound.
			/// </summary>
			public InvoiceType.EnumValues EnumerationValue
			{
				get
				{
					return (InvoiceType.EnumValues)Altova.Xml.TypeBase.GetEnumerationIndex(info, Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info), 1, 8);
				}
				set 
				{ 
					// Rejects anything outside 0 to 7 with IndexOutOfRangeException before
					// touching the node, so a failed set leaves the attribute as it was. For
					// example, (InvoiceType.EnumValues)0 writes facets[1].stringValue, 7 writes
					// facets[8], and a value cast from 8 throws.
					if ((int)value >= 0 && (int)value < 8)
						Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, info.DataType.facets[(int) value + 1].stringValue);
					else
						throw new System.IndexOutOfRangeException();
				}
			}
		}
		/// <summary>
		/// Decimal attribute: CastToDecimal yields a System.Decimal, which holds base-ten fractions
		/// such as 0.10 exactly, where a double would round them.
		/// </summary>
		public class MemberAttribute_Subtotal
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_Subtotal(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			public decimal Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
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
		/// <summary>
		/// Another decimal accessor. Nothing in this class ties Total to Subtotal, Taxes or
		/// Retentions, so any arithmetic relation between them has to be kept by the caller.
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
				get { return Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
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
		/// <summary>
		/// Enumerated string attribute whose allowed values map to InvoiceStatus.EnumValues; the
		/// raw Value setter still accepts any string.
		/// </summary>
		public class MemberAttribute_InvoiceStatus2
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_InvoiceStatus2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			public string Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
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
		
			public InvoiceStatus.EnumValues EnumerationValue
			{
				get
				{
					// Arguments 1 and 3 match the setter below: the lookup starts after the
					// leading facet and covers three entries.
					return (InvoiceStatus.EnumValues)Altova.Xml.TypeBase.GetEnumerationIndex(info, Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info), 1, 3);
				}
				set 
				{ 
					// Valid enum values are 0, 1 and 2, written as facets[1] through facets[3]. A
					// value cast from 3 or from any negative number throws
					// IndexOutOfRangeException and leaves the node unchanged.
					if ((int)value >= 0 && (int)value < 3)
						Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, info.DataType.facets[(int) value + 1].stringValue);
					else
						throw new System.IndexOutOfRangeException();
				}
			}
		}
		/// <summary>
		/// Plain string attribute. This class adds no format or length check, so any text given to
		/// Value goes straight to SetValue.
		/// </summary>
		public class MemberAttribute_ControlNumber
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_ControlNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			public string Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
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
		/// <summary>
		/// Behaves exactly like ControlNumber; only the MemberInfo passed in from
		/// instantiateMembers differs, and that alone decides which attribute is read and written.
		/// </summary>
		public class MemberAttribute_Serie
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_Serie(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			public string Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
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
		/// <summary>
		/// String accessor like the others; the metadata in info, not the lowercase field name,
		/// decides the XML attribute name used.
		/// </summary>
		public class MemberAttribute_eDocument
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_eDocument(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			public string Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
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
		/// <summary>
		/// String attribute. Each read performs a fresh attribute lookup, so it reflects any change
		/// made through another wrapper on the same node since the last read.
		/// </summary>
		public class MemberAttribute_TransitNumber
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_TransitNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			public string Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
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
		/// <summary>
		/// Binary attribute: the getter turns the attribute text into a byte array with
		/// CastToBinary, and the setter hands a byte array to SetValue, which encodes it as info's
		/// data type dictates.
		/// </summary>
		public class MemberAttribute_Certificate
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_Certificate(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			public byte[] Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToBinary(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				// A null or empty array passed here goes straight to SetValue; this accessor adds
				// no check of its own.
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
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
		/// <summary>
		/// String attribute with the same get, set, exist and remove behaviour as the other string
		/// accessors in this class.
		/// </summary>
		public class MemberAttribute_ApprovalNumber
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_ApprovalNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			public string Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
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
		/// <summary>
		/// The year is typed as decimal, not int, so callers that need an integer must convert; for
		/// example (int)invoice.ApprovalYear.Value truncates any fractional part toward zero.
		/// </summary>
		public class MemberAttribute_ApprovalYear
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_ApprovalYear(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			public decimal Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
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
		/// <summary>
		/// Enumerated string attribute mapped to InvoiceAuthorizationStatus.EnumValues; like
		/// InvoiceStatus2 it has three allowed values after the leading facet.
		/// </summary>
		public class MemberAttribute_AuthorizedStatus
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_AuthorizedStatus(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			public string Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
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
		
			public InvoiceAuthorizationStatus.EnumValues EnumerationValue
			{
				get
				{
					// Text that matches none of the three facets still passes through
					// GetEnumerationIndex and then the cast, so the enum value returned for such
					// text is decided inside GetEnumerationIndex.
					return (InvoiceAuthorizationStatus.EnumValues)Altova.Xml.TypeBase.GetEnumerationIndex(info, Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info), 1, 3);
				}
				set 
				{ 
					// Example: value 2 writes facets[3].stringValue, while value 3 fails the
					// less-than-3 test and throws before anything is written.
					if ((int)value >= 0 && (int)value < 3)
						Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, info.DataType.facets[(int) value + 1].stringValue);
					else
						throw new System.IndexOutOfRangeException();
				}
			}
		}
		/// <summary>
		/// Date-time attribute read with CastToDateTime; reading it when Exists is false gets no
		/// special handling in this class.
		/// </summary>
		public class MemberAttribute_AuthorizedDate
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_AuthorizedDate(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			public Altova.Types.DateTime Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToDateTime(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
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
		/// <summary>
		/// Decimal attribute, stored and read independently of Total and Subtotal.
		/// </summary>
		public class MemberAttribute_AdvancePayment
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_AdvancePayment(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			public decimal Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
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
		/// <summary>
		/// Decimal attribute converted with CastToDecimal; it is read and written on its own, like
		/// every other attribute here.
		/// </summary>
		public class MemberAttribute_CurrencyConversion
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_CurrencyConversion(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			public decimal Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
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
		/// <summary>
		/// Separate decimal from CurrencyConversion: the two are stored and read independently, and
		/// neither is derived from the other in this class.
		/// </summary>
		public class MemberAttribute_ExchangeRate
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_ExchangeRate(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			public decimal Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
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
		/// <summary>
		/// Date-time attribute; it has no link to PaymentDate here, so the two may hold any pair of
		/// values.
		/// </summary>
		public class MemberAttribute_EstimatePaymentDate
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_EstimatePaymentDate(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			public Altova.Types.DateTime Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToDateTime(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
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
		/// <summary>
		/// Date-time attribute with the same conversion through CastToDateTime as InvoiceDate and
		/// AuthorizedDate.
		/// </summary>
		public class MemberAttribute_PaymentDate
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_PaymentDate(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			public Altova.Types.DateTime Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToDateTime(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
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
		/// <summary>
		/// Decimal attribute; any consistency with Total or Subtotal is left to the caller.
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
				get { return Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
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
		/// <summary>
		/// Decimal attribute handled exactly like Taxes, through its own MemberInfo.
		/// </summary>
		public class MemberAttribute_Retentions
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_Retentions(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			public decimal Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value); }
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

		/// <summary>
		/// Collection view over the Company child elements, each wrapped as an Entity. Only
		/// non-generic IEnumerable is implemented, so foreach yields object unless the loop
		/// variable is typed, as in foreach (Entity e in invoice.Company).
		/// </summary>
		public class MemberElement_Company : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberElement_Company(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			/// <summary>
			/// The indexer is shorthand for At; the index is passed to GetElementAt without any
			/// check in this class.
			/// </summary>
			public Entity this[int i]
			{
				get { return this.At(i); }
			}
			public Entity At(int index)
			{
				// Wraps whatever node GetElementAt returns, making a new Entity on each call even
				// for the same index.
				return new Entity(owner.GetElementAt(info, index));
			}
			public Entity First
			{
				// First and Last each make one owner call and build a new wrapper; on an empty
				// collection the outcome depends on GetElementFirst and GetElementLast, so test
				// Exists first.
				get { return new Entity(owner.GetElementFirst(info)); }
			}
			public Entity Last
			{
				get { return new Entity(owner.GetElementLast(info)); }
			}
			public Entity Append()
			{
				// Creates a new child element through the owner and returns it wrapped, ready for
				// its own members to be filled in; repeated calls add further children rather than
				// reusing one.
				return new Entity(owner.CreateElement(info));
			}
			public bool Exists
			{
				// Derived from Count, which calls CountElement on every read, so code that checks
				// Exists and then reads Count counts twice.
				get { return this.Count > 0; }
			}
			public int Count
			{
				get { return owner.CountElement(info); }
			}
			/// <summary>
			/// Remove passes no index to RemoveElement, unlike RemoveAt, which names one position.
			/// </summary>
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
				// Fetches the matching child elements with XmlTreeOperations.GetElements and wraps
				// their enumerator in Entity.Enumerator, so each step yields a fresh Entity.
				return new Entity.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			public Altova.Xml.Meta.Element Info
			{
				// Returns a new Meta.Element describing this member's schema declaration on every
				// read.
				get { return new Altova.Xml.Meta.Element(info); }
			}
		
		}
		/// <summary>
		/// Same collection shape as Company, but each item is wrapped as an IncotermType.
		/// </summary>
		public class MemberElement_Incoterm2 : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberElement_Incoterm2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			public IncotermType this[int i]
			{
				get { return this.At(i); }
			}
			public IncotermType At(int index)
			{
				return new IncotermType(owner.GetElementAt(info, index));
			}
			public IncotermType First
			{
				get { return new IncotermType(owner.GetElementFirst(info)); }
			}
			public IncotermType Last
			{
				get { return new IncotermType(owner.GetElementLast(info)); }
			}
			public IncotermType Append()
			{
				return new IncotermType(owner.CreateElement(info));
			}
			public bool Exists
			{
				get { return this.Count > 0; }
			}
			public int Count
			{
				get { return owner.CountElement(info); }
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
				return new IncotermType.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			public Altova.Xml.Meta.Element Info
			{
				get { return new Altova.Xml.Meta.Element(info); }
			}
		
		}
		/// <summary>
		/// Collection of Currency wrappers; At, First, Last and Append all build a new Currency per
		/// call.
		/// </summary>
		public class MemberElement_Currency2 : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberElement_Currency2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			public Currency this[int i]
			{
				get { return this.At(i); }
			}
			public Currency At(int index)
			{
				return new Currency(owner.GetElementAt(info, index));
			}
			public Currency First
			{
				get { return new Currency(owner.GetElementFirst(info)); }
			}
			public Currency Last
			{
				get { return new Currency(owner.GetElementLast(info)); }
			}
			public Currency Append()
			{
				return new Currency(owner.CreateElement(info));
			}
			public bool Exists
			{
				get { return this.Count > 0; }
			}
			public int Count
			{
				get { return owner.CountElement(info); }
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
				return new Currency.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			public Altova.Xml.Meta.Element Info
			{
				get { return new Altova.Xml.Meta.Element(info); }
			}
		
		}
		/// <summary>
		/// Collection of User wrappers, the same item type that AuthorizedBy uses.
		/// </summary>
		public class MemberElement_Buyer : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberElement_Buyer(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			public User this[int i]
			{
				get { return this.At(i); }
			}
			public User At(int index)
			{
				return new User(owner.GetElementAt(info, index));
			}
			public User First
			{
				get { return new User(owner.GetElementFirst(info)); }
			}
			public User Last
			{
				get { return new User(owner.GetElementLast(info)); }
			}
			public User Append()
			{
				return new User(owner.CreateElement(info));
			}
			public bool Exists
			{
				get { return this.Count > 0; }
			}
			public int Count
			{
				get { return owner.CountElement(info); }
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
				return new User.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			public Altova.Xml.Meta.Element Info
			{
				get { return new Altova.Xml.Meta.Element(info); }
			}
		
		}
		/// <summary>
		/// Collection of CompanyLocation wrappers; CustomerLocation and SupplierLocation below use
		/// this same item type.
		/// </summary>
		public class MemberElement_DestinationLocation : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberElement_DestinationLocation(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			public CompanyLocation this[int i]
			{
				get { return this.At(i); }
			}
			public CompanyLocation At(int index)
			{
				return new CompanyLocation(owner.GetElementAt(info, index));
			}
			public CompanyLocation First
			{
				get { return new CompanyLocation(owner.GetElementFirst(info)); }
			}
			public CompanyLocation Last
			{
				get { return new CompanyLocation(owner.GetElementLast(info)); }
			}
			public CompanyLocation Append()
			{
				return new CompanyLocation(owner.CreateElement(info));
			}
			public bool Exists
			{
				get { return this.Count > 0; }
			}
			public int Count
			{
				get { return owner.CountElement(info); }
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
				return new CompanyLocation.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			public Altova.Xml.Meta.Element Info
			{
				get { return new Altova.Xml.Meta.Element(info); }
			}
		
		}
		/// <summary>
		/// CompanyLocation items again; only the MemberInfo, and so the element name matched,
		/// differs from DestinationLocation.
		/// </summary>
		public class MemberElement_CustomerLocation : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberElement_CustomerLocation(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			public CompanyLocation this[int i]
			{
				get { return this.At(i); }
			}
			public CompanyLocation At(int index)
			{
				return new CompanyLocation(owner.GetElementAt(info, index));
			}
			public CompanyLocation First
			{
				get { return new CompanyLocation(owner.GetElementFirst(info)); }
			}
			public CompanyLocation Last
			{
				get { return new CompanyLocation(owner.GetElementLast(info)); }
			}
			public CompanyLocation Append()
			{
				return new CompanyLocation(owner.CreateElement(info));
			}
			public bool Exists
			{
				get { return this.Count > 0; }
			}
			public int Count
			{
				get { return owner.CountElement(info); }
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
				return new CompanyLocation.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			public Altova.Xml.Meta.Element Info
			{
				get { return new Altova.Xml.Meta.Element(info); }
			}
		
		}
		/// <summary>
		/// Third location collection over CompanyLocation items, separated from the other two
		/// solely by its MemberInfo.
		/// </summary>
		public class MemberElement_SupplierLocation : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberElement_SupplierLocation(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			public CompanyLocation this[int i]
			{
				get { return this.At(i); }
			}
			public CompanyLocation At(int index)
			{
				return new CompanyLocation(owner.GetElementAt(info, index));
			}
			public CompanyLocation First
			{
				get { return new CompanyLocation(owner.GetElementFirst(info)); }
			}
			public CompanyLocation Last
			{
				get { return new CompanyLocation(owner.GetElementLast(info)); }
			}
			public CompanyLocation Append()
			{
				return new CompanyLocation(owner.CreateElement(info));
			}
			public bool Exists
			{
				get { return this.Count > 0; }
			}
			public int Count
			{
				get { return owner.CountElement(info); }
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
				return new CompanyLocation.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			public Altova.Xml.Meta.Element Info
			{
				get { return new Altova.Xml.Meta.Element(info); }
			}
		
		}
		/// <summary>
		/// Despite the field name, items here are wrapped as Location, not as CompanyLocation like
		/// the three location members above.
		/// </summary>
		public class MemberElement_CompanyLocation2 : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberElement_CompanyLocation2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			public Location this[int i]
			{
				get { return this.At(i); }
			}
			public Location At(int index)
			{
				return new Location(owner.GetElementAt(info, index));
			}
			public Location First
			{
				get { return new Location(owner.GetElementFirst(info)); }
			}
			public Location Last
			{
				get { return new Location(owner.GetElementLast(info)); }
			}
			public Location Append()
			{
				return new Location(owner.CreateElement(info));
			}
			public bool Exists
			{
				get { return this.Count > 0; }
			}
			public int Count
			{
				get { return owner.CountElement(info); }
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
				return new Location.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			public Altova.Xml.Meta.Element Info
			{
				get { return new Altova.Xml.Meta.Element(info); }
			}
		
		}
		/// <summary>
		/// Entity items, the same wrapper type as Company; the two collections are told apart only
		/// by their MemberInfo.
		/// </summary>
		public class MemberElement_Carrier : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberElement_Carrier(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			public Entity this[int i]
			{
				get { return this.At(i); }
			}
			public Entity At(int index)
			{
				return new Entity(owner.GetElementAt(info, index));
			}
			public Entity First
			{
				get { return new Entity(owner.GetElementFirst(info)); }
			}
			public Entity Last
			{
				get { return new Entity(owner.GetElementLast(info)); }
			}
			public Entity Append()
			{
				return new Entity(owner.CreateElement(info));
			}
			public bool Exists
			{
				get { return this.Count > 0; }
			}
			public int Count
			{
				get { return owner.CountElement(info); }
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
				return new Entity.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			public Altova.Xml.Meta.Element Info
			{
				get { return new Altova.Xml.Meta.Element(info); }
			}
		
		}
		/// <summary>
		/// User items, as in Buyer; removing entries here has no effect on Buyer, since each
		/// accessor works on its own member.
		/// </summary>
		public class MemberElement_AuthorizedBy : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberElement_AuthorizedBy(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			public User this[int i]
			{
				get { return this.At(i); }
			}
			public User At(int index)
			{
				return new User(owner.GetElementAt(info, index));
			}
			public User First
			{
				get { return new User(owner.GetElementFirst(info)); }
			}
			public User Last
			{
				get { return new User(owner.GetElementLast(info)); }
			}
			public User Append()
			{
				return new User(owner.CreateElement(info));
			}
			public bool Exists
			{
				get { return this.Count > 0; }
			}
			public int Count
			{
				get { return owner.CountElement(info); }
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
				return new User.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			public Altova.Xml.Meta.Element Info
			{
				get { return new Altova.Xml.Meta.Element(info); }
			}
		
		}
		/// <summary>
		/// Collection of xs.stringType wrappers, so each reason is its own element and is read by
		/// index or foreach, not through a single string Value.
		/// </summary>
		public class MemberElement_AuthorizedReason : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberElement_AuthorizedReason(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			public XmlV2Class.Yard_Reception.xs.stringType this[int i]
			{
				get { return this.At(i); }
			}
			public XmlV2Class.Yard_Reception.xs.stringType At(int index)
			{
				return new XmlV2Class.Yard_Reception.xs.stringType(owner.GetElementAt(info, index));
			}
			public XmlV2Class.Yard_Reception.xs.stringType First
			{
				get { return new XmlV2Class.Yard_Reception.xs.stringType(owner.GetElementFirst(info)); }
			}
			public XmlV2Class.Yard_Reception.xs.stringType Last
			{
				get { return new XmlV2Class.Yard_Reception.xs.stringType(owner.GetElementLast(info)); }
			}
			public XmlV2Class.Yard_Reception.xs.stringType Append()
			{
				return new XmlV2Class.Yard_Reception.xs.stringType(owner.CreateElement(info));
			}
			public bool Exists
			{
				get { return this.Count > 0; }
			}
			public int Count
			{
				get { return owner.CountElement(info); }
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
				return new XmlV2Class.Yard_Reception.xs.stringType.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			public Altova.Xml.Meta.Element Info
			{
				get { return new Altova.Xml.Meta.Element(info); }
			}
		
		}
		/// <summary>
		/// Collection of Contract wrappers with the usual index, First, Last and Append access.
		/// </summary>
		public class MemberElement_Contract2 : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberElement_Contract2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			public Contract this[int i]
			{
				get { return this.At(i); }
			}
			public Contract At(int index)
			{
				return new Contract(owner.GetElementAt(info, index));
			}
			public Contract First
			{
				get { return new Contract(owner.GetElementFirst(info)); }
			}
			public Contract Last
			{
				get { return new Contract(owner.GetElementLast(info)); }
			}
			public Contract Append()
			{
				return new Contract(owner.CreateElement(info));
			}
			public bool Exists
			{
				get { return this.Count > 0; }
			}
			public int Count
			{
				get { return owner.CountElement(info); }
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
				return new Contract.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			public Altova.Xml.Meta.Element Info
			{
				get { return new Altova.Xml.Meta.Element(info); }
			}
		
		}
		/// <summary>
		/// Nested invoices of this same class. Each one built runs instantiateMembers and so
		/// allocates its own full set of accessors, but nothing below it is walked until asked, so
		/// a chain of replacements is read one level at a time.
		/// </summary>
		public class MemberElement_ReplacedBy : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberElement_ReplacedBy(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			public PurchaseInvoice this[int i]
			{
				get { return this.At(i); }
			}
			public PurchaseInvoice At(int index)
			{
				return new PurchaseInvoice(owner.GetElementAt(info, index));
			}
			public PurchaseInvoice First
			{
				get { return new PurchaseInvoice(owner.GetElementFirst(info)); }
			}
			public PurchaseInvoice Last
			{
				get { return new PurchaseInvoice(owner.GetElementLast(info)); }
			}
			public PurchaseInvoice Append()
			{
				return new PurchaseInvoice(owner.CreateElement(info));
			}
			public bool Exists
			{
				get { return this.Count > 0; }
			}
			public int Count
			{
				get { return owner.CountElement(info); }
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
				// Uses this class's own internal Enumerator, so foreach over ReplacedBy yields
				// PurchaseInvoice objects built on demand.
				return new PurchaseInvoice.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			public Altova.Xml.Meta.Element Info
			{
				get { return new Altova.Xml.Meta.Element(info); }
			}
		
		}
		/// <summary>
		/// Collection of Payment_Term wrappers; Append adds a further payment term element rather
		/// than replacing an existing one.
		/// </summary>
		public class MemberElement_PaymentTerm : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberElement_PaymentTerm(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			public Payment_Term this[int i]
			{
				get { return this.At(i); }
			}
			public Payment_Term At(int index)
			{
				return new Payment_Term(owner.GetElementAt(info, index));
			}
			public Payment_Term First
			{
				get { return new Payment_Term(owner.GetElementFirst(info)); }
			}
			public Payment_Term Last
			{
				get { return new Payment_Term(owner.GetElementLast(info)); }
			}
			public Payment_Term Append()
			{
				return new Payment_Term(owner.CreateElement(info));
			}
			public bool Exists
			{
				get { return this.Count > 0; }
			}
			public int Count
			{
				get { return owner.CountElement(info); }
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
				return new Payment_Term.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			public Altova.Xml.Meta.Element Info
			{
				get { return new Altova.Xml.Meta.Element(info); }
			}
		
		}
		/// <summary>
		/// Comments are xs.stringType elements; several may be present, so read them by index or
		/// foreach rather than as one value.
		/// </summary>
		public class MemberElement_Comments : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberElement_Comments(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			public XmlV2Class.Yard_Reception.xs.stringType this[int i]
			{
				get { return this.At(i); }
			}
			public XmlV2Class.Yard_Reception.xs.stringType At(int index)
			{
				return new XmlV2Class.Yard_Reception.xs.stringType(owner.GetElementAt(info, index));
			}
			public XmlV2Class.Yard_Reception.xs.stringType First
			{
				get { return new XmlV2Class.Yard_Reception.xs.stringType(owner.GetElementFirst(info)); }
			}
			public XmlV2Class.Yard_Reception.xs.stringType Last
			{
				get { return new XmlV2Class.Yard_Reception.xs.stringType(owner.GetElementLast(info)); }
			}
			public XmlV2Class.Yard_Reception.xs.stringType Append()
			{
				return new XmlV2Class.Yard_Reception.xs.stringType(owner.CreateElement(info));
			}
			public bool Exists
			{
				get { return this.Count > 0; }
			}
			public int Count
			{
				get { return owner.CountElement(info); }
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
				return new XmlV2Class.Yard_Reception.xs.stringType.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			public Altova.Xml.Meta.Element Info
			{
				get { return new Altova.Xml.Meta.Element(info); }
			}
		
		}
		/// <summary>
		/// Collection of MaterialItemsType wrappers; each one wraps its own child element, and
		/// whatever structure it holds is reached through that wrapper.
		/// </summary>
		public class MemberElement_MaterialItems : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberElement_MaterialItems(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			public MaterialItemsType this[int i]
			{
				get { return this.At(i); }
			}
			public MaterialItemsType At(int index)
			{
				return new MaterialItemsType(owner.GetElementAt(info, index));
			}
			public MaterialItemsType First
			{
				get { return new MaterialItemsType(owner.GetElementFirst(info)); }
			}
			public MaterialItemsType Last
			{
				get { return new MaterialItemsType(owner.GetElementLast(info)); }
			}
			public MaterialItemsType Append()
			{
				return new MaterialItemsType(owner.CreateElement(info));
			}
			public bool Exists
			{
				get { return this.Count > 0; }
			}
			public int Count
			{
				get { return owner.CountElement(info); }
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
				return new MaterialItemsType.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			public Altova.Xml.Meta.Element Info
			{
				get { return new Altova.Xml.Meta.Element(info); }
			}
		
		}
		/// <summary>
		/// Collection of ServiceItemsType wrappers, with the same access pattern as MaterialItems.
		/// </summary>
		public class MemberElement_ServiceItems : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberElement_ServiceItems(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			public ServiceItemsType this[int i]
			{
				get { return this.At(i); }
			}
			public ServiceItemsType At(int index)
			{
				return new ServiceItemsType(owner.GetElementAt(info, index));
			}
			public ServiceItemsType First
			{
				get { return new ServiceItemsType(owner.GetElementFirst(info)); }
			}
			public ServiceItemsType Last
			{
				get { return new ServiceItemsType(owner.GetElementLast(info)); }
			}
			public ServiceItemsType Append()
			{
				return new ServiceItemsType(owner.CreateElement(info));
			}
			public bool Exists
			{
				get { return this.Count > 0; }
			}
			public int Count
			{
				get { return owner.CountElement(info); }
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
				return new ServiceItemsType.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			public Altova.Xml.Meta.Element Info
			{
				get { return new Altova.Xml.Meta.Element(info); }
			}
		
		}
		/// <summary>
		/// Collection of AttachedDocument wrappers; At, First, Last and Append each make a new
		/// wrapper over the returned node.
		/// </summary>
		public class MemberElement_File : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberElement_File(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			public AttachedDocument this[int i]
			{
				get { return this.At(i); }
			}
			public AttachedDocument At(int index)
			{
				return new AttachedDocument(owner.GetElementAt(info, index));
			}
			public AttachedDocument First
			{
				get { return new AttachedDocument(owner.GetElementFirst(info)); }
			}
			public AttachedDocument Last
			{
				get { return new AttachedDocument(owner.GetElementLast(info)); }
			}
			public AttachedDocument Append()
			{
				return new AttachedDocument(owner.CreateElement(info));
			}
			public bool Exists
			{
				get { return this.Count > 0; }
			}
			public int Count
			{
				get { return owner.CountElement(info); }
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
				// Enumerates through AttachedDocument.Enumerator, so the loop variable in foreach
				// must be typed as AttachedDocument to use its members without a cast.
				return new AttachedDocument.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			public Altova.Xml.Meta.Element Info
			{
				get { return new Altova.Xml.Meta.Element(info); }
			}
		
		}
	}
}
