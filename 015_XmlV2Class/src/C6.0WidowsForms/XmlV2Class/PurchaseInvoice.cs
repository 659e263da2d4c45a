/*
 * Wraps one XML element node as a purchase invoice and exposes its attributes and child elements
 * through one small accessor object per schema member. The constructor passes the node to
 * Altova.Xml.TypeBase and then builds every accessor. Each accessor holds this invoice as its
 * owner and a MemberInfo taken from WMS_Reception_TypeInfo.binder. Attribute accessors convert
 * text on owner.Node to and from string, decimal, bool, byte[] or Altova.Types.DateTime, and
 * element accessors count, index, append and remove child nodes, wrapping each one in its schema
 * class. Nothing is cached, so every read and write goes straight to the live node.
 */
namespace XmlV2Class.WMS_Reception
{
	using __AltovaException = Altova.Exception;
	using __AltovaXPathException = Altova.Xml.XPath.XPathException;

	using System;
	using System.Collections;
	using System.Collections.Generic;
	
	/// <summary>
	/// &lt;p&gt;Sequence of element declarations.&lt;/p&gt;
	/// </summary>
	///
	/// <remarks>
	/// The following child elements are defined:
	/// <ul>
	/// 	<li> <see cref = "Company" >Company</see> (Entity) </li>
	/// 	<li> <see cref = "Incoterm2" >Incoterm</see> (IncotermType) </li>
	/// 	<li> <see cref = "Currency2" >Currency</see> (Currency) </li>
	/// 	<li> <see cref = "Buyer" >Buyer</see> (User) </li>
	/// 	<li> <see cref = "DestinationLocation" >DestinationLocation</see> (CompanyLocation) </li>
	/// 	<li> <see cref = "CustomerLocation" >CustomerLocation</see> (CompanyLocation) </li>
	/// 	<li> <see cref = "SupplierLocation" >SupplierLocation</see> (CompanyLocation) </li>
	/// 	<li> <see cref = "CompanyLocation2" >CompanyLocation</see> (Location) </li>
	/// 	<li> <see cref = "Carrier" >Carrier</see> (Entity) </li>
	/// 	<li> <see cref = "AuthorizedBy" >AuthorizedBy</see> (User) </li>
	/// 	<li> <see cref = "AuthorizedReason" >AuthorizedReason</see> (xs.stringType) </li>
	/// 	<li> <see cref = "Contract2" >Contract</see> (Contract) </li>
	/// 	<li> <see cref = "ReplacedBy" >ReplacedBy</see> (PurchaseInvoice) </li>
	/// 	<li> <see cref = "PaymentTerm" >PaymentTerm</see> (Payment_Term) </li>
	/// 	<li> <see cref = "Comments" >Comments</see> (xs.stringType) </li>
	/// 	<li> <see cref = "MaterialItems" >MaterialItems</see> (MaterialItemsType) </li>
	/// 	<li> <see cref = "ServiceItems" >ServiceItems</see> (ServiceItemsType) </li>
	/// 	<li> <see cref = "File" >File</see> (AttachedDocument) </li>
	/// </ul>
	/// </remarks>
	public class PurchaseInvoice : Altova.Xml.TypeBase
	{
		/// <summary>
		/// The first 23 fields, up to Retentions, are attribute accessors, and the 18 from Company
		/// to File are element accessors. They are assigned in instantiateMembers, so each one is
		/// null until the constructor has run it.
		/// </summary>
		public MemberAttribute_InvoiceNumber InvoiceNumber;
		public MemberAttribute_InvoiceDate InvoiceDate;
		public MemberAttribute_Temporary Temporary;
		/// <summary>
		/// Besides the plain string Value, this accessor also exposes an EnumerationValue mapped
		/// onto eight facet strings of the attribute's data type.
		/// </summary>
		public MemberAttribute_InvoiceType2 InvoiceType2;
		public MemberAttribute_Subtotal Subtotal;
		public MemberAttribute_Total Total;
		/// <summary>
		/// Like InvoiceType2, this accessor adds an EnumerationValue, but over three facet values
		/// instead of eight.
		/// </summary>
		public MemberAttribute_InvoiceStatus2 InvoiceStatus2;
		public MemberAttribute_ControlNumber ControlNumber;
		public MemberAttribute_Serie Serie;
		public MemberAttribute_eDocument eDocument;
		public MemberAttribute_TransitNumber TransitNumber;
		/// <summary>
		/// This is the only attribute accessor in this class whose Value is a byte array.
		/// </summary>
		public MemberAttribute_Certificate Certificate;
		public MemberAttribute_ApprovalNumber ApprovalNumber;
		public MemberAttribute_ApprovalYear ApprovalYear;
		/// <summary>
		/// The third enumeration-backed attribute; its EnumerationValue uses
		/// InvoiceAuthorizationStatus.EnumValues and accepts three indices.
		/// </summary>
		public MemberAttribute_AuthorizedStatus AuthorizedStatus;
		public MemberAttribute_AuthorizedDate AuthorizedDate;
		public MemberAttribute_AdvancePayment AdvancePayment;
		public MemberAttribute_CurrencyConversion CurrencyConversion;
		public MemberAttribute_ExchangeRate ExchangeRate;
		public MemberAttribute_EstimatePaymentDate EstimatePaymentDate;
		public MemberAttribute_PaymentDate PaymentDate;
		public MemberAttribute_Taxes Taxes;
		public MemberAttribute_Retentions Retentions;
		/// <summary>
		/// Company and Carrier both yield Entity wrappers, Buyer and AuthorizedBy both yield User,
		/// and DestinationLocation, CustomerLocation and SupplierLocation all yield
		/// CompanyLocation. Accessors that share an item type differ only in the MemberInfo they
		/// hold, and that MemberInfo decides which children they see.
		/// </summary>
		public MemberElement_Company Company;
		public MemberElement_Incoterm2 Incoterm2;
		public MemberElement_Currency2 Currency2;
		public MemberElement_Buyer Buyer;
		public MemberElement_DestinationLocation DestinationLocation;
		public MemberElement_CustomerLocation CustomerLocation;
		public MemberElement_SupplierLocation SupplierLocation;
		public MemberElement_CompanyLocation2 CompanyLocation2;
		public MemberElement_Carrier Carrier;
		public MemberElement_AuthorizedBy AuthorizedBy;
		public MemberElement_AuthorizedReason AuthorizedReason;
		public MemberElement_Contract2 Contract2;
		/// <summary>
		/// The items of this member are PurchaseInvoice objects, so an invoice can contain nested
		/// invoices of its own type.
		/// </summary>
		public MemberElement_ReplacedBy ReplacedBy;
		public MemberElement_PaymentTerm PaymentTerm;
		public MemberElement_Comments Comments;
		public MemberElement_MaterialItems MaterialItems;
		public MemberElement_ServiceItems ServiceItems;
		public MemberElement_File File;

