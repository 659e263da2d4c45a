/*
 * Gives typed read and write access to one sales invoice held as a System.Xml node, without
 * copying its data into fields of its own. SalesInvoice wraps the node, and its constructor builds
 * one small accessor object for each attribute and child element it exposes. Each accessor pairs
 * the invoice with a MemberInfo looked up in Sales_Invoice_TypeInfo.binder. Attribute accessors
 * convert between the attribute text and string, bool, decimal, byte[], Altova.Types.DateTime or
 * an enumeration index on every get and set. Element accessors count, index, append, remove and
 * enumerate child elements, and wrap each node they return in its own typed class. All state lives
 * in the XML tree, so every call reads or changes owner.Node at the moment it runs.
 */
namespace XmlV2Class.Sales_Invoice
{
	using System;
	using System.Xml;
	using System.Collections;
	using Altova.Types;
    using Altova.Xml;

	/// <summary>
	/// Wraps the XmlNode passed to its constructor and exposes it through public accessor fields
	/// instead of properties; each field is an object whose members act on that node. The accessors
	/// keep a reference to this wrapper, not to the node, and read Node each time they run. They
	/// therefore follow whatever Node the TypeBase base holds at the moment of the call, and two
	/// wrappers over the same node see each other's writes at once.
	/// </summary>
	public class SalesInvoice : Altova.Xml.TypeBase
	{
		// Attribute read-write methods

		// Method 0 for attribute InvoiceNumber.	
		public MemberAttribute_InvoiceNumber InvoiceNumber;
		// Method 0 for attribute InvoiceDate.	
		public MemberAttribute_InvoiceDate InvoiceDate;
		// Method 0 for attribute Temporary.	
		public MemberAttribute_Temporary Temporary;
		// Method 0 for attribute InvoiceType2.	
		public MemberAttribute_InvoiceType2 InvoiceType2;
		// Method 0 for attribute Subtotal.	
		public MemberAttribute_Subtotal Subtotal;
		// Method 0 for attribute Total.	
		public MemberAttribute_Total Total;
		// Method 0 for attribute InvoiceStatus2.	
		public MemberAttribute_InvoiceStatus2 InvoiceStatus2;
		// Method 0 for attribute ControlNumber.	
		public MemberAttribute_ControlNumber ControlNumber;
		// Method 0 for attribute Serie.	
		public MemberAttribute_Serie Serie;
		// Method 0 for attribute eDocument.	
		public MemberAttribute_eDocument eDocument;
		// Method 0 for attribute TransitNumber.	
		public MemberAttribute_TransitNumber TransitNumber;
		// Method 0 for attribute Certificate.	
		public MemberAttribute_Certificate Certificate;
		// Method 0 for attribute ApprovalNumber.	
		public MemberAttribute_ApprovalNumber ApprovalNumber;
		// Method 0 for attribute ApprovalYear.	
		public MemberAttribute_ApprovalYear ApprovalYear;
		// Method 0 for attribute AuthorizedStatus.	
		public MemberAttribute_AuthorizedStatus AuthorizedStatus;
		// Method 0 for attribute AuthorizedDate.	
		public MemberAttribute_AuthorizedDate AuthorizedDate;
		// Method 0 for attribute AdvancePayment.	
		public MemberAttribute_AdvancePayment AdvancePayment;
		// Method 0 for attribute CurrencyConversion.	
		public MemberAttribute_CurrencyConversion CurrencyConversion;
		// Method 0 for attribute ExchangeRate.	
		public MemberAttribute_ExchangeRate ExchangeRate;
		// Method 0 for attribute EstimatePaymentDate.	
		public MemberAttribute_EstimatePaymentDate EstimatePaymentDate;
		// Method 0 for attribute PaymentDate.	
		public MemberAttribute_PaymentDate PaymentDate;
		// Method 0 for attribute Taxes.	
		public MemberAttribute_Taxes Taxes;
		// Method 0 for attribute Retentions.	
		public MemberAttribute_Retentions Retentions;

		// Child element methods:
		// Method 0 for (complex) element Company.	
		public MemberElement_Company Company;
		// Method 0 for (complex) element Incoterm2.	
		public MemberElement_Incoterm2 Incoterm2;
		// Method 0 for (complex) element Currency2.	
		public MemberElement_Currency2 Currency2;
		// Method 0 for (complex) element Seler.	
		public MemberElement_Seler Seler;
		// Method 0 for (complex) element DestinationLocation.	
		public MemberElement_DestinationLocation DestinationLocation;
		// Method 0 for (complex) element CustomerLocation.	
		public MemberElement_CustomerLocation CustomerLocation;
		// Method 0 for (complex) element SupplierLocation.	
		public MemberElement_SupplierLocation SupplierLocation;
		// Method 0 for (complex) element CompanyLocation2.	
		public MemberElement_CompanyLocation2 CompanyLocation2;
		// Method 0 for (complex) element Carrier.	
		public MemberElement_Carrier Carrier;
		// Method 0 for (complex) element AuthorizedBy.	
		public MemberElement_AuthorizedBy AuthorizedBy;
		// Method 0 for (complex) element AuthorizedReason.	
		public MemberElement_AuthorizedReason AuthorizedReason;
		// Method 0 for (complex) element Contract2.	
		public MemberElement_Contract2 Contract2;
		// Method 0 for (complex) element ReplacedBy.	
		public MemberElement_ReplacedBy ReplacedBy;
		// Method 0 for (complex) element PaymentTerm.	
		public MemberElement_PaymentTerm PaymentTerm;
		// Method 0 for (complex) element Comments.	
		public MemberElement_Comments Comments;
		// Method 0 for (complex) element MaterialItems.	
		public MemberElement_MaterialItems MaterialItems;
		// Method 0 for (complex) element ServiceItems.	
		public MemberElement_ServiceItems ServiceItems;
		// Method 0 for (complex) element File.	
		public MemberElement_File File;

		// StaticInfo/Typeinfo
		public static Altova.Xml.Meta.ComplexType StaticInfo
			{ get { return new Altova.Xml.Meta.ComplexType(Sales_Invoice_TypeInfo.binder.Types[Sales_Invoice_TypeInfo._altova_ti_altova_SalesInvoice]); } }