		/// <summary>
		/// The new modifier hides the base type's StaticInfo. Each read builds a fresh ComplexType
		/// over the binder entry at the PurchaseInvoice type index, so two reads return different
		/// objects describing the same schema type.
		/// </summary>
		new public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(WMS_Reception_TypeInfo.binder.Types[WMS_Reception_TypeInfo._altova_ti_altova_PurchaseInvoice]);
			}
		}

		#region Constructors and Destructors

		/// <summary>
		/// The base constructor receives init before the body runs. The accessors then read
		/// owner.Node on every call rather than copying the node, so they always follow the node
		/// held by the base.
		/// </summary>
		public PurchaseInvoice(System.Xml.XmlNode init)
			: base(init)
		{
			// Without this call every member field stays null, and any use such as
			// InvoiceNumber.Value would throw NullReferenceException.
			instantiateMembers();
		}
		#endregion // Constructors and Destructors

		#region Helpers


		/// <summary>
		/// Builds all 41 accessors. Each gets this object as owner and the MemberInfo at its own
		/// index constant in binder.Members. Each index constant must stay paired with the matching
		/// accessor, because the MemberInfo alone decides which attribute or child element the
		/// accessor reads and writes.
		/// </summary>
		private void instantiateMembers()
		{
			 // Attribute accessors come first, in the same order as the field declarations; none
			 // of these constructors touches the XML, they only store the two references.
			 this.InvoiceNumber = new MemberAttribute_InvoiceNumber( this, WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_InvoiceNumber] );
			 this.InvoiceDate = new MemberAttribute_InvoiceDate( this, WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_InvoiceDate] );
			 this.Temporary = new MemberAttribute_Temporary( this, WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_Temporary] );
			 this.InvoiceType2 = new MemberAttribute_InvoiceType2( this, WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_InvoiceType2] );
			 this.Subtotal = new MemberAttribute_Subtotal( this, WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_Subtotal] );
			 this.Total = new MemberAttribute_Total( this, WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_Total] );
			 this.InvoiceStatus2 = new MemberAttribute_InvoiceStatus2( this, WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_InvoiceStatus2] );
			 this.ControlNumber = new MemberAttribute_ControlNumber( this, WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_ControlNumber] );
			 this.Serie = new MemberAttribute_Serie( this, WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_Serie] );
			 this.eDocument = new MemberAttribute_eDocument( this, WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_eDocument] );
			 this.TransitNumber = new MemberAttribute_TransitNumber( this, WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_TransitNumber] );
			 this.Certificate = new MemberAttribute_Certificate( this, WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_Certificate] );
			 this.ApprovalNumber = new MemberAttribute_ApprovalNumber( this, WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_ApprovalNumber] );
			 this.ApprovalYear = new MemberAttribute_ApprovalYear( this, WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_ApprovalYear] );
			 this.AuthorizedStatus = new MemberAttribute_AuthorizedStatus( this, WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_AuthorizedStatus] );
			 this.AuthorizedDate = new MemberAttribute_AuthorizedDate( this, WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_AuthorizedDate] );
			 this.AdvancePayment = new MemberAttribute_AdvancePayment( this, WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_AdvancePayment] );
			 this.CurrencyConversion = new MemberAttribute_CurrencyConversion( this, WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_CurrencyConversion] );
			 this.ExchangeRate = new MemberAttribute_ExchangeRate( this, WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_ExchangeRate] );
			 this.EstimatePaymentDate = new MemberAttribute_EstimatePaymentDate( this, WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_EstimatePaymentDate] );
			 this.PaymentDate = new MemberAttribute_PaymentDate( this, WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_PaymentDate] );
			 this.Taxes = new MemberAttribute_Taxes( this, WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_Taxes] );
			 this.Retentions = new MemberAttribute_Retentions( this, WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_Retentions] );
			 // Element accessors start here. Creating them adds no child nodes; children appear
			 // only through Append on each accessor.
			 this.Company = new MemberElement_Company( this, WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_Company] );
			 this.Incoterm2 = new MemberElement_Incoterm2( this, WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_Incoterm2] );
			 this.Currency2 = new MemberElement_Currency2( this, WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_Currency2] );
			 this.Buyer = new MemberElement_Buyer( this, WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_Buyer] );
			 this.DestinationLocation = new MemberElement_DestinationLocation( this, WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_DestinationLocation] );
			 this.CustomerLocation = new MemberElement_CustomerLocation( this, WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_CustomerLocation] );
			 this.SupplierLocation = new MemberElement_SupplierLocation( this, WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_SupplierLocation] );
			 this.CompanyLocation2 = new MemberElement_CompanyLocation2( this, WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_CompanyLocation2] );
			 this.Carrier = new MemberElement_Carrier( this, WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_Carrier] );
			 this.AuthorizedBy = new MemberElement_AuthorizedBy( this, WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_AuthorizedBy] );
			 this.AuthorizedReason = new MemberElement_AuthorizedReason( this, WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_AuthorizedReason] );
			 this.Contract2 = new MemberElement_Contract2( this, WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_Contract2] );
			 // The ReplacedBy accessor only stores its owner and info, so building a
			 // PurchaseInvoice does not recurse into nested invoices; a nested invoice is wrapped
			 // only when At, First, Last, Append or enumeration is called.
			 this.ReplacedBy = new MemberElement_ReplacedBy( this, WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_ReplacedBy] );
			 this.PaymentTerm = new MemberElement_PaymentTerm( this, WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_PaymentTerm] );
			 this.Comments = new MemberElement_Comments( this, WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_Comments] );
			 this.MaterialItems = new MemberElement_MaterialItems( this, WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_MaterialItems] );
			 this.ServiceItems = new MemberElement_ServiceItems( this, WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_ServiceItems] );
			 this.File = new MemberElement_File( this, WMS_Reception_TypeInfo.binder.Members[WMS_Reception_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_File] );
		}
	
		///
		/// <summary>Sets the xsi:type attribute of this element to the type 
		/// defined in this schema.</summary>
		/// 
		public void SetXsiType()
		{
			// Writes the xsi:type attribute in the XMLSchema-instance namespace on this node,
			// naming PurchaseInvoice as the element's type. Nothing else on the node changes.
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("PurchaseInvoice",""));
		}	
	
		#endregion // Helpers

		#region Enumerator

		/// <summary>
		/// Hides the base Enumerator so that enumerating PurchaseInvoice children yields
		/// PurchaseInvoice wrappers; MemberElement_ReplacedBy.GetEnumerator uses it.
		/// </summary>
		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator( IEnumerator inner ) : base( inner ) {}
			/// <summary>
			/// Each read of Current casts InnerCurrent to XmlNode and builds a new PurchaseInvoice,
			/// which runs instantiateMembers again. Reading Current twice for the same position
			/// therefore yields two distinct wrappers over one node, and a non-XmlNode item would
			/// throw InvalidCastException.
			/// </summary>
			public override object Current { get { return new PurchaseInvoice( (System.Xml.XmlNode)InnerCurrent ); } }
		}

		#endregion // Enumerator
	
		#region Members
		/// <summary>
		/// Each attribute accessor class in this region follows the same shape: a typed Value that
		/// converts on every access, Exists, Remove and Info. The classes differ in the CLR type of
		/// Value, and three of them also have an EnumerationValue. This one treats InvoiceNumber as
		/// a string.
		/// </summary>
		public class MemberAttribute_InvoiceNumber
		{
			/// <summary>
			/// The invoice whose Node is read at each call; the accessor holds no XML node of its
			/// own.
			/// </summary>
			private Altova.Xml.TypeBase owner;
			/// <summary>
			/// Identifies which attribute on owner.Node this accessor addresses and carries the
			/// data type used for conversion.
			/// </summary>
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_InvoiceNumber( Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info )
			{
				this.owner = owner;
				this.info = info;
			}
	
			public string Value
			{
				get
				{
					// FindAttribute locates the attribute on owner.Node by info, and CastToString
					// converts the result using info. Whatever is returned when the attribute is
					// absent comes from CastToString, so callers who care about absence test
					// Exists first.
					return Altova.Xml.XmlTreeOperations.CastToString( Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info );
				}
				set
				{
					// SetValue writes the string onto owner.Node at the attribute named by info;
					// the owner is never replaced.
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
	
			public bool Exists()
			{
				 // Reports only whether the attribute is present on the owner, not whether its
				 // text converts to the member's type.
				 return !(owner.GetAttribute(info) == null);
			}
	
			public void Remove()
			{
				 // Removes the attribute from the owner node; afterwards Exists returns false
				 // until Value is set again.
				 owner.RemoveAttribute(info);
			}

			/// <summary>
			/// Each read builds a new Meta.Attribute over the same info, so the result describes
			/// the schema member rather than the current node.
			/// </summary>
			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute(info);
				}
			}

	
		}
		/// <summary>
		/// Same shape as the InvoiceNumber accessor, but Value is Altova.Types.DateTime rather than
		/// System.DateTime, so conversion to a framework DateTime is left to the caller.
		/// </summary>
		public class MemberAttribute_InvoiceDate
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_InvoiceDate( Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info )
			{
				this.owner = owner;
				this.info = info;
			}
	
			public Altova.Types.DateTime Value
			{
				get
				{
					// CastToDateTime parses the found attribute using info; a value that does not
					// parse fails inside that call, not here.
					return Altova.Xml.XmlTreeOperations.CastToDateTime( Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info );
				}
				set
				{
					// The DateTime is handed to SetValue, which formats it for the attribute
					// according to info.
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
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
				get
				{
					return new Altova.Xml.Meta.Attribute(info);
				}
			}

	
		}
		/// <summary>
		/// A boolean attribute; Value goes through CastToBool on read and SetValue on write.
		/// </summary>
		public class MemberAttribute_Temporary
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Temporary( Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info )
			{
				this.owner = owner;
				this.info = info;
			}
	
			public bool Value
			{
				get
				{
					// A missing Temporary attribute cannot be told apart from a false value by
					// Value alone; Exists answers that question.
					return Altova.Xml.XmlTreeOperations.CastToBool( Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info );
				}
				set
				{
					// The bool is passed to SetValue as is, and its text form comes from that
					// call.
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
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
				get
				{
					return new Altova.Xml.Meta.Attribute(info);
				}
			}

	
		}
		/// <summary>
		/// Keeps two views of the same attribute: Value gives the raw string, and EnumerationValue
		/// maps that string onto the InvoiceType.EnumValues index.
		/// </summary>
		public class MemberAttribute_InvoiceType2
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_InvoiceType2( Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info )
			{
				this.owner = owner;
				this.info = info;
			}
	
			public string Value
			{
				get
				{
					// Returns the raw text with no check against the allowed values;
					// EnumerationValue is the typed view.
					return Altova.Xml.XmlTreeOperations.CastToString( Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info );
				}
				set
				{
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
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
				get
				{
					return new Altova.Xml.Meta.Attribute(info);
				}
			}

			/// <summary>
			/// Both the getter and the setter address the same attribute as Value, so setting
			/// either view changes what the other returns.
			/// </summary>
			public InvoiceType.EnumValues EnumerationValue {
				get {
					// Reads the attribute as a string, then GetEnumerationIndex matches it against
					// the facets of info inside the range 0 to 8 and casts the index to
					// InvoiceType.EnumValues.
					return (InvoiceType.EnumValues)Altova.Xml.TypeBase.GetEnumerationIndex(info, Altova.Xml.XmlTreeOperations.CastToString( Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info ), 0, 8);
				}
				set {
					// Accepts indices 0 through 7 and writes the facet string at that index. For
					// example, value 3 writes facets[3].stringValue, while 8 or -1 throws
					// IndexOutOfRangeException before anything is written. The bound 8 here and in
					// the getter must equal the number of facets in info.DataType.
					if ((int)value >= 0 && (int)value < 8)
						Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, info.DataType.facets[(int)value].stringValue);
					else
						throw new System.IndexOutOfRangeException();
				}
			}
	
		}
		/// <summary>
		/// A decimal attribute. Using decimal rather than double keeps amounts such as 0.1 exact
		/// when they are read back.
		/// </summary>
		public class MemberAttribute_Subtotal
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Subtotal( Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info )
			{
				this.owner = owner;
				this.info = info;
			}
	
			public decimal Value
			{
				get
				{
					// CastToDecimal converts the attribute text using info; a value that does not
					// parse fails inside that call.
					return Altova.Xml.XmlTreeOperations.CastToDecimal( Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info );
				}
				set
				{
					// The decimal is passed to SetValue unrounded, and any formatting is decided
					// there from info.
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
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
				get
				{
					return new Altova.Xml.Meta.Attribute(info);
				}
			}

	
		}
		/// <summary>
		/// Another decimal amount. Nothing in this class links Total to Subtotal, Taxes or
		/// Retentions; each is stored and read independently.
		/// </summary>
		public class MemberAttribute_Total
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Total( Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info )
			{
				this.owner = owner;
				this.info = info;
			}
	
			public decimal Value
			{
				get
				{
					// Returns exactly the stored attribute text as a decimal; no sum is calculated
					// here.
					return Altova.Xml.XmlTreeOperations.CastToDecimal( Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info );
				}
				set
				{
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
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
				get
				{
					return new Altova.Xml.Meta.Attribute(info);
				}
			}

	
		}
		/// <summary>
		/// A string attribute with an EnumerationValue over InvoiceStatus.EnumValues and three
		/// allowed indices.
		/// </summary>
		public class MemberAttribute_InvoiceStatus2
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_InvoiceStatus2( Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info )
			{
				this.owner = owner;
				this.info = info;
			}
	
			public string Value
			{
				get
				{
					return Altova.Xml.XmlTreeOperations.CastToString( Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info );
				}
				set
				{
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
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
				get
				{
					return new Altova.Xml.Meta.Attribute(info);
				}
			}

			public InvoiceStatus.EnumValues EnumerationValue {
				get {
				// GetEnumerationIndex searches the facets of info in the range 0 to 3 for the
				// current text and returns the matching index as an InvoiceStatus value.
				return (InvoiceStatus.EnumValues)Altova.Xml.TypeBase.GetEnumerationIndex(info, Altova.Xml.XmlTreeOperations.CastToString( Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info ), 0, 3);
				}
				set {
					// Valid indices are 0, 1 and 2. For example, value 1 writes
					// facets[1].stringValue, while 3 throws IndexOutOfRangeException and leaves
					// the attribute unchanged.
					if ((int)value >= 0 && (int)value < 3)
						Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, info.DataType.facets[(int)value].stringValue);
					else
						throw new System.IndexOutOfRangeException();
				}
			}
	
		}
		/// <summary>
		/// A plain string attribute with no enumeration view.
		/// </summary>
		public class MemberAttribute_ControlNumber
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_ControlNumber( Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info )
			{
				this.owner = owner;
				this.info = info;
			}
	
			public string Value
			{
				get
				{
					// Returns the text as stored; no format is enforced on read.
					return Altova.Xml.XmlTreeOperations.CastToString( Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info );
				}
				set
				{
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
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
				get
				{
					return new Altova.Xml.Meta.Attribute(info);
				}
			}

	
		}
		/// <summary>
		/// String attribute, same shape as ControlNumber; only the MemberInfo differs.
		/// </summary>
		public class MemberAttribute_Serie
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Serie( Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info )
			{
				this.owner = owner;
				this.info = info;
			}
	
			public string Value
			{
				get
				{
					// Converted with CastToString using this accessor's own info.
					return Altova.Xml.XmlTreeOperations.CastToString( Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info );
				}
				set
				{
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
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
				get
				{
					return new Altova.Xml.Meta.Attribute(info);
				}
			}

	
		}
		/// <summary>
		/// String attribute; its member name keeps the lower-case leading letter as declared.
		/// </summary>
		public class MemberAttribute_eDocument
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_eDocument( Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info )
			{
				this.owner = owner;
				this.info = info;
			}
	
			public string Value
			{
				get
				{
					// Read through the same FindAttribute and CastToString pair as the other
					// string attributes.
					return Altova.Xml.XmlTreeOperations.CastToString( Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info );
				}
				set
				{
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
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
				get
				{
					return new Altova.Xml.Meta.Attribute(info);
				}
			}

	
		}
		/// <summary>
		/// String attribute with the standard Value, Exists, Remove and Info members.
		/// </summary>
		public class MemberAttribute_TransitNumber
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_TransitNumber( Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info )
			{
				this.owner = owner;
				this.info = info;
			}
	
			public string Value
			{
				get
				{
					// The value is not interpreted as a number despite the member name; it is
					// returned as text.
					return Altova.Xml.XmlTreeOperations.CastToString( Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info );
				}
				set
				{
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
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
				get
				{
					return new Altova.Xml.Meta.Attribute(info);
				}
			}

	
		}
		/// <summary>
		/// Binary attribute. CastToBinary decodes the attribute text into bytes using info, and
		/// SetValue encodes a byte array back into attribute text.
		/// </summary>
		public class MemberAttribute_Certificate
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Certificate( Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info )
			{
				this.owner = owner;
				this.info = info;
			}
	
			public byte[] Value
			{
				get
				{
					// The decoding rule applied to the attribute text comes from info's data type,
					// not from this class.
					return Altova.Xml.XmlTreeOperations.CastToBinary( Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info );
				}
				set
				{
					// The byte array is passed straight to SetValue, which produces the attribute
					// text.
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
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
				get
				{
					return new Altova.Xml.Meta.Attribute(info);
				}
			}

	
		}
		/// <summary>
		/// String attribute; unlike ApprovalYear, it keeps its value as text.
		/// </summary>
		public class MemberAttribute_ApprovalNumber
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_ApprovalNumber( Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info )
			{
				this.owner = owner;
				this.info = info;
			}
	
			public string Value
			{
				get
				{
					// Returned as stored, with no conversion to a number.
					return Altova.Xml.XmlTreeOperations.CastToString( Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info );
				}
				set
				{
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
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
				get
				{
					return new Altova.Xml.Meta.Attribute(info);
				}
			}

	
		}
		/// <summary>
		/// A decimal attribute even though it holds a year, so callers that need an int must
		/// convert and handle fractional or out-of-range values themselves.
		/// </summary>
		public class MemberAttribute_ApprovalYear
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_ApprovalYear( Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info )
			{
				this.owner = owner;
				this.info = info;
			}
	
			public decimal Value
			{
				get
				{
					// Parsed by CastToDecimal like the other decimal attributes.
					return Altova.Xml.XmlTreeOperations.CastToDecimal( Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info );
				}
				set
				{
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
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
				get
				{
					return new Altova.Xml.Meta.Attribute(info);
				}
			}

	
		}
		/// <summary>
		/// String attribute with an EnumerationValue over InvoiceAuthorizationStatus.EnumValues and
		/// three allowed indices.
		/// </summary>
		public class MemberAttribute_AuthorizedStatus
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_AuthorizedStatus( Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info )
			{
				this.owner = owner;
				this.info = info;
			}
	
			public string Value
			{
				get
				{
					return Altova.Xml.XmlTreeOperations.CastToString( Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info );
				}
				set
				{
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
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
				get
				{
					return new Altova.Xml.Meta.Attribute(info);
				}
			}

			public InvoiceAuthorizationStatus.EnumValues EnumerationValue {
				get {
					// The text is matched against the facets of info in the range 0 to 3 and cast
					// to InvoiceAuthorizationStatus.EnumValues.
					return (InvoiceAuthorizationStatus.EnumValues)Altova.Xml.TypeBase.GetEnumerationIndex(info, Altova.Xml.XmlTreeOperations.CastToString( Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info ), 0, 3);
				}
				set {
					// Indices 0 to 2 write the facet string at that position; for example, 2
					// writes facets[2].stringValue. Any index outside that range throws
					// IndexOutOfRangeException before writing.
					if ((int)value >= 0 && (int)value < 3)
						Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, info.DataType.facets[(int)value].stringValue);
					else
						throw new System.IndexOutOfRangeException();
				}
			}
	
		}
		/// <summary>
		/// DateTime attribute, converted the same way as InvoiceDate but through its own
		/// MemberInfo.
		/// </summary>
		public class MemberAttribute_AuthorizedDate
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_AuthorizedDate( Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info )
			{
				this.owner = owner;
				this.info = info;
			}
	
			public Altova.Types.DateTime Value
			{
				get
				{
					// Returns an Altova.Types.DateTime built by CastToDateTime from the found
					// attribute.
					return Altova.Xml.XmlTreeOperations.CastToDateTime( Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info );
				}
				set
				{
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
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
				get
				{
					return new Altova.Xml.Meta.Attribute(info);
				}
			}

	
		}
		/// <summary>
		/// Decimal attribute held apart from Total and Subtotal; nothing here subtracts it from
		/// either.
		/// </summary>
		public class MemberAttribute_AdvancePayment
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_AdvancePayment( Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info )
			{
				this.owner = owner;
				this.info = info;
			}
	
			public decimal Value
			{
				get
				{
					// Converted by CastToDecimal on each read.
					return Altova.Xml.XmlTreeOperations.CastToDecimal( Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info );
				}
				set
				{
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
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
				get
				{
					return new Altova.Xml.Meta.Attribute(info);
				}
			}

	
		}
		/// <summary>
		/// Decimal attribute, stored separately from ExchangeRate; no code in this class ties the
		/// two together.
		/// </summary>
		public class MemberAttribute_CurrencyConversion
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_CurrencyConversion( Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info )
			{
				this.owner = owner;
				this.info = info;
			}
	
			public decimal Value
			{
				get
				{
					// Reads the stored decimal directly; no conversion between currencies is
					// performed.
					return Altova.Xml.XmlTreeOperations.CastToDecimal( Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info );
				}
				set
				{
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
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
				get
				{
					return new Altova.Xml.Meta.Attribute(info);
				}
			}

	
		}
		/// <summary>
		/// Decimal attribute. Writing it changes no other attribute.
		/// </summary>
		public class MemberAttribute_ExchangeRate
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_ExchangeRate( Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info )
			{
				this.owner = owner;
				this.info = info;
			}
	
			public decimal Value
			{
				get
				{
					// Converted by CastToDecimal each time it is read; the value is never kept
					// between calls.
					return Altova.Xml.XmlTreeOperations.CastToDecimal( Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info );
				}
				set
				{
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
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
				get
				{
					return new Altova.Xml.Meta.Attribute(info);
				}
			}

	
		}
		/// <summary>
		/// DateTime attribute, independent of PaymentDate; no ordering between the two dates is
		/// checked.
		/// </summary>
		public class MemberAttribute_EstimatePaymentDate
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_EstimatePaymentDate( Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info )
			{
				this.owner = owner;
				this.info = info;
			}
	
			public Altova.Types.DateTime Value
			{
				get
				{
					// Parsed from the attribute by CastToDateTime using this member's info.
					return Altova.Xml.XmlTreeOperations.CastToDateTime( Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info );
				}
				set
				{
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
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
				get
				{
					return new Altova.Xml.Meta.Attribute(info);
				}
			}

	
		}
		/// <summary>
		/// DateTime attribute with the same shape as EstimatePaymentDate.
		/// </summary>
		public class MemberAttribute_PaymentDate
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_PaymentDate( Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info )
			{
				this.owner = owner;
				this.info = info;
			}
	
			public Altova.Types.DateTime Value
			{
				get
				{
					// Read fresh from owner.Node on every call.
					return Altova.Xml.XmlTreeOperations.CastToDateTime( Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info );
				}
				set
				{
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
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
				get
				{
					return new Altova.Xml.Meta.Attribute(info);
				}
			}

	
		}
		/// <summary>
		/// Decimal attribute holding a single amount, not a per-line breakdown.
		/// </summary>
		public class MemberAttribute_Taxes
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Taxes( Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info )
			{
				this.owner = owner;
				this.info = info;
			}
	
			public decimal Value
			{
				get
				{
					// Converted with CastToDecimal using this accessor's info.
					return Altova.Xml.XmlTreeOperations.CastToDecimal( Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info );
				}
				set
				{
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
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
				get
				{
					return new Altova.Xml.Meta.Attribute(info);
				}
			}

	
		}
		/// <summary>
		/// Decimal attribute; like Taxes, it is never combined into Total here.
		/// </summary>
		public class MemberAttribute_Retentions
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Retentions( Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info )
			{
				this.owner = owner;
				this.info = info;
			}
	
			public decimal Value
			{
				get
				{
					// Read from the owner node at each call with no caching.
					return Altova.Xml.XmlTreeOperations.CastToDecimal( Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info );
				}
				set
				{
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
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
				get
				{
					return new Altova.Xml.Meta.Attribute(info);
				}
			}

	
		}
		/// <summary>
		/// Each element accessor class in this region gives list access to the children named by
		/// info: indexer and At, First, Last, Append, Count, Exists, Remove, RemoveAt and
		/// enumeration. Every item is wrapped in the member's schema class, here Entity.
		/// Implementing the non-generic IEnumerable lets foreach run over the children, with items
		/// typed as object.
		/// </summary>
		public class MemberElement_Company : IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberElement_Company( Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info )
			{
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// Delegates to At, so the indexer and At share the same range behaviour.
			/// </summary>
			public Entity this[ int i ]
			{
				get
				{
					return At(i);
				}
			}

			public Entity At( int index )
			{
				// GetElementAt selects the child by position and a new Entity is wrapped around
				// it. Two calls with the same index return different wrapper objects over the same
				// node.
				return new Entity( owner.GetElementAt( info, index ) ); 
			}

			public Entity First
			{
				get
				{
					// GetElementFirst picks the first matching child; how an empty list is handled
					// is decided by that call, so Exists is the check to make first.
					return new Entity( owner.GetElementFirst(info) );
				}
			}

			public Entity Last
			{
				get
				{
					// GetElementLast picks the last matching child, and the result is wrapped in a
					// new Entity.
					return new Entity( owner.GetElementLast(info) );
				}
			}

			public Entity Append()
			{
				// CreateElement adds a new child node and the returned Entity wraps it. Each call
				// adds one more child, so two calls leave two Company elements, and Count rises by
				// one each time.
				return new Entity( owner.CreateElement(info) );
			}

			public bool Exists
			{
				get
				{
					// Calls Count, so each read recounts the children instead of using a stored
					// flag.
					return Count > 0;
				}
			}
	
			public int Count
			{
				get
				{
					// CountElement counts the owner's children matching info at the moment of the
					// call.
					return owner.CountElement(info);
				}
			}
	
			public void Remove()
			{
				// Takes no index, unlike RemoveAt; which children it removes is decided by
				// RemoveElement from info alone.
				owner.RemoveElement(info);
			}
	
			public void RemoveAt( int index )
			{
				// Removes the child at the given position; the range rules are those of
				// RemoveElementAt.
				owner.RemoveElementAt(info, index);
			}

			public IEnumerator GetEnumerator()
			{
				// GetElements collects the matching child nodes, and Entity.Enumerator wraps each
				// one on access. Each read of Current therefore creates a new Entity.
				return new Entity.Enumerator( Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator() );
			}

			public Altova.Xml.Meta.Element Info
			{
				get
				{
					// Builds a new Meta.Element describing this member's schema entry, not any
					// particular child.
					return new Altova.Xml.Meta.Element(info);
				}
			}
		}
		/// <summary>
		/// List access to IncotermType children, with the same members as the Company accessor.
		/// </summary>
		public class MemberElement_Incoterm2 : IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberElement_Incoterm2( Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info )
			{
				this.owner = owner;
				this.info = info;
			}

			public IncotermType this[ int i ]
			{
				get
				{
					return At(i);
				}
			}

			public IncotermType At( int index )
			{
				// Wraps the child at the given index in a new IncotermType.
				return new IncotermType( owner.GetElementAt( info, index ) ); 
			}

			public IncotermType First
			{
				get
				{
					return new IncotermType( owner.GetElementFirst(info) );
				}
			}

			public IncotermType Last
			{
				get
				{
					return new IncotermType( owner.GetElementLast(info) );
				}
			}

			public IncotermType Append()
			{
				// Adds a new IncotermType child to the owner each time it is called.
				return new IncotermType( owner.CreateElement(info) );
			}

			public bool Exists
			{
				get
				{
					return Count > 0;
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
	
			public void RemoveAt( int index )
			{
				owner.RemoveElementAt(info, index);
			}

			public IEnumerator GetEnumerator()
			{
				// Enumerates through IncotermType.Enumerator, so foreach items are IncotermType
				// wrappers.
				return new IncotermType.Enumerator( Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator() );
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
		/// List access to children wrapped as Currency.
		/// </summary>
		public class MemberElement_Currency2 : IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberElement_Currency2( Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info )
			{
				this.owner = owner;
				this.info = info;
			}

			public Currency this[ int i ]
			{
				get
				{
					return At(i);
				}
			}

			public Currency At( int index )
			{
				// Each call builds a new Currency over the node at the given index.
				return new Currency( owner.GetElementAt( info, index ) ); 
			}

			public Currency First
			{
				get
				{
					return new Currency( owner.GetElementFirst(info) );
				}
			}

			public Currency Last
			{
				get
				{
					return new Currency( owner.GetElementLast(info) );
				}
			}

			public Currency Append()
			{
				// Appends one new Currency child and returns its wrapper.
				return new Currency( owner.CreateElement(info) );
			}

			public bool Exists
			{
				get
				{
					return Count > 0;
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
	
			public void RemoveAt( int index )
			{
				owner.RemoveElementAt(info, index);
			}

			public IEnumerator GetEnumerator()
			{
				return new Currency.Enumerator( Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator() );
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
		/// List access to User children; AuthorizedBy uses the same item type with its own
		/// MemberInfo.
		/// </summary>
		public class MemberElement_Buyer : IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberElement_Buyer( Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info )
			{
				this.owner = owner;
				this.info = info;
			}

			public User this[ int i ]
			{
				get
				{
					return At(i);
				}
			}

			public User At( int index )
			{
				// Wraps the indexed child in a new User.
				return new User( owner.GetElementAt( info, index ) ); 
			}

			public User First
			{
				get
				{
					return new User( owner.GetElementFirst(info) );
				}
			}

			public User Last
			{
				get
				{
					return new User( owner.GetElementLast(info) );
				}
			}

			public User Append()
			{
				// Adds a Buyer child; it does not affect AuthorizedBy, because the two accessors
				// address different members.
				return new User( owner.CreateElement(info) );
			}

			public bool Exists
			{
				get
				{
					return Count > 0;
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
	
			public void RemoveAt( int index )
			{
				owner.RemoveElementAt(info, index);
			}

			public IEnumerator GetEnumerator()
			{
				return new User.Enumerator( Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator() );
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
		/// List access to CompanyLocation children for this member only; CustomerLocation and
		/// SupplierLocation return the same type but see different children.
		/// </summary>
		public class MemberElement_DestinationLocation : IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberElement_DestinationLocation( Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info )
			{
				this.owner = owner;
				this.info = info;
			}

			public CompanyLocation this[ int i ]
			{
				get
				{
					return At(i);
				}
			}

			public CompanyLocation At( int index )
			{
				// Wraps the indexed child in a new CompanyLocation.
				return new CompanyLocation( owner.GetElementAt( info, index ) ); 
			}

			public CompanyLocation First
			{
				get
				{
					return new CompanyLocation( owner.GetElementFirst(info) );
				}
			}

			public CompanyLocation Last
			{
				get
				{
					return new CompanyLocation( owner.GetElementLast(info) );
				}
			}

			public CompanyLocation Append()
			{
				// Adds a new child for this member; the other two CompanyLocation accessors keep
				// their counts.
				return new CompanyLocation( owner.CreateElement(info) );
			}

			public bool Exists
			{
				get
				{
					return Count > 0;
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
	
			public void RemoveAt( int index )
			{
				owner.RemoveElementAt(info, index);
			}

			public IEnumerator GetEnumerator()
			{
				return new CompanyLocation.Enumerator( Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator() );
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
		/// CompanyLocation children of a second member. It differs from DestinationLocation only in
		/// the MemberInfo passed in instantiateMembers.
		/// </summary>
		public class MemberElement_CustomerLocation : IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberElement_CustomerLocation( Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info )
			{
				this.owner = owner;
				this.info = info;
			}

			public CompanyLocation this[ int i ]
			{
				get
				{
					return At(i);
				}
			}

			public CompanyLocation At( int index )
			{
				// Indexes only the children that match this accessor's info.
				return new CompanyLocation( owner.GetElementAt( info, index ) ); 
			}

			public CompanyLocation First
			{
				get
				{
					return new CompanyLocation( owner.GetElementFirst(info) );
				}
			}

			public CompanyLocation Last
			{
				get
				{
					return new CompanyLocation( owner.GetElementLast(info) );
				}
			}

			public CompanyLocation Append()
			{
				// Appends one CompanyLocation child under this member.
				return new CompanyLocation( owner.CreateElement(info) );
			}

			public bool Exists
			{
				get
				{
					return Count > 0;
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
	
			public void RemoveAt( int index )
			{
				owner.RemoveElementAt(info, index);
			}

			public IEnumerator GetEnumerator()
			{
				return new CompanyLocation.Enumerator( Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator() );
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
		/// The third CompanyLocation member; swapping its MemberInfo with another location accessor
		/// would make both of them read the wrong children.
		/// </summary>
		public class MemberElement_SupplierLocation : IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberElement_SupplierLocation( Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info )
			{
				this.owner = owner;
				this.info = info;
			}

			public CompanyLocation this[ int i ]
			{
				get
				{
					return At(i);
				}
			}

			public CompanyLocation At( int index )
			{
				// Wraps the indexed child in a new CompanyLocation.
				return new CompanyLocation( owner.GetElementAt( info, index ) ); 
			}

			public CompanyLocation First
			{
				get
				{
					return new CompanyLocation( owner.GetElementFirst(info) );
				}
			}

			public CompanyLocation Last
			{
				get
				{
					return new CompanyLocation( owner.GetElementLast(info) );
				}
			}

			public CompanyLocation Append()
			{
				// Appends one new child for this member and returns it wrapped.
				return new CompanyLocation( owner.CreateElement(info) );
			}

			public bool Exists
			{
				get
				{
					return Count > 0;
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
	
			public void RemoveAt( int index )
			{
				owner.RemoveElementAt(info, index);
			}

			public IEnumerator GetEnumerator()
			{
				return new CompanyLocation.Enumerator( Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator() );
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
		/// Unlike the three location accessors above, this one wraps children as Location rather
		/// than CompanyLocation.
		/// </summary>
		public class MemberElement_CompanyLocation2 : IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberElement_CompanyLocation2( Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info )
			{
				this.owner = owner;
				this.info = info;
			}

			public Location this[ int i ]
			{
				get
				{
					return At(i);
				}
			}

			public Location At( int index )
			{
				// Builds a new Location over the indexed child.
				return new Location( owner.GetElementAt( info, index ) ); 
			}

			public Location First
			{
				get
				{
					return new Location( owner.GetElementFirst(info) );
				}
			}

			public Location Last
			{
				get
				{
					return new Location( owner.GetElementLast(info) );
				}
			}

			public Location Append()
			{
				// Adds a Location child under this member.
				return new Location( owner.CreateElement(info) );
			}

			public bool Exists
			{
				get
				{
					return Count > 0;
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
	
			public void RemoveAt( int index )
			{
				owner.RemoveElementAt(info, index);
			}

			public IEnumerator GetEnumerator()
			{
				// Uses Location.Enumerator, so foreach items are Location wrappers.
				return new Location.Enumerator( Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator() );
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
		/// Entity children for this member, sharing the item type with Company but addressing
		/// different children.
		/// </summary>
		public class MemberElement_Carrier : IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberElement_Carrier( Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info )
			{
				this.owner = owner;
				this.info = info;
			}

			public Entity this[ int i ]
			{
				get
				{
					return At(i);
				}
			}

			public Entity At( int index )
			{
				// Wraps the indexed child in a new Entity.
				return new Entity( owner.GetElementAt( info, index ) ); 
			}

			public Entity First
			{
				get
				{
					return new Entity( owner.GetElementFirst(info) );
				}
			}

			public Entity Last
			{
				get
				{
					return new Entity( owner.GetElementLast(info) );
				}
			}

			public Entity Append()
			{
				// Appends a new child for this member; Company's children are not touched.
				return new Entity( owner.CreateElement(info) );
			}

			public bool Exists
			{
				get
				{
					return Count > 0;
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
	
			public void RemoveAt( int index )
			{
				owner.RemoveElementAt(info, index);
			}

			public IEnumerator GetEnumerator()
			{
				return new Entity.Enumerator( Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator() );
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
		/// User children for this member, a counterpart of Buyer with its own MemberInfo.
		/// </summary>
		public class MemberElement_AuthorizedBy : IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberElement_AuthorizedBy( Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info )
			{
				this.owner = owner;
				this.info = info;
			}

			public User this[ int i ]
			{
				get
				{
					return At(i);
				}
			}

			public User At( int index )
			{
				// Builds a new User over the indexed child.
				return new User( owner.GetElementAt( info, index ) ); 
			}

			public User First
			{
				get
				{
					return new User( owner.GetElementFirst(info) );
				}
			}

			public User Last
			{
				get
				{
					return new User( owner.GetElementLast(info) );
				}
			}

			public User Append()
			{
				// Adds one AuthorizedBy child and returns it wrapped.
				return new User( owner.CreateElement(info) );
			}

			public bool Exists
			{
				get
				{
					return Count > 0;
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
	
			public void RemoveAt( int index )
			{
				owner.RemoveElementAt(info, index);
			}

			public IEnumerator GetEnumerator()
			{
				return new User.Enumerator( Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator() );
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
		/// Children of this member are wrapped as xs.stringType, so each item is an element node
		/// rather than a plain .NET string.
		/// </summary>
		public class MemberElement_AuthorizedReason : IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberElement_AuthorizedReason( Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info )
			{
				this.owner = owner;
				this.info = info;
			}

			public xs.stringType this[ int i ]
			{
				get
				{
					return At(i);
				}
			}

			public xs.stringType At( int index )
			{
				// Wraps the indexed child in a new xs.stringType.
				return new xs.stringType( owner.GetElementAt( info, index ) ); 
			}

			public xs.stringType First
			{
				get
				{
					return new xs.stringType( owner.GetElementFirst(info) );
				}
			}

			public xs.stringType Last
			{
				get
				{
					return new xs.stringType( owner.GetElementLast(info) );
				}
			}

			public xs.stringType Append()
			{
				// Adds a new child element; its text is set through the returned wrapper.
				return new xs.stringType( owner.CreateElement(info) );
			}

			public bool Exists
			{
				get
				{
					return Count > 0;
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
	
			public void RemoveAt( int index )
			{
				owner.RemoveElementAt(info, index);
			}

			public IEnumerator GetEnumerator()
			{
				// Enumerates through xs.stringType.Enumerator, yielding one wrapper per matching
				// child.
				return new xs.stringType.Enumerator( Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator() );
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
		/// List access to Contract children.
		/// </summary>
		public class MemberElement_Contract2 : IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberElement_Contract2( Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info )
			{
				this.owner = owner;
				this.info = info;
			}

			public Contract this[ int i ]
			{
				get
				{
					return At(i);
				}
			}

			public Contract At( int index )
			{
				// Builds a new Contract over the indexed child.
				return new Contract( owner.GetElementAt( info, index ) ); 
			}

			public Contract First
			{
				get
				{
					return new Contract( owner.GetElementFirst(info) );
				}
			}

			public Contract Last
			{
				get
				{
					return new Contract( owner.GetElementLast(info) );
				}
			}

			public Contract Append()
			{
				// Appends one Contract child and returns it wrapped.
				return new Contract( owner.CreateElement(info) );
			}

			public bool Exists
			{
				get
				{
					return Count > 0;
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
	
			public void RemoveAt( int index )
			{
				owner.RemoveElementAt(info, index);
			}

			public IEnumerator GetEnumerator()
			{
				return new Contract.Enumerator( Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator() );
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
		/// Items of this member are PurchaseInvoice wrappers over child nodes of the owner, so
		/// these members can nest one invoice inside another to any depth.
		/// </summary>
		public class MemberElement_ReplacedBy : IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberElement_ReplacedBy( Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info )
			{
				this.owner = owner;
				this.info = info;
			}

			public PurchaseInvoice this[ int i ]
			{
				get
				{
					return At(i);
				}
			}

			public PurchaseInvoice At( int index )
			{
				// Building the nested PurchaseInvoice runs its constructor, which creates a full
				// set of 41 accessors for the child node.
				return new PurchaseInvoice( owner.GetElementAt( info, index ) ); 
			}

			public PurchaseInvoice First
			{
				get
				{
					return new PurchaseInvoice( owner.GetElementFirst(info) );
				}
			}

			public PurchaseInvoice Last
			{
				get
				{
					return new PurchaseInvoice( owner.GetElementLast(info) );
				}
			}

			public PurchaseInvoice Append()
			{
				// Appends a child node for this member and wraps it as a new, empty
				// PurchaseInvoice whose own accessors then address that child.
				return new PurchaseInvoice( owner.CreateElement(info) );
			}

			public bool Exists
			{
				get
				{
					return Count > 0;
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
	
			public void RemoveAt( int index )
			{
				owner.RemoveElementAt(info, index);
			}

			public IEnumerator GetEnumerator()
			{
				// Relies on the nested Enumerator declared in this class, which builds a
				// PurchaseInvoice for each item read.
				return new PurchaseInvoice.Enumerator( Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator() );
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
		/// List access to children wrapped as Payment_Term.
		/// </summary>
		public class MemberElement_PaymentTerm : IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberElement_PaymentTerm( Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info )
			{
				this.owner = owner;
				this.info = info;
			}

			public Payment_Term this[ int i ]
			{
				get
				{
					return At(i);
				}
			}

			public Payment_Term At( int index )
			{
				// Wraps the indexed child in a new Payment_Term.
				return new Payment_Term( owner.GetElementAt( info, index ) ); 
			}

			public Payment_Term First
			{
				get
				{
					return new Payment_Term( owner.GetElementFirst(info) );
				}
			}

			public Payment_Term Last
			{
				get
				{
					return new Payment_Term( owner.GetElementLast(info) );
				}
			}

			public Payment_Term Append()
			{
				// Appends one Payment_Term child and returns it wrapped.
				return new Payment_Term( owner.CreateElement(info) );
			}

			public bool Exists
			{
				get
				{
					return Count > 0;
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
	
			public void RemoveAt( int index )
			{
				owner.RemoveElementAt(info, index);
			}

			public IEnumerator GetEnumerator()
			{
				return new Payment_Term.Enumerator( Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator() );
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
		/// Children of this member are wrapped as xs.stringType, the same item type as
		/// AuthorizedReason but selected by a different MemberInfo.
		/// </summary>
		public class MemberElement_Comments : IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberElement_Comments( Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info )
			{
				this.owner = owner;
				this.info = info;
			}

			public xs.stringType this[ int i ]
			{
				get
				{
					return At(i);
				}
			}

			public xs.stringType At( int index )
			{
				// Builds a new xs.stringType over the indexed child.
				return new xs.stringType( owner.GetElementAt( info, index ) ); 
			}

			public xs.stringType First
			{
				get
				{
					return new xs.stringType( owner.GetElementFirst(info) );
				}
			}

			public xs.stringType Last
			{
				get
				{
					return new xs.stringType( owner.GetElementLast(info) );
				}
			}

			public xs.stringType Append()
			{
				// Each call adds another child for this member rather than replacing an existing
				// one.
				return new xs.stringType( owner.CreateElement(info) );
			}

			public bool Exists
			{
				get
				{
					return Count > 0;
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
	
			public void RemoveAt( int index )
			{
				owner.RemoveElementAt(info, index);
			}

			public IEnumerator GetEnumerator()
			{
				return new xs.stringType.Enumerator( Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator() );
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
		/// List access to MaterialItemsType children.
		/// </summary>
		public class MemberElement_MaterialItems : IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberElement_MaterialItems( Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info )
			{
				this.owner = owner;
				this.info = info;
			}

			public MaterialItemsType this[ int i ]
			{
				get
				{
					return At(i);
				}
			}

			public MaterialItemsType At( int index )
			{
				// Wraps the indexed child in a new MaterialItemsType.
				return new MaterialItemsType( owner.GetElementAt( info, index ) ); 
			}

			public MaterialItemsType First
			{
				get
				{
					return new MaterialItemsType( owner.GetElementFirst(info) );
				}
			}

			public MaterialItemsType Last
			{
				get
				{
					return new MaterialItemsType( owner.GetElementLast(info) );
				}
			}

			public MaterialItemsType Append()
			{
				// Appends a MaterialItemsType child; individual items are then added through the
				// returned wrapper.
				return new MaterialItemsType( owner.CreateElement(info) );
			}

			public bool Exists
			{
				get
				{
					return Count > 0;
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
	
			public void RemoveAt( int index )
			{
				owner.RemoveElementAt(info, index);
			}

			public IEnumerator GetEnumerator()
			{
				return new MaterialItemsType.Enumerator( Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator() );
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
		/// List access to ServiceItemsType children, handled separately from MaterialItems.
		/// </summary>
		public class MemberElement_ServiceItems : IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberElement_ServiceItems( Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info )
			{
				this.owner = owner;
				this.info = info;
			}

			public ServiceItemsType this[ int i ]
			{
				get
				{
					return At(i);
				}
			}

			public ServiceItemsType At( int index )
			{
				// Builds a new ServiceItemsType over the indexed child.
				return new ServiceItemsType( owner.GetElementAt( info, index ) ); 
			}

			public ServiceItemsType First
			{
				get
				{
					return new ServiceItemsType( owner.GetElementFirst(info) );
				}
			}

			public ServiceItemsType Last
			{
				get
				{
					return new ServiceItemsType( owner.GetElementLast(info) );
				}
			}

			public ServiceItemsType Append()
			{
				// Appends one ServiceItemsType child and returns it wrapped.
				return new ServiceItemsType( owner.CreateElement(info) );
			}

			public bool Exists
			{
				get
				{
					return Count > 0;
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
	
			public void RemoveAt( int index )
			{
				owner.RemoveElementAt(info, index);
			}

			public IEnumerator GetEnumerator()
			{
				return new ServiceItemsType.Enumerator( Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator() );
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
		/// List access to AttachedDocument children for this member.
		/// </summary>
		public class MemberElement_File : IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberElement_File( Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info )
			{
				this.owner = owner;
				this.info = info;
			}

			public AttachedDocument this[ int i ]
			{
				get
				{
					return At(i);
				}
			}

			public AttachedDocument At( int index )
			{
				// Wraps the indexed child in a new AttachedDocument.
				return new AttachedDocument( owner.GetElementAt( info, index ) ); 
			}

			public AttachedDocument First
			{
				get
				{
					return new AttachedDocument( owner.GetElementFirst(info) );
				}
			}

			public AttachedDocument Last
			{
				get
				{
					return new AttachedDocument( owner.GetElementLast(info) );
				}
			}

			public AttachedDocument Append()
			{
				// Each call adds one more File child, so attaching several documents takes one
				// Append per document.
				return new AttachedDocument( owner.CreateElement(info) );
			}

			public bool Exists
			{
				get
				{
					return Count > 0;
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
	
			public void RemoveAt( int index )
			{
				owner.RemoveElementAt(info, index);
			}

			public IEnumerator GetEnumerator()
			{
				// Uses AttachedDocument.Enumerator, so foreach items are AttachedDocument wrappers
				// built as they are read.
				return new AttachedDocument.Enumerator( Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator() );
			}

			public Altova.Xml.Meta.Element Info
			{
				get
				{
					return new Altova.Xml.Meta.Element(info);
				}
			}
		}
		#endregion
	}
}