		/// <summary>
		/// Passes init to the TypeBase base constructor, then fills every accessor field. Without
		/// instantiateMembers each public field stays null, and a first use such as
		/// invoice.Total.Value throws NullReferenceException. Enumerator.Current below also goes
		/// through this constructor, so the wrappers it yields are fully wired.
		/// </summary>
		public SalesInvoice(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();}
		/// <summary>
		/// Pairs each accessor field with its MemberInfo from
		/// Sales_Invoice_TypeInfo.binder.Members, picked by the matching _altova_mi_ index
		/// constant. That pairing is the only thing that ties an accessor to a particular attribute
		/// or element. The accessor classes share one shape, so putting the Total index into the
		/// Subtotal line would still compile, and Subtotal would then silently read and write the
		/// other attribute. Every accessor receives this, so all of them share the one wrapped
		/// node.
		/// </summary>
		private void instantiateMembers() {
			// Attribute accessors are built first. Their order has no effect on behavior, because
			// each accessor constructor shown below only stores its two arguments and reads
			// nothing from the node.
			InvoiceNumber = new MemberAttribute_InvoiceNumber(this, Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_SalesInvoice_altova_InvoiceNumber]);
			InvoiceDate = new MemberAttribute_InvoiceDate(this, Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_SalesInvoice_altova_InvoiceDate]);
			Temporary = new MemberAttribute_Temporary(this, Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_SalesInvoice_altova_Temporary]);
			InvoiceType2 = new MemberAttribute_InvoiceType2(this, Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_SalesInvoice_altova_InvoiceType2]);
			Subtotal = new MemberAttribute_Subtotal(this, Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_SalesInvoice_altova_Subtotal]);
			Total = new MemberAttribute_Total(this, Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_SalesInvoice_altova_Total]);
			InvoiceStatus2 = new MemberAttribute_InvoiceStatus2(this, Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_SalesInvoice_altova_InvoiceStatus2]);
			ControlNumber = new MemberAttribute_ControlNumber(this, Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_SalesInvoice_altova_ControlNumber]);
			Serie = new MemberAttribute_Serie(this, Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_SalesInvoice_altova_Serie]);
			eDocument = new MemberAttribute_eDocument(this, Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_SalesInvoice_altova_eDocument]);
			TransitNumber = new MemberAttribute_TransitNumber(this, Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_SalesInvoice_altova_TransitNumber]);
			Certificate = new MemberAttribute_Certificate(this, Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_SalesInvoice_altova_Certificate]);
			ApprovalNumber = new MemberAttribute_ApprovalNumber(this, Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_SalesInvoice_altova_ApprovalNumber]);
			ApprovalYear = new MemberAttribute_ApprovalYear(this, Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_SalesInvoice_altova_ApprovalYear]);
			AuthorizedStatus = new MemberAttribute_AuthorizedStatus(this, Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_SalesInvoice_altova_AuthorizedStatus]);
			AuthorizedDate = new MemberAttribute_AuthorizedDate(this, Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_SalesInvoice_altova_AuthorizedDate]);
			AdvancePayment = new MemberAttribute_AdvancePayment(this, Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_SalesInvoice_altova_AdvancePayment]);
			CurrencyConversion = new MemberAttribute_CurrencyConversion(this, Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_SalesInvoice_altova_CurrencyConversion]);
			ExchangeRate = new MemberAttribute_ExchangeRate(this, Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_SalesInvoice_altova_ExchangeRate]);
			EstimatePaymentDate = new MemberAttribute_EstimatePaymentDate(this, Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_SalesInvoice_altova_EstimatePaymentDate]);
			PaymentDate = new MemberAttribute_PaymentDate(this, Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_SalesInvoice_altova_PaymentDate]);
			Taxes = new MemberAttribute_Taxes(this, Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_SalesInvoice_altova_Taxes]);
			Retentions = new MemberAttribute_Retentions(this, Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_SalesInvoice_altova_Retentions]);
			// Child element accessors use the same binder table. Their MemberInfo entries are what
			// owner.GetElementAt, CountElement, CreateElement and the other element calls receive,
			// and those entries select which children each collection sees.
			Company = new MemberElement_Company(this, Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_SalesInvoice_altova_Company]);
			Incoterm2 = new MemberElement_Incoterm2(this, Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_SalesInvoice_altova_Incoterm2]);
			Currency2 = new MemberElement_Currency2(this, Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_SalesInvoice_altova_Currency2]);
			Seler = new MemberElement_Seler(this, Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_SalesInvoice_altova_Seler]);
			DestinationLocation = new MemberElement_DestinationLocation(this, Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_SalesInvoice_altova_DestinationLocation]);
			CustomerLocation = new MemberElement_CustomerLocation(this, Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_SalesInvoice_altova_CustomerLocation]);
			SupplierLocation = new MemberElement_SupplierLocation(this, Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_SalesInvoice_altova_SupplierLocation]);
			CompanyLocation2 = new MemberElement_CompanyLocation2(this, Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_SalesInvoice_altova_CompanyLocation2]);
			Carrier = new MemberElement_Carrier(this, Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_SalesInvoice_altova_Carrier]);
			AuthorizedBy = new MemberElement_AuthorizedBy(this, Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_SalesInvoice_altova_AuthorizedBy]);
			AuthorizedReason = new MemberElement_AuthorizedReason(this, Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_SalesInvoice_altova_AuthorizedReason]);
			Contract2 = new MemberElement_Contract2(this, Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_SalesInvoice_altova_Contract2]);
			ReplacedBy = new MemberElement_ReplacedBy(this, Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_SalesInvoice_altova_ReplacedBy]);
			PaymentTerm = new MemberElement_PaymentTerm(this, Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_SalesInvoice_altova_PaymentTerm]);
			Comments = new MemberElement_Comments(this, Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_SalesInvoice_altova_Comments]);
			MaterialItems = new MemberElement_MaterialItems(this, Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_SalesInvoice_altova_MaterialItems]);
			ServiceItems = new MemberElement_ServiceItems(this, Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_SalesInvoice_altova_ServiceItems]);
			// File is the last accessor assigned. A field added to this class stays null unless a
			// matching line with its own binder index is added to this method.
			File = new MemberElement_File(this, Sales_Invoice_TypeInfo.binder.Members[Sales_Invoice_TypeInfo._altova_mi_altova_SalesInvoice_altova_File]);
		}


		/// <summary>
		/// Writes an xsi:type attribute on Node whose value is the qualified name SalesInvoice.
		/// Neither the constructor nor any accessor in this class calls it, so a node carries this
		/// attribute only if a caller invokes this method.
		/// </summary>
		public void SetXsiType()
		{
			// The attribute is named by its prefixed form together with the XML Schema instance
			// namespace. The value is passed as an XmlQualifiedName rather than as plain text, so
			// SetAttribute receives the type name as a name.
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("SalesInvoice",""));
}
		/// <summary>
		/// Adapts a non-generic enumerator over XML nodes so that foreach over it yields
		/// SalesInvoice wrappers instead of raw nodes.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			/// <summary>
			/// Hands the inner enumerator to EnumeratorBase. Current reads that enumerator's item
			/// back through InnerCurrent.
			/// </summary>
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			/// <summary>
			/// Builds a new SalesInvoice on each read, so reading Current twice gives two different
			/// wrapper objects over the same node, each with its own set of accessors. The explicit
			/// cast throws InvalidCastException if the inner sequence yields something other than
			/// an XmlNode, while a null item reaches the SalesInvoice constructor as null.
			/// </summary>
			public override object Current { get { return new SalesInvoice((System.Xml.XmlNode) InnerCurrent); } }
		}


		/// <summary>
		/// Accessor for the InvoiceNumber attribute as a string. Like every attribute accessor
		/// below, it stores only the owning wrapper and the MemberInfo. The getter looks the
		/// attribute up with FindAttribute and converts the result, and the setter hands the value
		/// to SetValue. Nothing is cached, so a value written through any wrapper of the same node
		/// shows up on the next read here.
		/// </summary>
		public class MemberAttribute_InvoiceNumber {
			/// <summary>
			/// Kept as the TypeBase wrapper rather than its node, so Node is fetched again at each
			/// call.
			/// </summary>
			private Altova.Xml.TypeBase owner;
			/// <summary>
			/// Names the attribute this accessor targets. The same object is passed to every
			/// lookup, cast, write, presence test and removal, so all five always act on one
			/// attribute.
			/// </summary>
			private Altova.TypeInfo.MemberInfo info;
			/// <summary>
			/// In this file it is called only from instantiateMembers, with the owning SalesInvoice
			/// and its binder entry.
			/// </summary>
			public MemberAttribute_InvoiceNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
			public string Value {
			    // Looks the attribute up on the live node, then converts the result with
			    // CastToString, using info. The conversion rules therefore come from the
			    // attribute's MemberInfo, not from this class.
			    get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				// Writes through SetValue with the same info used for reading, so a value set here
				// is read back by the getter from the same attribute.
				set { Altova.Xml.XmlTreeOperations.SetValue (owner.Node, info, value); }
			}
			/// <summary>
			/// Tests presence with owner.GetAttribute, which is a separate call from the
			/// FindAttribute lookup the getter uses. Call it first whenever a missing attribute
			/// must be told apart from one that is present, because the getter always passes its
			/// lookup result straight into the cast.
			/// </summary>
			public bool Exists() { return (owner.GetAttribute(info) != null); }
			/// <summary>
			/// Delegates to owner.RemoveAttribute with this accessor's info, so only the attribute
			/// this MemberInfo describes is affected. The other accessors keep working on their own
			/// attributes.
			/// </summary>
			public void Remove() { owner.RemoveAttribute(info); }
			/// <summary>
			/// Returns a new Meta.Attribute over info on each read. It gives the attribute's
			/// metadata, not its value.
			/// </summary>
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		};

		/// <summary>
		/// InvoiceDate accessor typed as Altova.Types.DateTime. The type is spelled out with its
		/// namespace because the file imports both System and Altova.Types, and the full name keeps
		/// it distinct from System.DateTime in both Value's type and its callers.
		/// </summary>
		public class MemberAttribute_InvoiceDate {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_InvoiceDate(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
			public Altova.Types.DateTime Value {
			    // CastToDateTime turns the attribute text into the Altova date-time value. The
			    // setter accepts the same type, so this class makes no conversion to or from
			    // System.DateTime.
			    get { return Altova.Xml.XmlTreeOperations.CastToDateTime(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue (owner.Node, info, value); }
			}
			public bool Exists() { return (owner.GetAttribute(info) != null); }
			public void Remove() { owner.RemoveAttribute(info); }
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		};

		/// <summary>
		/// Temporary accessor typed bool. The read and write path is the same as for the string
		/// attributes, but the value goes through CastToBool.
		/// </summary>
		public class MemberAttribute_Temporary {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_Temporary(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
			public bool Value {
			    // Value alone cannot report that the attribute is missing, since bool has only two
			    // states. Use Exists to tell absence apart from a false value.
			    get { return Altova.Xml.XmlTreeOperations.CastToBool(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue (owner.Node, info, value); }
			}
			public bool Exists() { return (owner.GetAttribute(info) != null); }
			public void Remove() { owner.RemoveAttribute(info); }
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		};

		/// <summary>
		/// InvoiceType2 carries a string Value plus an EnumerationValue view over the same
		/// attribute. Both views act on one attribute, so setting either one changes what the other
		/// returns on the next read.
		/// </summary>
		public class MemberAttribute_InvoiceType2 {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_InvoiceType2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
			public string Value {
			    get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue (owner.Node, info, value); }
			}
			public bool Exists() { return (owner.GetAttribute(info) != null); }
			public void Remove() { owner.RemoveAttribute(info); }
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
			// Enum accessors
				public InvoiceType.EnumValues EnumerationValue
					{
						// Reads the attribute as a string, then asks GetEnumerationIndex for its
						// position among the facets of info, passing 0 and 8, the same 8 that
						// bounds the setter. The int it returns is cast straight to
						// InvoiceType.EnumValues, with no further check in this getter.
						get { return (Sales_Invoice.InvoiceType.EnumValues)Altova.Xml.TypeBase.GetEnumerationIndex(info, Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info), 0, 8) ; }
						// Accepts only indexes 0 through 7 and writes the text of the chosen
						// facet, so the stored attribute matches that facet's stringValue exactly.
						// For example, (EnumValues)3 passes 0 <= 3 < 8 and writes
						// facets[3].stringValue. (EnumValues)8 or (EnumValues)-1 throws
						// IndexOutOfRangeException before SetValue runs, which leaves the node
						// unchanged.
						set { if ((int) value >= 0 && (int) value < 8) Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, info.DataType.facets[(int) value].stringValue) ; else throw new System.IndexOutOfRangeException(); }
					}
 
		};

		/// <summary>
		/// Subtotal is exposed as decimal, so an amount such as 19.99 is read and written without
		/// the binary rounding a double would add.
		/// </summary>
		public class MemberAttribute_Subtotal {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_Subtotal(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
			public decimal Value {
			    get { return Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue (owner.Node, info, value); }
			}
			public bool Exists() { return (owner.GetAttribute(info) != null); }
			public void Remove() { owner.RemoveAttribute(info); }
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		};

		/// <summary>
		/// Total is stored on its own. Setting Subtotal, Taxes or Retentions does not change it,
		/// because each setter writes only the attribute its own info names, so callers must keep
		/// these amounts consistent themselves.
		/// </summary>
		public class MemberAttribute_Total {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_Total(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
			public decimal Value {
			    get { return Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue (owner.Node, info, value); }
			}
			public bool Exists() { return (owner.GetAttribute(info) != null); }
			public void Remove() { owner.RemoveAttribute(info); }
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		};

		/// <summary>
		/// InvoiceStatus2 has the same two views as InvoiceType2, a raw string Value and an
		/// EnumerationValue, over one attribute. Here the enumeration type is
		/// InvoiceStatus.EnumValues.
		/// </summary>
		public class MemberAttribute_InvoiceStatus2 {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_InvoiceStatus2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
			public string Value {
			    get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue (owner.Node, info, value); }
			}
			public bool Exists() { return (owner.GetAttribute(info) != null); }
			public void Remove() { owner.RemoveAttribute(info); }
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
			// Enum accessors
				public InvoiceStatus.EnumValues EnumerationValue
					{
						// Same lookup as InvoiceType2, but with 3 in place of 8 so that it matches
						// this enumeration's setter bound. If one number is changed, the other
						// must be changed with it.
						get { return (Sales_Invoice.InvoiceStatus.EnumValues)Altova.Xml.TypeBase.GetEnumerationIndex(info, Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info), 0, 3) ; }
						// Valid indexes are 0, 1 and 2. For example, (EnumValues)2 writes
						// facets[2].stringValue, while (EnumValues)3 throws
						// IndexOutOfRangeException and nothing is written.
						set { if ((int) value >= 0 && (int) value < 3) Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, info.DataType.facets[(int) value].stringValue) ; else throw new System.IndexOutOfRangeException(); }
					}
 
		};

		/// <summary>
		/// ControlNumber is kept as a string, so no numeric parsing happens in this accessor, even
		/// if the text looks like a number.
		/// </summary>
		public class MemberAttribute_ControlNumber {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_ControlNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
			public string Value {
			    get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue (owner.Node, info, value); }
			}
			public bool Exists() { return (owner.GetAttribute(info) != null); }
			public void Remove() { owner.RemoveAttribute(info); }
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		};

		/// <summary>
		/// String accessor for the attribute named Serie. Like the others, it reads and writes the
		/// node on every call.
		/// </summary>
		public class MemberAttribute_Serie {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_Serie(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
			public string Value {
			    get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue (owner.Node, info, value); }
			}
			public bool Exists() { return (owner.GetAttribute(info) != null); }
			public void Remove() { owner.RemoveAttribute(info); }
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		};

		/// <summary>
		/// String accessor for eDocument. Any structure inside the text is not parsed here; callers
		/// receive whatever CastToString returns.
		/// </summary>
		public class MemberAttribute_eDocument {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_eDocument(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
			public string Value {
			    get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue (owner.Node, info, value); }
			}
			public bool Exists() { return (owner.GetAttribute(info) != null); }
			public void Remove() { owner.RemoveAttribute(info); }
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		};

		/// <summary>
		/// TransitNumber is handled as a string, like InvoiceNumber and ControlNumber.
		/// </summary>
		public class MemberAttribute_TransitNumber {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_TransitNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
			public string Value {
			    get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue (owner.Node, info, value); }
			}
			public bool Exists() { return (owner.GetAttribute(info) != null); }
			public void Remove() { owner.RemoveAttribute(info); }
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		};

		/// <summary>
		/// Certificate is exposed as a byte array. Its text form on the node is produced by
		/// SetValue and read back by CastToBinary, not by this class.
		/// </summary>
		public class MemberAttribute_Certificate {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_Certificate(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
			public byte[] Value {
			    // The getter returns the array produced by CastToBinary. Changing that array's
			    // contents writes nothing back to the node; only assigning Value calls SetValue.
			    get { return Altova.Xml.XmlTreeOperations.CastToBinary(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				// Only a full reassignment, such as Certificate.Value = bytes, stores new content
				// on the attribute.
				set { Altova.Xml.XmlTreeOperations.SetValue (owner.Node, info, value); }
			}
			public bool Exists() { return (owner.GetAttribute(info) != null); }
			public void Remove() { owner.RemoveAttribute(info); }
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		};

		/// <summary>
		/// ApprovalNumber is a string, while the related ApprovalYear below is a decimal, so the
		/// two need different handling by callers.
		/// </summary>
		public class MemberAttribute_ApprovalNumber {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_ApprovalNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
			public string Value {
			    get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue (owner.Node, info, value); }
			}
			public bool Exists() { return (owner.GetAttribute(info) != null); }
			public void Remove() { owner.RemoveAttribute(info); }
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		};

		/// <summary>
		/// ApprovalYear is typed decimal, not int, so it is read through CastToDecimal. A caller
		/// that needs an integer has to convert it, for example with
		/// (int)invoice.ApprovalYear.Value.
		/// </summary>
		public class MemberAttribute_ApprovalYear {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_ApprovalYear(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
			public decimal Value {
			    get { return Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue (owner.Node, info, value); }
			}
			public bool Exists() { return (owner.GetAttribute(info) != null); }
			public void Remove() { owner.RemoveAttribute(info); }
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		};

		/// <summary>
		/// AuthorizedStatus pairs a string Value with an EnumerationValue typed
		/// InvoiceAuthorizationStatus.EnumValues. Both act on the same attribute.
		/// </summary>
		public class MemberAttribute_AuthorizedStatus {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_AuthorizedStatus(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
			public string Value {
			    get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue (owner.Node, info, value); }
			}
			public bool Exists() { return (owner.GetAttribute(info) != null); }
			public void Remove() { owner.RemoveAttribute(info); }
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
			// Enum accessors
				public InvoiceAuthorizationStatus.EnumValues EnumerationValue
					{
						// Looks up the index of the current text among the facets with the bounds
						// 0 and 3, then casts the result to InvoiceAuthorizationStatus.EnumValues.
						get { return (Sales_Invoice.InvoiceAuthorizationStatus.EnumValues)Altova.Xml.TypeBase.GetEnumerationIndex(info, Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info), 0, 3) ; }
						// Allows indexes 0 to 2 and writes the matching facet text. For example,
						// (EnumValues)1 stores facets[1].stringValue, while (EnumValues)5 throws
						// IndexOutOfRangeException with the node untouched.
						set { if ((int) value >= 0 && (int) value < 3) Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, info.DataType.facets[(int) value].stringValue) ; else throw new System.IndexOutOfRangeException(); }
					}
 
		};

		/// <summary>
		/// AuthorizedDate uses the same Altova.Types.DateTime path as InvoiceDate. It is
		/// independent of AuthorizedStatus, so setting one does not set the other.
		/// </summary>
		public class MemberAttribute_AuthorizedDate {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_AuthorizedDate(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
			public Altova.Types.DateTime Value {
			    get { return Altova.Xml.XmlTreeOperations.CastToDateTime(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue (owner.Node, info, value); }
			}
			public bool Exists() { return (owner.GetAttribute(info) != null); }
			public void Remove() { owner.RemoveAttribute(info); }
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		};

		/// <summary>
		/// AdvancePayment is a decimal amount, stored separately from Total and from every other
		/// amount in this class.
		/// </summary>
		public class MemberAttribute_AdvancePayment {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_AdvancePayment(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
			public decimal Value {
			    get { return Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue (owner.Node, info, value); }
			}
			public bool Exists() { return (owner.GetAttribute(info) != null); }
			public void Remove() { owner.RemoveAttribute(info); }
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		};

		/// <summary>
		/// CurrencyConversion is read and written as a decimal through the shared cast and SetValue
		/// path.
		/// </summary>
		public class MemberAttribute_CurrencyConversion {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_CurrencyConversion(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
			public decimal Value {
			    get { return Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue (owner.Node, info, value); }
			}
			public bool Exists() { return (owner.GetAttribute(info) != null); }
			public void Remove() { owner.RemoveAttribute(info); }
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		};

		/// <summary>
		/// ExchangeRate is stored independently. No amount in this class is multiplied by
		/// ExchangeRate or CurrencyConversion, so converted figures must be computed by the caller.
		/// </summary>
		public class MemberAttribute_ExchangeRate {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_ExchangeRate(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
			public decimal Value {
			    get { return Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue (owner.Node, info, value); }
			}
			public bool Exists() { return (owner.GetAttribute(info) != null); }
			public void Remove() { owner.RemoveAttribute(info); }
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		};

		/// <summary>
		/// EstimatePaymentDate and PaymentDate below are separate attributes of the same Altova
		/// date-time type. Writing one leaves the other as it was.
		/// </summary>
		public class MemberAttribute_EstimatePaymentDate {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_EstimatePaymentDate(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
			public Altova.Types.DateTime Value {
			    get { return Altova.Xml.XmlTreeOperations.CastToDateTime(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue (owner.Node, info, value); }
			}
			public bool Exists() { return (owner.GetAttribute(info) != null); }
			public void Remove() { owner.RemoveAttribute(info); }
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		};

		/// <summary>
		/// PaymentDate uses CastToDateTime on read and SetValue on write, like the other date
		/// accessors.
		/// </summary>
		public class MemberAttribute_PaymentDate {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_PaymentDate(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
			public Altova.Types.DateTime Value {
			    get { return Altova.Xml.XmlTreeOperations.CastToDateTime(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue (owner.Node, info, value); }
			}
			public bool Exists() { return (owner.GetAttribute(info) != null); }
			public void Remove() { owner.RemoveAttribute(info); }
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		};

		/// <summary>
		/// Taxes is a decimal held on its own attribute. Total is not recalculated when it changes.
		/// </summary>
		public class MemberAttribute_Taxes {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_Taxes(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
			public decimal Value {
			    get { return Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue (owner.Node, info, value); }
			}
			public bool Exists() { return (owner.GetAttribute(info) != null); }
			public void Remove() { owner.RemoveAttribute(info); }
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		};

		/// <summary>
		/// Retentions is the last attribute accessor. It follows the same decimal pattern as
		/// Subtotal and Taxes.
		/// </summary>
		public class MemberAttribute_Retentions {
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			public MemberAttribute_Retentions(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
			public decimal Value {
			    get { return Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info); }
				set { Altova.Xml.XmlTreeOperations.SetValue (owner.Node, info, value); }
			}
			public bool Exists() { return (owner.GetAttribute(info) != null); }
			public void Remove() { owner.RemoveAttribute(info); }
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute(info); } }
		};

		// Write accessor methods for Company
		public class MemberElement_Company : IEnumerable {
			// Write accessor methods for Entity
			private Altova.Xml.TypeBase owner;
			/// <summary>
			/// Company accessor: a live view over the Company child elements of owner.Node that
			/// info selects, with each one wrapped as an Entity. It holds no list of its own; every
			/// member below asks owner for the current children, so results always reflect the tree
			/// at the moment of the call.
			/// </summary>
			private Altova.TypeInfo.MemberInfo info;
			/// <summary>
			/// Stores the owning wrapper and the element's MemberInfo and does nothing else. The
			/// same constructor shape is used by every element accessor in this file.
			/// </summary>
			public MemberElement_Company(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
			/// <summary>
			/// Indexer form of At, so invoice.Company[0] and invoice.Company.At(0) make the same
			/// call.
			/// </summary>
			public Entity this[int i] { get { return At (i); } }
			/// <summary>
			/// Fetches the child at index from owner and wraps it in a new Entity. Each call
			/// allocates a fresh wrapper, so two calls for the same index return distinct objects
			/// over the same node.
			/// </summary>
			public Entity At (int index) { return new Entity(owner.GetElementAt(info, index)); }
			/// <summary>
			/// Wraps whatever GetElementFirst returns in a new Entity on every read. This class
			/// passes the result on without testing it, so check Exists first when the element may
			/// be absent.
			/// </summary>
			public Entity First { get {return new Entity(owner.GetElementFirst(info));} }
			/// <summary>
			/// Same as First, but the node comes from GetElementLast; it is wrapped anew on each
			/// read.
			/// </summary>
			public Entity Last { get {return new Entity(owner.GetElementLast(info));} }
			/// <summary>
			/// Creates a new Company child through owner.CreateElement and returns it already
			/// wrapped as an Entity. The caller then fills the new element's attributes and
			/// children through that returned object.
			/// </summary>
			public Entity Append() { return new Entity(owner.CreateElement(info)); }
			/// <summary>
			/// Derived from Count, so each read runs a fresh CountElement. For example, a Count of
			/// 2 gives true and a Count of 0 gives false.
			/// </summary>
			public bool Exists { get {return Count > 0;} }
			/// <summary>
			/// Not cached. A loop such as for (int i = 0; i &lt; Company.Count; i++) recounts on
			/// every test, so appends or removals inside the loop change its bound.
			/// </summary>
			public int Count { get {return owner.CountElement(info);} }
			/// <summary>
			/// Passes only info to owner.RemoveElement, with no index, while RemoveAt below names
			/// one position. Use RemoveAt to drop a single item chosen by index.
			/// </summary>
			public void Remove() { owner.RemoveElement(info); }
			/// <summary>
			/// Removes the Company child at index through owner.RemoveElementAt. The index counts
			/// the same children that At and Count see.
			/// </summary>
			public void RemoveAt(int index) { owner.RemoveElementAt(info, index); }
			/// <summary>
			/// Supports foreach by getting the matching nodes from GetElements and wrapping their
			/// enumerator in Entity.Enumerator, so each item comes out as an Entity. The interface
			/// is the non-generic IEnumerable, so a foreach variable typed Entity relies on a cast
			/// for each item.
			/// </summary>
			public IEnumerator GetEnumerator() { return new Entity.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator()); }
			/// <summary>
			/// Returns the Company element's metadata as a new Meta.Element on each read, without
			/// touching any child node.
			/// </summary>
			public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element(info); } }
		}
		// Write accessor methods for Incoterm2
		public class MemberElement_Incoterm2 : IEnumerable {
			// Write accessor methods for IncotermType
			private Altova.Xml.TypeBase owner;
			/// <summary>
			/// Same collection shape as Company, here over the Incoterm2 children. Each one is
			/// wrapped as an IncotermType, and every member calls owner with this info.
			/// </summary>
			private Altova.TypeInfo.MemberInfo info;
			public MemberElement_Incoterm2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
			public IncotermType this[int i] { get { return At (i); } }
			public IncotermType At (int index) { return new IncotermType(owner.GetElementAt(info, index)); }
			public IncotermType First { get {return new IncotermType(owner.GetElementFirst(info));} }
			public IncotermType Last { get {return new IncotermType(owner.GetElementLast(info));} }
			public IncotermType Append() { return new IncotermType(owner.CreateElement(info)); }
			public bool Exists { get {return Count > 0;} }
			public int Count { get {return owner.CountElement(info);} }
			public void Remove() { owner.RemoveElement(info); }
			public void RemoveAt(int index) { owner.RemoveElementAt(info, index); }
			/// <summary>
			/// Enumerates with IncotermType.Enumerator, so a foreach yields the same wrapper type
			/// that At, First and Last return.
			/// </summary>
			public IEnumerator GetEnumerator() { return new IncotermType.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator()); }
			public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element(info); } }
		}

		// Write accessor methods for Currency2.
		public class MemberElement_Currency2 : IEnumerable {
			// Write accessor methods for Currency
			private Altova.Xml.TypeBase owner;
			/// <summary>
			/// Currency2 children come back as Currency from At, First, Last, Append and the
			/// enumerator alike.
			/// </summary>
			private Altova.TypeInfo.MemberInfo info;
			public MemberElement_Currency2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
			public Currency this[int i] { get { return At (i); } }
			public Currency At (int index) { return new Currency(owner.GetElementAt(info, index)); }
			public Currency First { get {return new Currency(owner.GetElementFirst(info));} }
			public Currency Last { get {return new Currency(owner.GetElementLast(info));} }
			public Currency Append() { return new Currency(owner.CreateElement(info)); }
			public bool Exists { get {return Count > 0;} }
			public int Count { get {return owner.CountElement(info);} }
			public void Remove() { owner.RemoveElement(info); }
			public void RemoveAt(int index) { owner.RemoveElementAt(info, index); }
			public IEnumerator GetEnumerator() { return new Currency.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator()); }
			public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element(info); } }
		}

		// Write accessor methods for Seler
		public class MemberElement_Seler : IEnumerable {
			// Write accessor methods for User
			private Altova.Xml.TypeBase owner;
			/// <summary>
			/// Items of Seler are wrapped as User, the same type AuthorizedBy returns, but this
			/// info selects a different set of children.
			/// </summary>
			private Altova.TypeInfo.MemberInfo info;
			public MemberElement_Seler(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
			public User this[int i] { get { return At (i); } }
			public User At (int index) { return new User(owner.GetElementAt(info, index)); }
			public User First { get {return new User(owner.GetElementFirst(info));} }
			public User Last { get {return new User(owner.GetElementLast(info));} }
			public User Append() { return new User(owner.CreateElement(info)); }
			public bool Exists { get {return Count > 0;} }
			public int Count { get {return owner.CountElement(info);} }
			public void Remove() { owner.RemoveElement(info); }
			public void RemoveAt(int index) { owner.RemoveElementAt(info, index); }
			public IEnumerator GetEnumerator() { return new User.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator()); }
			public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element(info); } }
		}
		// Write accessor methods for DestinationLocation
		public class MemberElement_DestinationLocation : IEnumerable {
			// Write accessor methods for CompanyLocation
			private Altova.Xml.TypeBase owner;
			/// <summary>
			/// DestinationLocation, CustomerLocation and SupplierLocation all return
			/// CompanyLocation wrappers. Only their info differs, so each one sees a separate set
			/// of child elements even though the item type is shared.
			/// </summary>
			private Altova.TypeInfo.MemberInfo info;
			public MemberElement_DestinationLocation(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
			public CompanyLocation this[int i] { get { return At (i); } }
			public CompanyLocation At (int index) { return new CompanyLocation(owner.GetElementAt(info, index)); }
			public CompanyLocation First { get {return new CompanyLocation(owner.GetElementFirst(info));} }
			public CompanyLocation Last { get {return new CompanyLocation(owner.GetElementLast(info));} }
			public CompanyLocation Append() { return new CompanyLocation(owner.CreateElement(info)); }
			public bool Exists { get {return Count > 0;} }
			public int Count { get {return owner.CountElement(info);} }
			public void Remove() { owner.RemoveElement(info); }
			public void RemoveAt(int index) { owner.RemoveElementAt(info, index); }
			public IEnumerator GetEnumerator() { return new CompanyLocation.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator()); }
			public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element(info); } }
		}
		// Write accessor methods for CustomerLocation
		public class MemberElement_CustomerLocation : IEnumerable {
			// Write accessor methods for CompanyLocation
			private Altova.Xml.TypeBase owner;
			/// <summary>
			/// CustomerLocation uses its own MemberInfo, so Count, Append and RemoveAt here never
			/// touch DestinationLocation or SupplierLocation children.
			/// </summary>
			private Altova.TypeInfo.MemberInfo info;
			public MemberElement_CustomerLocation(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
			public CompanyLocation this[int i] { get { return At (i); } }
			public CompanyLocation At (int index) { return new CompanyLocation(owner.GetElementAt(info, index)); }
			public CompanyLocation First { get {return new CompanyLocation(owner.GetElementFirst(info));} }
			public CompanyLocation Last { get {return new CompanyLocation(owner.GetElementLast(info));} }
			public CompanyLocation Append() { return new CompanyLocation(owner.CreateElement(info)); }
			public bool Exists { get {return Count > 0;} }
			public int Count { get {return owner.CountElement(info);} }
			public void Remove() { owner.RemoveElement(info); }
			public void RemoveAt(int index) { owner.RemoveElementAt(info, index); }
			public IEnumerator GetEnumerator() { return new CompanyLocation.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator()); }
			public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element(info); } }
		}
		// Write accessor methods for SupplierLocation
		public class MemberElement_SupplierLocation : IEnumerable {
			// Write accessor methods for CompanyLocation
			private Altova.Xml.TypeBase owner;
			/// <summary>
			/// SupplierLocation is the third CompanyLocation collection; like the other two, it is
			/// kept apart only by its info.
			/// </summary>
			private Altova.TypeInfo.MemberInfo info;
			public MemberElement_SupplierLocation(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
			public CompanyLocation this[int i] { get { return At (i); } }
			public CompanyLocation At (int index) { return new CompanyLocation(owner.GetElementAt(info, index)); }
			public CompanyLocation First { get {return new CompanyLocation(owner.GetElementFirst(info));} }
			public CompanyLocation Last { get {return new CompanyLocation(owner.GetElementLast(info));} }
			public CompanyLocation Append() { return new CompanyLocation(owner.CreateElement(info)); }
			public bool Exists { get {return Count > 0;} }
			public int Count { get {return owner.CountElement(info);} }
			public void Remove() { owner.RemoveElement(info); }
			public void RemoveAt(int index) { owner.RemoveElementAt(info, index); }
			public IEnumerator GetEnumerator() { return new CompanyLocation.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator()); }
			public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element(info); } }
		}
		// Write accessor methods for CompanyLocation2
		public class MemberElement_CompanyLocation2 : IEnumerable {
			// Write accessor methods for Location
			private Altova.Xml.TypeBase owner;
			/// <summary>
			/// Items come back as Location, not as CompanyLocation, and enumeration goes through
			/// Location.Enumerator.
			/// </summary>
			private Altova.TypeInfo.MemberInfo info;
			public MemberElement_CompanyLocation2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
			public Location this[int i] { get { return At (i); } }
			public Location At (int index) { return new Location(owner.GetElementAt(info, index)); }
			public Location First { get {return new Location(owner.GetElementFirst(info));} }
			public Location Last { get {return new Location(owner.GetElementLast(info));} }
			public Location Append() { return new Location(owner.CreateElement(info)); }
			public bool Exists { get {return Count > 0;} }
			public int Count { get {return owner.CountElement(info);} }
			public void Remove() { owner.RemoveElement(info); }
			public void RemoveAt(int index) { owner.RemoveElementAt(info, index); }
			public IEnumerator GetEnumerator() { return new Location.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator()); }
			public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element(info); } }
		}
		// Write accessor methods for Carrier
		public class MemberElement_Carrier : IEnumerable {
			// Write accessor methods for Entity
			private Altova.Xml.TypeBase owner;
			/// <summary>
			/// Carrier returns Entity wrappers just as Company does. The two collections are
			/// distinct only because each holds a different MemberInfo.
			/// </summary>
			private Altova.TypeInfo.MemberInfo info;
			public MemberElement_Carrier(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
			public Entity this[int i] { get { return At (i); } }
			public Entity At (int index) { return new Entity(owner.GetElementAt(info, index)); }
			public Entity First { get {return new Entity(owner.GetElementFirst(info));} }
			public Entity Last { get {return new Entity(owner.GetElementLast(info));} }
			public Entity Append() { return new Entity(owner.CreateElement(info)); }
			public bool Exists { get {return Count > 0;} }
			public int Count { get {return owner.CountElement(info);} }
			public void Remove() { owner.RemoveElement(info); }
			public void RemoveAt(int index) { owner.RemoveElementAt(info, index); }
			public IEnumerator GetEnumerator() { return new Entity.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator()); }
			public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element(info); } }
		}
		// Write accessor methods for AuthorizedBy
		public class MemberElement_AuthorizedBy : IEnumerable {
			// Write accessor methods for User
			private Altova.Xml.TypeBase owner;
			/// <summary>
			/// AuthorizedBy wraps its children as User, like Seler. It is not linked to the
			/// AuthorizedStatus or AuthorizedDate attributes, so writing one leaves the others
			/// unchanged.
			/// </summary>
			private Altova.TypeInfo.MemberInfo info;
			public MemberElement_AuthorizedBy(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
			public User this[int i] { get { return At (i); } }
			public User At (int index) { return new User(owner.GetElementAt(info, index)); }
			public User First { get {return new User(owner.GetElementFirst(info));} }
			public User Last { get {return new User(owner.GetElementLast(info));} }
			public User Append() { return new User(owner.CreateElement(info)); }
			public bool Exists { get {return Count > 0;} }
			public int Count { get {return owner.CountElement(info);} }
			public void Remove() { owner.RemoveElement(info); }
			public void RemoveAt(int index) { owner.RemoveElementAt(info, index); }
			public IEnumerator GetEnumerator() { return new User.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator()); }
			public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element(info); } }
		}
		// Write accessor methods for AuthorizedReason
		public class MemberElement_AuthorizedReason : IEnumerable {
			// Write accessor methods for stringType
			private Altova.Xml.TypeBase owner;
			/// <summary>
			/// Items are XmlV2Class.Sales_Invoice.xs.stringType, named by the full namespace
			/// everywhere in this class, including its enumerator.
			/// </summary>
			private Altova.TypeInfo.MemberInfo info;
			public MemberElement_AuthorizedReason(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
			public XmlV2Class.Sales_Invoice.xs.stringType this[int i] { get { return At (i); } }
			public XmlV2Class.Sales_Invoice.xs.stringType At (int index) { return new XmlV2Class.Sales_Invoice.xs.stringType(owner.GetElementAt(info, index)); }
			public XmlV2Class.Sales_Invoice.xs.stringType First { get {return new XmlV2Class.Sales_Invoice.xs.stringType(owner.GetElementFirst(info));} }
			public XmlV2Class.Sales_Invoice.xs.stringType Last { get {return new XmlV2Class.Sales_Invoice.xs.stringType(owner.GetElementLast(info));} }
			public XmlV2Class.Sales_Invoice.xs.stringType Append() { return new XmlV2Class.Sales_Invoice.xs.stringType(owner.CreateElement(info)); }
			public bool Exists { get {return Count > 0;} }
			public int Count { get {return owner.CountElement(info);} }
			public void Remove() { owner.RemoveElement(info); }
			public void RemoveAt(int index) { owner.RemoveElementAt(info, index); }
			/// <summary>
			/// Uses the stringType enumerator, so a foreach over AuthorizedReason yields the same
			/// wrapper type as At.
			/// </summary>
			public IEnumerator GetEnumerator() { return new XmlV2Class.Sales_Invoice.xs.stringType.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator()); }
			public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element(info); } }
		}
		// Write accessor methods for Contract2
		public class MemberElement_Contract2 : IEnumerable {
			// Write accessor methods for Contract
			private Altova.Xml.TypeBase owner;
			/// <summary>
			/// Contract2 children are wrapped as Contract through the usual owner calls with this
			/// info.
			/// </summary>
			private Altova.TypeInfo.MemberInfo info;
			public MemberElement_Contract2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
			public Contract this[int i] { get { return At (i); } }
			public Contract At (int index) { return new Contract(owner.GetElementAt(info, index)); }
			public Contract First { get {return new Contract(owner.GetElementFirst(info));} }
			public Contract Last { get {return new Contract(owner.GetElementLast(info));} }
			public Contract Append() { return new Contract(owner.CreateElement(info)); }
			public bool Exists { get {return Count > 0;} }
			public int Count { get {return owner.CountElement(info);} }
			public void Remove() { owner.RemoveElement(info); }
			public void RemoveAt(int index) { owner.RemoveElementAt(info, index); }
			public IEnumerator GetEnumerator() { return new Contract.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator()); }
			public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element(info); } }
		}
		// Write accessor methods for ReplacedBy
		public class MemberElement_ReplacedBy : IEnumerable {
			// Write accessor methods for PurchaseInvoice
			private Altova.Xml.TypeBase owner;
			/// <summary>
			/// ReplacedBy children of this sales invoice are wrapped as PurchaseInvoice, so code
			/// that walks them gets PurchaseInvoice objects, not SalesInvoice.
			/// </summary>
			private Altova.TypeInfo.MemberInfo info;
			public MemberElement_ReplacedBy(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
			public PurchaseInvoice this[int i] { get { return At (i); } }
			public PurchaseInvoice At (int index) { return new PurchaseInvoice(owner.GetElementAt(info, index)); }
			public PurchaseInvoice First { get {return new PurchaseInvoice(owner.GetElementFirst(info));} }
			public PurchaseInvoice Last { get {return new PurchaseInvoice(owner.GetElementLast(info));} }
			public PurchaseInvoice Append() { return new PurchaseInvoice(owner.CreateElement(info)); }
			public bool Exists { get {return Count > 0;} }
			public int Count { get {return owner.CountElement(info);} }
			public void Remove() { owner.RemoveElement(info); }
			public void RemoveAt(int index) { owner.RemoveElementAt(info, index); }
			public IEnumerator GetEnumerator() { return new PurchaseInvoice.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator()); }
			public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element(info); } }
		}
		// Write accessor methods for PaymentTerm
		public class MemberElement_PaymentTerm : IEnumerable {
			// Write accessor methods for Payment_Term
			private Altova.Xml.TypeBase owner;
			/// <summary>
			/// Items are wrapped as Payment_Term. At, First, Last, Append and the enumerator all
			/// use that type.
			/// </summary>
			private Altova.TypeInfo.MemberInfo info;
			public MemberElement_PaymentTerm(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
			public Payment_Term this[int i] { get { return At (i); } }
			public Payment_Term At (int index) { return new Payment_Term(owner.GetElementAt(info, index)); }
			public Payment_Term First { get {return new Payment_Term(owner.GetElementFirst(info));} }
			public Payment_Term Last { get {return new Payment_Term(owner.GetElementLast(info));} }
			public Payment_Term Append() { return new Payment_Term(owner.CreateElement(info)); }
			public bool Exists { get {return Count > 0;} }
			public int Count { get {return owner.CountElement(info);} }
			public void Remove() { owner.RemoveElement(info); }
			public void RemoveAt(int index) { owner.RemoveElementAt(info, index); }
			public IEnumerator GetEnumerator() { return new Payment_Term.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator()); }
			public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element(info); } }
		}
		// Write accessor methods for Comments
		public class MemberElement_Comments : IEnumerable {
			// Write accessor methods for stringType
			private Altova.Xml.TypeBase owner;
			/// <summary>
			/// Comments shares the stringType item type with AuthorizedReason. The two differ only
			/// in info, so each keeps its own children.
			/// </summary>
			private Altova.TypeInfo.MemberInfo info;
			public MemberElement_Comments(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
			public XmlV2Class.Sales_Invoice.xs.stringType this[int i] { get { return At (i); } }
			public XmlV2Class.Sales_Invoice.xs.stringType At (int index) { return new XmlV2Class.Sales_Invoice.xs.stringType(owner.GetElementAt(info, index)); }
			public XmlV2Class.Sales_Invoice.xs.stringType First { get {return new XmlV2Class.Sales_Invoice.xs.stringType(owner.GetElementFirst(info));} }
			public XmlV2Class.Sales_Invoice.xs.stringType Last { get {return new XmlV2Class.Sales_Invoice.xs.stringType(owner.GetElementLast(info));} }
			public XmlV2Class.Sales_Invoice.xs.stringType Append() { return new XmlV2Class.Sales_Invoice.xs.stringType(owner.CreateElement(info)); }
			public bool Exists { get {return Count > 0;} }
			public int Count { get {return owner.CountElement(info);} }
			public void Remove() { owner.RemoveElement(info); }
			public void RemoveAt(int index) { owner.RemoveElementAt(info, index); }
			public IEnumerator GetEnumerator() { return new XmlV2Class.Sales_Invoice.xs.stringType.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator()); }
			public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element(info); } }
		}
		// Write accessor methods for MaterialItems
		public class MemberElement_MaterialItems : IEnumerable {
			// Write accessor methods for MaterialItemsType3
			private Altova.Xml.TypeBase owner;
			/// <summary>
			/// MaterialItems children are wrapped as MaterialItemsType3, and Count reports how many
			/// of them are currently on the node.
			/// </summary>
			private Altova.TypeInfo.MemberInfo info;
			public MemberElement_MaterialItems(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
			public MaterialItemsType3 this[int i] { get { return At (i); } }
			public MaterialItemsType3 At (int index) { return new MaterialItemsType3(owner.GetElementAt(info, index)); }
			public MaterialItemsType3 First { get {return new MaterialItemsType3(owner.GetElementFirst(info));} }
			public MaterialItemsType3 Last { get {return new MaterialItemsType3(owner.GetElementLast(info));} }
			/// <summary>
			/// Adds a new MaterialItems child and returns it wrapped, ready to be filled in through
			/// the MaterialItemsType3 object.
			/// </summary>
			public MaterialItemsType3 Append() { return new MaterialItemsType3(owner.CreateElement(info)); }
			public bool Exists { get {return Count > 0;} }
			public int Count { get {return owner.CountElement(info);} }
			public void Remove() { owner.RemoveElement(info); }
			public void RemoveAt(int index) { owner.RemoveElementAt(info, index); }
			public IEnumerator GetEnumerator() { return new MaterialItemsType3.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator()); }
			public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element(info); } }
		}
		// Write accessor methods for ServiceItems
		public class MemberElement_ServiceItems : IEnumerable {
			// Write accessor methods for ServiceItemsType3
			private Altova.Xml.TypeBase owner;
			/// <summary>
			/// ServiceItems mirrors MaterialItems, with ServiceItemsType3 as the wrapper type and
			/// its own info.
			/// </summary>
			private Altova.TypeInfo.MemberInfo info;
			public MemberElement_ServiceItems(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
			public ServiceItemsType3 this[int i] { get { return At (i); } }
			public ServiceItemsType3 At (int index) { return new ServiceItemsType3(owner.GetElementAt(info, index)); }
			public ServiceItemsType3 First { get {return new ServiceItemsType3(owner.GetElementFirst(info));} }
			public ServiceItemsType3 Last { get {return new ServiceItemsType3(owner.GetElementLast(info));} }
			public ServiceItemsType3 Append() { return new ServiceItemsType3(owner.CreateElement(info)); }
			public bool Exists { get {return Count > 0;} }
			public int Count { get {return owner.CountElement(info);} }
			public void Remove() { owner.RemoveElement(info); }
			public void RemoveAt(int index) { owner.RemoveElementAt(info, index); }
			public IEnumerator GetEnumerator() { return new ServiceItemsType3.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator()); }
			public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element(info); } }
		}
		// Write accessor methods for File
		public class MemberElement_File : IEnumerable {
			// Write accessor methods for AttachedDocument
			private Altova.Xml.TypeBase owner;
			/// <summary>
			/// File children are wrapped as AttachedDocument. This is the last element collection
			/// on the invoice.
			/// </summary>
			private Altova.TypeInfo.MemberInfo info;
			public MemberElement_File(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info) { this.owner = owner; this.info = info; }
			public AttachedDocument this[int i] { get { return At (i); } }
			public AttachedDocument At (int index) { return new AttachedDocument(owner.GetElementAt(info, index)); }
			public AttachedDocument First { get {return new AttachedDocument(owner.GetElementFirst(info));} }
			public AttachedDocument Last { get {return new AttachedDocument(owner.GetElementLast(info));} }
			/// <summary>
			/// Creates a new File child through owner.CreateElement and returns it as an
			/// AttachedDocument for the caller to fill in.
			/// </summary>
			public AttachedDocument Append() { return new AttachedDocument(owner.CreateElement(info)); }
			public bool Exists { get {return Count > 0;} }
			public int Count { get {return owner.CountElement(info);} }
			public void Remove() { owner.RemoveElement(info); }
			/// <summary>
			/// Removes the single File child at index; the rest stay reachable through At and the
			/// enumerator.
			/// </summary>
			public void RemoveAt(int index) { owner.RemoveElementAt(info, index); }
			/// <summary>
			/// Each foreach starts a fresh GetElements call on the current node, so it reflects the
			/// File children present when enumeration begins.
			/// </summary>
			public IEnumerator GetEnumerator() { return new AttachedDocument.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator()); }
			/// <summary>
			/// Metadata for the File element, built anew on each read from the stored info.
			/// </summary>
			public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element(info); } }
		}
	}
} // namespace XmlV2Class.Sales_Invoice
