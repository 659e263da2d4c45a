/*
 * Wraps one XmlNode as a typed SalesInvoice view: each public field is a small accessor object
 * bound to this wrapper and to one schema member description taken from
 * GoodsTransferProof_TypeInfo.binder. The constructor hands the node to TypeBase and then builds
 * all 41 accessors. After that, attribute accessors read and write the node's attributes through
 * XmlTreeOperations as string, DateTime, bool, decimal or byte[] values. Element accessors count,
 * fetch, append and remove child elements, wrapping each child node in its own typed class. No
 * accessor keeps a copy of any value, so each read and write goes to the XML tree held by
 * owner.Node.
 */
using System;
using System.Xml;
using Altova.Types;
using Altova.Xml;
using Altova.TypeInfo;

namespace XmlV2Class.GoodsTransferProof
{
	/// <summary>
	/// The class adds no state beyond the accessor fields; the wrapped node itself lives in
	/// TypeBase and is reached as Node, which every accessor reads through its owner reference.
	/// </summary>
	public class SalesInvoice : Altova.Xml.TypeBase
	{
		/// <summary>
		/// The 23 fields from here to Retentions are attribute accessors; each one holds no value
		/// itself, only the owner and the member description. They stay null until
		/// instantiateMembers runs, and replacing one with an accessor built from another
		/// MemberInfo would make that field read and write a different attribute.
		/// </summary>
		public MemberAttribute_InvoiceNumber InvoiceNumber;
		public MemberAttribute_InvoiceDate InvoiceDate;
		public MemberAttribute_Temporary Temporary;
		public MemberAttribute_InvoiceType2 InvoiceType2;
		public MemberAttribute_Subtotal Subtotal;
		public MemberAttribute_Total Total;
		public MemberAttribute_InvoiceStatus2 InvoiceStatus2;
		public MemberAttribute_ControlNumber ControlNumber;
		public MemberAttribute_Serie Serie;
		public MemberAttribute_eDocument eDocument;
		public MemberAttribute_TransitNumber TransitNumber;
		public MemberAttribute_Certificate Certificate;
		public MemberAttribute_ApprovalNumber ApprovalNumber;
		public MemberAttribute_ApprovalYear ApprovalYear;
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
		/// The 18 fields from Company onward are element accessors: each behaves like a collection
		/// of child elements of one kind. This holds even where the schema may allow only one
		/// child, because the code offers Count, indexing and Append for every element member.
		/// </summary>
		public MemberElement_Company Company;
		public MemberElement_Incoterm2 Incoterm2;
		public MemberElement_Currency2 Currency2;
		public MemberElement_Seler Seler;
		public MemberElement_DestinationLocation DestinationLocation;
		public MemberElement_CustomerLocation CustomerLocation;
		public MemberElement_SupplierLocation SupplierLocation;
		public MemberElement_CompanyLocation2 CompanyLocation2;
		public MemberElement_Carrier Carrier;
		public MemberElement_AuthorizedBy AuthorizedBy;
		public MemberElement_AuthorizedReason AuthorizedReason;
		public MemberElement_Contract2 Contract2;
		public MemberElement_ReplacedBy ReplacedBy;
		public MemberElement_PaymentTerm PaymentTerm;
		public MemberElement_Comments Comments;
		public MemberElement_MaterialItems MaterialItems;
		public MemberElement_ServiceItems ServiceItems;
		public MemberElement_File File;

		/// <summary>
		/// Type metadata for SalesInvoice, looked up in the shared binder table by the
		/// _altova_ti_altova_SalesInvoice index; a static member, so it needs no instance or node.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get {
				// Each get allocates a fresh ComplexType around the same binder entry, so
				// comparing two results by reference tells nothing; callers who read it often can
				// keep one result.
				return new Altova.Xml.Meta.ComplexType (GoodsTransferProof_TypeInfo.binder.Types [GoodsTransferProof_TypeInfo._altova_ti_altova_SalesInvoice]);
			}
		}
		
		// Constructor for internal use
		public SalesInvoice (System.Xml.XmlNode init) : base (init) {
			// Must follow base(init): base receives the node first, and instantiateMembers then
			// fills every accessor field. If this call were dropped, each field would stay null
			// and the first use of, say, InvoiceNumber.Value would throw NullReferenceException.
			instantiateMembers ();
		}
		
		/// <summary>
		/// Builds each accessor with this wrapper as owner and the MemberInfo found in
		/// binder.Members at the matching _altova_mi_ index, one statement per field. The pairing
		/// of field and index is the only link between a C# member and its XML attribute or element
		/// name, so a mismatched index would silently redirect that field to another member.
		/// </summary>
		private void instantiateMembers () {
			// The attribute accessors are created first, in the same order as the field
			// declarations; the order has no effect because no constructor here reads the tree.
			InvoiceNumber =
				new SalesInvoice.MemberAttribute_InvoiceNumber (this, GoodsTransferProof_TypeInfo.binder.Members [GoodsTransferProof_TypeInfo._altova_mi_altova_SalesInvoice_altova_InvoiceNumber]);
			InvoiceDate =
				new SalesInvoice.MemberAttribute_InvoiceDate (this, GoodsTransferProof_TypeInfo.binder.Members [GoodsTransferProof_TypeInfo._altova_mi_altova_SalesInvoice_altova_InvoiceDate]);
			Temporary =
				new SalesInvoice.MemberAttribute_Temporary (this, GoodsTransferProof_TypeInfo.binder.Members [GoodsTransferProof_TypeInfo._altova_mi_altova_SalesInvoice_altova_Temporary]);
			InvoiceType2 =
				new SalesInvoice.MemberAttribute_InvoiceType2 (this, GoodsTransferProof_TypeInfo.binder.Members [GoodsTransferProof_TypeInfo._altova_mi_altova_SalesInvoice_altova_InvoiceType2]);
			Subtotal =
				new SalesInvoice.MemberAttribute_Subtotal (this, GoodsTransferProof_TypeInfo.binder.Members [GoodsTransferProof_TypeInfo._altova_mi_altova_SalesInvoice_altova_Subtotal]);
			Total =
				new SalesInvoice.MemberAttribute_Total (this, GoodsTransferProof_TypeInfo.binder.Members [GoodsTransferProof_TypeInfo._altova_mi_altova_SalesInvoice_altova_Total]);
			InvoiceStatus2 =
				new SalesInvoice.MemberAttribute_InvoiceStatus2 (this, GoodsTransferProof_TypeInfo.binder.Members [GoodsTransferProof_TypeInfo._altova_mi_altova_SalesInvoice_altova_InvoiceStatus2]);
			ControlNumber =
				new SalesInvoice.MemberAttribute_ControlNumber (this, GoodsTransferProof_TypeInfo.binder.Members [GoodsTransferProof_TypeInfo._altova_mi_altova_SalesInvoice_altova_ControlNumber]);
			Serie =
				new SalesInvoice.MemberAttribute_Serie (this, GoodsTransferProof_TypeInfo.binder.Members [GoodsTransferProof_TypeInfo._altova_mi_altova_SalesInvoice_altova_Serie]);
			eDocument =
				new SalesInvoice.MemberAttribute_eDocument (this, GoodsTransferProof_TypeInfo.binder.Members [GoodsTransferProof_TypeInfo._altova_mi_altova_SalesInvoice_altova_eDocument]);
			TransitNumber =
				new SalesInvoice.MemberAttribute_TransitNumber (this, GoodsTransferProof_TypeInfo.binder.Members [GoodsTransferProof_TypeInfo._altova_mi_altova_SalesInvoice_altova_TransitNumber]);
			Certificate =
				new SalesInvoice.MemberAttribute_Certificate (this, GoodsTransferProof_TypeInfo.binder.Members [GoodsTransferProof_TypeInfo._altova_mi_altova_SalesInvoice_altova_Certificate]);
			ApprovalNumber =
				new SalesInvoice.MemberAttribute_ApprovalNumber (this, GoodsTransferProof_TypeInfo.binder.Members [GoodsTransferProof_TypeInfo._altova_mi_altova_SalesInvoice_altova_ApprovalNumber]);
			ApprovalYear =
				new SalesInvoice.MemberAttribute_ApprovalYear (this, GoodsTransferProof_TypeInfo.binder.Members [GoodsTransferProof_TypeInfo._altova_mi_altova_SalesInvoice_altova_ApprovalYear]);
			AuthorizedStatus =
				new SalesInvoice.MemberAttribute_AuthorizedStatus (this, GoodsTransferProof_TypeInfo.binder.Members [GoodsTransferProof_TypeInfo._altova_mi_altova_SalesInvoice_altova_AuthorizedStatus]);
			AuthorizedDate =
				new SalesInvoice.MemberAttribute_AuthorizedDate (this, GoodsTransferProof_TypeInfo.binder.Members [GoodsTransferProof_TypeInfo._altova_mi_altova_SalesInvoice_altova_AuthorizedDate]);
			AdvancePayment =
				new SalesInvoice.MemberAttribute_AdvancePayment (this, GoodsTransferProof_TypeInfo.binder.Members [GoodsTransferProof_TypeInfo._altova_mi_altova_SalesInvoice_altova_AdvancePayment]);
			CurrencyConversion =
				new SalesInvoice.MemberAttribute_CurrencyConversion (this, GoodsTransferProof_TypeInfo.binder.Members [GoodsTransferProof_TypeInfo._altova_mi_altova_SalesInvoice_altova_CurrencyConversion]);
			ExchangeRate =
				new SalesInvoice.MemberAttribute_ExchangeRate (this, GoodsTransferProof_TypeInfo.binder.Members [GoodsTransferProof_TypeInfo._altova_mi_altova_SalesInvoice_altova_ExchangeRate]);
			EstimatePaymentDate =
				new SalesInvoice.MemberAttribute_EstimatePaymentDate (this, GoodsTransferProof_TypeInfo.binder.Members [GoodsTransferProof_TypeInfo._altova_mi_altova_SalesInvoice_altova_EstimatePaymentDate]);
			PaymentDate =
				new SalesInvoice.MemberAttribute_PaymentDate (this, GoodsTransferProof_TypeInfo.binder.Members [GoodsTransferProof_TypeInfo._altova_mi_altova_SalesInvoice_altova_PaymentDate]);
			Taxes =
				new SalesInvoice.MemberAttribute_Taxes (this, GoodsTransferProof_TypeInfo.binder.Members [GoodsTransferProof_TypeInfo._altova_mi_altova_SalesInvoice_altova_Taxes]);
			Retentions =
				new SalesInvoice.MemberAttribute_Retentions (this, GoodsTransferProof_TypeInfo.binder.Members [GoodsTransferProof_TypeInfo._altova_mi_altova_SalesInvoice_altova_Retentions]);
			// From Company onward the statements build element accessors; they take the same owner
			// and MemberInfo pair as the attribute accessors, so the two groups differ only in the
			// API their classes expose.
			Company =
				new SalesInvoice.MemberElement_Company (this, GoodsTransferProof_TypeInfo.binder.Members [GoodsTransferProof_TypeInfo._altova_mi_altova_SalesInvoice_altova_Company]);
			Incoterm2 =
				new SalesInvoice.MemberElement_Incoterm2 (this, GoodsTransferProof_TypeInfo.binder.Members [GoodsTransferProof_TypeInfo._altova_mi_altova_SalesInvoice_altova_Incoterm2]);
			Currency2 =
				new SalesInvoice.MemberElement_Currency2 (this, GoodsTransferProof_TypeInfo.binder.Members [GoodsTransferProof_TypeInfo._altova_mi_altova_SalesInvoice_altova_Currency2]);
			Seler =
				new SalesInvoice.MemberElement_Seler (this, GoodsTransferProof_TypeInfo.binder.Members [GoodsTransferProof_TypeInfo._altova_mi_altova_SalesInvoice_altova_Seler]);
			DestinationLocation =
				new SalesInvoice.MemberElement_DestinationLocation (this, GoodsTransferProof_TypeInfo.binder.Members [GoodsTransferProof_TypeInfo._altova_mi_altova_SalesInvoice_altova_DestinationLocation]);
			CustomerLocation =
				new SalesInvoice.MemberElement_CustomerLocation (this, GoodsTransferProof_TypeInfo.binder.Members [GoodsTransferProof_TypeInfo._altova_mi_altova_SalesInvoice_altova_CustomerLocation]);
			SupplierLocation =
				new SalesInvoice.MemberElement_SupplierLocation (this, GoodsTransferProof_TypeInfo.binder.Members [GoodsTransferProof_TypeInfo._altova_mi_altova_SalesInvoice_altova_SupplierLocation]);
			CompanyLocation2 =
				new SalesInvoice.MemberElement_CompanyLocation2 (this, GoodsTransferProof_TypeInfo.binder.Members [GoodsTransferProof_TypeInfo._altova_mi_altova_SalesInvoice_altova_CompanyLocation2]);
			Carrier =
				new SalesInvoice.MemberElement_Carrier (this, GoodsTransferProof_TypeInfo.binder.Members [GoodsTransferProof_TypeInfo._altova_mi_altova_SalesInvoice_altova_Carrier]);
			AuthorizedBy =
				new SalesInvoice.MemberElement_AuthorizedBy (this, GoodsTransferProof_TypeInfo.binder.Members [GoodsTransferProof_TypeInfo._altova_mi_altova_SalesInvoice_altova_AuthorizedBy]);
			AuthorizedReason =
				new SalesInvoice.MemberElement_AuthorizedReason (this, GoodsTransferProof_TypeInfo.binder.Members [GoodsTransferProof_TypeInfo._altova_mi_altova_SalesInvoice_altova_AuthorizedReason]);
			Contract2 =
				new SalesInvoice.MemberElement_Contract2 (this, GoodsTransferProof_TypeInfo.binder.Members [GoodsTransferProof_TypeInfo._altova_mi_altova_SalesInvoice_altova_Contract2]);
			ReplacedBy =
				new SalesInvoice.MemberElement_ReplacedBy (this, GoodsTransferProof_TypeInfo.binder.Members [GoodsTransferProof_TypeInfo._altova_mi_altova_SalesInvoice_altova_ReplacedBy]);
			PaymentTerm =
				new SalesInvoice.MemberElement_PaymentTerm (this, GoodsTransferProof_TypeInfo.binder.Members [GoodsTransferProof_TypeInfo._altova_mi_altova_SalesInvoice_altova_PaymentTerm]);
			Comments =
				new SalesInvoice.MemberElement_Comments (this, GoodsTransferProof_TypeInfo.binder.Members [GoodsTransferProof_TypeInfo._altova_mi_altova_SalesInvoice_altova_Comments]);
			MaterialItems =
				new SalesInvoice.MemberElement_MaterialItems (this, GoodsTransferProof_TypeInfo.binder.Members [GoodsTransferProof_TypeInfo._altova_mi_altova_SalesInvoice_altova_MaterialItems]);
			ServiceItems =
				new SalesInvoice.MemberElement_ServiceItems (this, GoodsTransferProof_TypeInfo.binder.Members [GoodsTransferProof_TypeInfo._altova_mi_altova_SalesInvoice_altova_ServiceItems]);
			// File is the last member built; after this line no accessor field of a SalesInvoice
			// instance is null.
			File =
				new SalesInvoice.MemberElement_File (this, GoodsTransferProof_TypeInfo.binder.Members [GoodsTransferProof_TypeInfo._altova_mi_altova_SalesInvoice_altova_File]);
		}
		/// <summary>
		/// Marks the wrapped element with an xsi:type attribute naming SalesInvoice, so that XML
		/// Schema processors treat the element as this type even where its declaration names
		/// another type.
		/// </summary>
		public void SetXsiType ()
		{
			// The attribute is written in the XML Schema instance namespace with the prefix xsi,
			// and its value is the qualified name SalesInvoice with an empty namespace URI.
			// Calling the method again passes the same name and value to SetAttribute a second
			// time.
			Altova.Xml.XmlTreeOperations.SetAttribute (Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName ("SalesInvoice", ""));
		}
		
		/// <summary>
		/// Adapts a raw enumerator of XmlNode objects into one that yields SalesInvoice wrappers;
		/// it hides the Enumerator inherited from TypeBase and is internal, so code outside the
		/// assembly reaches it only through the members that hand it out.
		/// </summary>
		internal new class Enumerator : Altova.Xml.TypeBase.EnumeratorBase {
			public Enumerator (System.Collections.IEnumerator inner) : base (inner) {}
			/// <summary>
			/// Each read of Current builds a new SalesInvoice, and with it 41 new accessor objects,
			/// around the node under the cursor. Reading Current twice therefore gives two distinct
			/// wrappers; the cast throws InvalidCastException if the inner enumerator yields
			/// something that is not an XmlNode.
			/// </summary>
			public override object Current { get { return new SalesInvoice ((XmlNode) InnerCurrent); } }
		}
		
		/// <summary>
		/// Accessor for the InvoiceNumber attribute as plain text. It pairs the owning wrapper with
		/// the attribute's MemberInfo, and every member of the class works from those two
		/// references alone.
		/// </summary>
		public class MemberAttribute_InvoiceNumber
		{
			// Constructor for internal use
			public MemberAttribute_InvoiceNumber (Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				// Only the owner reference is kept, not its node, so each later call reads
				// owner.Node again when it runs.
				this.owner = owner;
				this.info = info;
			}
			
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			// Public methods
			public string Value {
				// The lookup and the conversion both happen on each get: FindAttribute locates the
				// attribute on the owner's node through info, and CastToString turns the result
				// into text using the same info. What comes back for a missing attribute is
				// decided by CastToString, not here.
				get { return XmlTreeOperations.CastToString (XmlTreeOperations.FindAttribute (owner.Node, info), info); }
				// The static type of value selects the SetValue overload, here the string one; the
				// same call pattern in the sibling accessors picks the DateTime, bool, decimal or
				// byte[] overload instead.
				set { XmlTreeOperations.SetValue (owner.Node, info, value); }
			}
			// Check for existence
			public bool Exists ()
			{
				// Existence is tested through owner.GetAttribute, a different route from the
				// FindAttribute call used by Value; the result is true exactly when that lookup
				// returns something other than null.
				return ! (owner.GetAttribute (info) == null);
			}
			// Remove this attribute from  the tree
			public void Remove ()
			{
				// Deletes the attribute through the owner; Exists and the Value getter consult the
				// tree on their next call.
				owner.RemoveAttribute (info);
			}
			/// <summary>
			/// Schema-level description of this attribute; each get wraps the same MemberInfo in a
			/// new Meta.Attribute object.
			/// </summary>
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute (info); } }
		} // MemberAttribute_InvoiceNumber
		/// <summary>
		/// Accessor for the InvoiceDate attribute as an Altova.Types.DateTime, the library's own
		/// date type rather than System.DateTime, which the member names here in full.
		/// </summary>
		public class MemberAttribute_InvoiceDate
		{
			// Constructor for internal use
			public MemberAttribute_InvoiceDate (Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			// Public methods
			public Altova.Types.DateTime Value {
				// CastToDateTime parses the attribute text on every get, so an unparsable value
				// surfaces at read time, from CastToDateTime, not when the document is loaded.
				get { return XmlTreeOperations.CastToDateTime (XmlTreeOperations.FindAttribute (owner.Node, info), info); }
				set { XmlTreeOperations.SetValue (owner.Node, info, value); }
			}
			// Check for existence
			public bool Exists ()
			{
				return ! (owner.GetAttribute (info) == null);
			}
			// Remove this attribute from  the tree
			public void Remove ()
			{
				owner.RemoveAttribute (info);
			}
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute (info); } }
		} // MemberAttribute_InvoiceDate
		/// <summary>
		/// Accessor for the Temporary attribute as a C# bool; text is turned into true or false by
		/// CastToBool on each read, and the bool overload of SetValue formats the value on write.
		/// </summary>
		public class MemberAttribute_Temporary
		{
			// Constructor for internal use
			public MemberAttribute_Temporary (Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			// Public methods
			public bool Value {
				// A bool cannot express absence, so a caller who needs to tell a missing attribute
				// from a false one should ask Exists first.
				get { return XmlTreeOperations.CastToBool (XmlTreeOperations.FindAttribute (owner.Node, info), info); }
				set { XmlTreeOperations.SetValue (owner.Node, info, value); }
			}
			// Check for existence
			public bool Exists ()
			{
				return ! (owner.GetAttribute (info) == null);
			}
			// Remove this attribute from  the tree
			public void Remove ()
			{
				owner.RemoveAttribute (info);
			}
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute (info); } }
		} // MemberAttribute_Temporary
		/// <summary>
		/// Accessor for the InvoiceType2 attribute, offered both as raw text through Value and as
		/// an InvoiceType.EnumValues member through EnumerationValue. The two views act on the same
		/// attribute text.
		/// </summary>
		public class MemberAttribute_InvoiceType2
		{
			// Constructor for internal use
			public MemberAttribute_InvoiceType2 (Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			// Public methods
			public string Value {
				get { return XmlTreeOperations.CastToString (XmlTreeOperations.FindAttribute (owner.Node, info), info); }
				set { XmlTreeOperations.SetValue (owner.Node, info, value); }
			}
			// Check for existence
			public bool Exists ()
			{
				return ! (owner.GetAttribute (info) == null);
			}
			// Remove this attribute from  the tree
			public void Remove ()
			{
				owner.RemoveAttribute (info);
			}
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute (info); } }
			/// <summary>
			/// Maps between the attribute text and an InvoiceType.EnumValues member using the
			/// enumeration facets listed in the member's data type; the numeric value of an enum
			/// member is used as the position of its facet.
			/// </summary>
			public InvoiceType.EnumValues EnumerationValue {
				// Reads the attribute as text, then lets GetEnumerationIndex find which facet it
				// matches within the range given by start 0 and count 8; the resulting index is
				// cast straight to the enum. The result for text that matches no facet is decided
				// by GetEnumerationIndex.
				get { return (InvoiceType.EnumValues)Altova.Xml.TypeBase.GetEnumerationIndex (info, XmlTreeOperations.CastToString (XmlTreeOperations.FindAttribute (owner.Node, info), info), 0, 8); }
				// Only indexes 0 through 7 are written: for an enum whose numeric value is 2, the
				// setter stores facets[2].stringValue as the attribute text. A value of 8 or any
				// negative cast throws IndexOutOfRangeException before the tree is touched, so the
				// attribute keeps its previous text.
				set { if ((int)value >= 0 && (int)value < 8) XmlTreeOperations.SetValue (owner.Node, info, info.DataType.facets [(int)value].stringValue); else throw new System.IndexOutOfRangeException (); }
			}
		} // MemberAttribute_InvoiceType2
		/// <summary>
		/// Accessor for the Subtotal attribute as a decimal; CastToDecimal converts the text on
		/// each read and the decimal SetValue overload formats it on write.
		/// </summary>
		public class MemberAttribute_Subtotal
		{
			// Constructor for internal use
			public MemberAttribute_Subtotal (Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			// Public methods
			public decimal Value {
				// Nothing here links Subtotal to Total, Taxes or Retentions: setting one attribute
				// does not recompute or check the others.
				get { return XmlTreeOperations.CastToDecimal (XmlTreeOperations.FindAttribute (owner.Node, info), info); }
				set { XmlTreeOperations.SetValue (owner.Node, info, value); }
			}
			// Check for existence
			public bool Exists ()
			{
				return ! (owner.GetAttribute (info) == null);
			}
			// Remove this attribute from  the tree
			public void Remove ()
			{
				owner.RemoveAttribute (info);
			}
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute (info); } }
		} // MemberAttribute_Subtotal
		/// <summary>
		/// Accessor for the Total attribute as a decimal, stored and read independently of every
		/// other amount on the invoice; any consistency between totals has to be kept by the
		/// caller.
		/// </summary>
		public class MemberAttribute_Total
		{
			// Constructor for internal use
			public MemberAttribute_Total (Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			// Public methods
			public decimal Value {
				// Like Subtotal, the value is parsed from the attribute on each get, so a caller
				// that reads Total twice around another change to the tree can see two different
				// numbers.
				get { return XmlTreeOperations.CastToDecimal (XmlTreeOperations.FindAttribute (owner.Node, info), info); }
				set { XmlTreeOperations.SetValue (owner.Node, info, value); }
			}
			// Check for existence
			public bool Exists ()
			{
				return ! (owner.GetAttribute (info) == null);
			}
			// Remove this attribute from  the tree
			public void Remove ()
			{
				owner.RemoveAttribute (info);
			}
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute (info); } }
		} // MemberAttribute_Total
		/// <summary>
		/// Accessor for the InvoiceStatus2 attribute, as text or as an InvoiceStatus.EnumValues
		/// member; its enumeration has room for three facets, against eight for InvoiceType2.
		/// </summary>
		public class MemberAttribute_InvoiceStatus2
		{
			// Constructor for internal use
			public MemberAttribute_InvoiceStatus2 (Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			// Public methods
			public string Value {
				get { return XmlTreeOperations.CastToString (XmlTreeOperations.FindAttribute (owner.Node, info), info); }
				set { XmlTreeOperations.SetValue (owner.Node, info, value); }
			}
			// Check for existence
			public bool Exists ()
			{
				return ! (owner.GetAttribute (info) == null);
			}
			// Remove this attribute from  the tree
			public void Remove ()
			{
				owner.RemoveAttribute (info);
			}
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute (info); } }
			public InvoiceStatus.EnumValues EnumerationValue {
				// The facet search runs from index 0 over 3 entries, so only the first three
				// facets of the data type can be matched when reading.
				get { return (InvoiceStatus.EnumValues)Altova.Xml.TypeBase.GetEnumerationIndex (info, XmlTreeOperations.CastToString (XmlTreeOperations.FindAttribute (owner.Node, info), info), 0, 3); }
				// Accepts enum values 0, 1 and 2 and writes the facet text at that position; 3,
				// for example, fails the value < 3 test and throws IndexOutOfRangeException
				// without writing anything.
				set { if ((int)value >= 0 && (int)value < 3) XmlTreeOperations.SetValue (owner.Node, info, info.DataType.facets [(int)value].stringValue); else throw new System.IndexOutOfRangeException (); }
			}
		} // MemberAttribute_InvoiceStatus2
		/// <summary>
		/// Accessor for the ControlNumber attribute as text. The value is neither parsed nor
		/// checked here, so whatever form rules the schema sets on it are not enforced in this
		/// class.
		/// </summary>
		public class MemberAttribute_ControlNumber
		{
			// Constructor for internal use
			public MemberAttribute_ControlNumber (Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			// Public methods
			public string Value {
				// Read and write use the same MemberInfo, so the text written by the setter is
				// what the getter looks up on the next call.
				get { return XmlTreeOperations.CastToString (XmlTreeOperations.FindAttribute (owner.Node, info), info); }
				set { XmlTreeOperations.SetValue (owner.Node, info, value); }
			}
			// Check for existence
			public bool Exists ()
			{
				return ! (owner.GetAttribute (info) == null);
			}
			// Remove this attribute from  the tree
			public void Remove ()
			{
				owner.RemoveAttribute (info);
			}
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute (info); } }
		} // MemberAttribute_ControlNumber
		/// <summary>
		/// Accessor for the Serie attribute as text, with the same get, set, Exists and Remove
		/// behaviour as InvoiceNumber.
		/// </summary>
		public class MemberAttribute_Serie
		{
			// Constructor for internal use
			public MemberAttribute_Serie (Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			// Public methods
			public string Value {
				get { return XmlTreeOperations.CastToString (XmlTreeOperations.FindAttribute (owner.Node, info), info); }
				set { XmlTreeOperations.SetValue (owner.Node, info, value); }
			}
			// Check for existence
			public bool Exists ()
			{
				return ! (owner.GetAttribute (info) == null);
			}
			// Remove this attribute from  the tree
			public void Remove ()
			{
				owner.RemoveAttribute (info);
			}
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute (info); } }
		} // MemberAttribute_Serie
		/// <summary>
		/// Accessor for the eDocument attribute as text; its lower-case leading letter is carried
		/// over into the field name eDocument on SalesInvoice.
		/// </summary>
		public class MemberAttribute_eDocument
		{
			// Constructor for internal use
			public MemberAttribute_eDocument (Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			// Public methods
			public string Value {
				get { return XmlTreeOperations.CastToString (XmlTreeOperations.FindAttribute (owner.Node, info), info); }
				set { XmlTreeOperations.SetValue (owner.Node, info, value); }
			}
			// Check for existence
			public bool Exists ()
			{
				return ! (owner.GetAttribute (info) == null);
			}
			// Remove this attribute from  the tree
			public void Remove ()
			{
				owner.RemoveAttribute (info);
			}
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute (info); } }
		} // MemberAttribute_eDocument
		/// <summary>
		/// Accessor for the TransitNumber attribute as text; it has no enumeration view, so any
		/// string can be stored.
		/// </summary>
		public class MemberAttribute_TransitNumber
		{
			// Constructor for internal use
			public MemberAttribute_TransitNumber (Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			// Public methods
			public string Value {
				get { return XmlTreeOperations.CastToString (XmlTreeOperations.FindAttribute (owner.Node, info), info); }
				set { XmlTreeOperations.SetValue (owner.Node, info, value); }
			}
			// Check for existence
			public bool Exists ()
			{
				return ! (owner.GetAttribute (info) == null);
			}
			// Remove this attribute from  the tree
			public void Remove ()
			{
				owner.RemoveAttribute (info);
			}
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute (info); } }
		} // MemberAttribute_TransitNumber
		/// <summary>
		/// Accessor for the Certificate attribute as raw bytes. The conversion between attribute
		/// text and byte[] is done by CastToBinary on read and by the byte[] overload of SetValue
		/// on write, both steered by the same MemberInfo.
		/// </summary>
		public class MemberAttribute_Certificate
		{
			// Constructor for internal use
			public MemberAttribute_Certificate (Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			// Public methods
			public byte[] Value {
				// Each get decodes the attribute text again and hands back the array built by
				// CastToBinary; changing that array's contents does not change the XML until the
				// array is assigned back through the setter.
				get { return XmlTreeOperations.CastToBinary (XmlTreeOperations.FindAttribute (owner.Node, info), info); }
				set { XmlTreeOperations.SetValue (owner.Node, info, value); }
			}
			// Check for existence
			public bool Exists ()
			{
				return ! (owner.GetAttribute (info) == null);
			}
			// Remove this attribute from  the tree
			public void Remove ()
			{
				owner.RemoveAttribute (info);
			}
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute (info); } }
		} // MemberAttribute_Certificate
		/// <summary>
		/// Accessor for the ApprovalNumber attribute as text, independent of ApprovalYear; the two
		/// attributes are read and written separately.
		/// </summary>
		public class MemberAttribute_ApprovalNumber
		{
			// Constructor for internal use
			public MemberAttribute_ApprovalNumber (Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			// Public methods
			public string Value {
				get { return XmlTreeOperations.CastToString (XmlTreeOperations.FindAttribute (owner.Node, info), info); }
				set { XmlTreeOperations.SetValue (owner.Node, info, value); }
			}
			// Check for existence
			public bool Exists ()
			{
				return ! (owner.GetAttribute (info) == null);
			}
			// Remove this attribute from  the tree
			public void Remove ()
			{
				owner.RemoveAttribute (info);
			}
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute (info); } }
		} // MemberAttribute_ApprovalNumber
		/// <summary>
		/// Accessor for the ApprovalYear attribute, typed as decimal rather than an integer type,
		/// so callers that need a whole year must convert the value themselves.
		/// </summary>
		public class MemberAttribute_ApprovalYear
		{
			// Constructor for internal use
			public MemberAttribute_ApprovalYear (Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			// Public methods
			public decimal Value {
				get { return XmlTreeOperations.CastToDecimal (XmlTreeOperations.FindAttribute (owner.Node, info), info); }
				set { XmlTreeOperations.SetValue (owner.Node, info, value); }
			}
			// Check for existence
			public bool Exists ()
			{
				return ! (owner.GetAttribute (info) == null);
			}
			// Remove this attribute from  the tree
			public void Remove ()
			{
				owner.RemoveAttribute (info);
			}
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute (info); } }
		} // MemberAttribute_ApprovalYear
		/// <summary>
		/// Accessor for the AuthorizedStatus attribute, as text or as an
		/// InvoiceAuthorizationStatus.EnumValues member, with three facet positions in its
		/// enumeration.
		/// </summary>
		public class MemberAttribute_AuthorizedStatus
		{
			// Constructor for internal use
			public MemberAttribute_AuthorizedStatus (Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			// Public methods
			public string Value {
				get { return XmlTreeOperations.CastToString (XmlTreeOperations.FindAttribute (owner.Node, info), info); }
				set { XmlTreeOperations.SetValue (owner.Node, info, value); }
			}
			// Check for existence
			public bool Exists ()
			{
				return ! (owner.GetAttribute (info) == null);
			}
			// Remove this attribute from  the tree
			public void Remove ()
			{
				owner.RemoveAttribute (info);
			}
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute (info); } }
			public InvoiceAuthorizationStatus.EnumValues EnumerationValue {
				// The same facet lookup as InvoiceStatus2, over start 0 and count 3, but the
				// result is cast to InvoiceAuthorizationStatus.EnumValues.
				get { return (InvoiceAuthorizationStatus.EnumValues)Altova.Xml.TypeBase.GetEnumerationIndex (info, XmlTreeOperations.CastToString (XmlTreeOperations.FindAttribute (owner.Node, info), info), 0, 3); }
				// Values 0 to 2 store the facet text at that position; anything outside that range
				// throws IndexOutOfRangeException and leaves the attribute as it was.
				set { if ((int)value >= 0 && (int)value < 3) XmlTreeOperations.SetValue (owner.Node, info, info.DataType.facets [(int)value].stringValue); else throw new System.IndexOutOfRangeException (); }
			}
		} // MemberAttribute_AuthorizedStatus
		/// <summary>
		/// Accessor for the AuthorizedDate attribute as an Altova.Types.DateTime. The code does not
		/// tie it to AuthorizedStatus, so a date can be set or removed whatever the status text
		/// says.
		/// </summary>
		public class MemberAttribute_AuthorizedDate
		{
			// Constructor for internal use
			public MemberAttribute_AuthorizedDate (Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			// Public methods
			public Altova.Types.DateTime Value {
				get { return XmlTreeOperations.CastToDateTime (XmlTreeOperations.FindAttribute (owner.Node, info), info); }
				set { XmlTreeOperations.SetValue (owner.Node, info, value); }
			}
			// Check for existence
			public bool Exists ()
			{
				return ! (owner.GetAttribute (info) == null);
			}
			// Remove this attribute from  the tree
			public void Remove ()
			{
				owner.RemoveAttribute (info);
			}
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute (info); } }
		} // MemberAttribute_AuthorizedDate
		/// <summary>
		/// Accessor for the AdvancePayment attribute as a decimal; the amount is not subtracted
		/// from or compared with Total anywhere in this class.
		/// </summary>
		public class MemberAttribute_AdvancePayment
		{
			// Constructor for internal use
			public MemberAttribute_AdvancePayment (Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			// Public methods
			public decimal Value {
				get { return XmlTreeOperations.CastToDecimal (XmlTreeOperations.FindAttribute (owner.Node, info), info); }
				set { XmlTreeOperations.SetValue (owner.Node, info, value); }
			}
			// Check for existence
			public bool Exists ()
			{
				return ! (owner.GetAttribute (info) == null);
			}
			// Remove this attribute from  the tree
			public void Remove ()
			{
				owner.RemoveAttribute (info);
			}
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute (info); } }
		} // MemberAttribute_AdvancePayment
		/// <summary>
		/// Accessor for the CurrencyConversion attribute as a decimal; it is stored beside
		/// ExchangeRate, and neither is applied to any amount by this code.
		/// </summary>
		public class MemberAttribute_CurrencyConversion
		{
			// Constructor for internal use
			public MemberAttribute_CurrencyConversion (Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			// Public methods
			public decimal Value {
				get { return XmlTreeOperations.CastToDecimal (XmlTreeOperations.FindAttribute (owner.Node, info), info); }
				set { XmlTreeOperations.SetValue (owner.Node, info, value); }
			}
			// Check for existence
			public bool Exists ()
			{
				return ! (owner.GetAttribute (info) == null);
			}
			// Remove this attribute from  the tree
			public void Remove ()
			{
				owner.RemoveAttribute (info);
			}
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute (info); } }
		} // MemberAttribute_CurrencyConversion
		/// <summary>
		/// Accessor for the ExchangeRate attribute as a decimal; like every amount here it is
		/// parsed on each read, with any parse failure coming from CastToDecimal.
		/// </summary>
		public class MemberAttribute_ExchangeRate
		{
			// Constructor for internal use
			public MemberAttribute_ExchangeRate (Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			// Public methods
			public decimal Value {
				get { return XmlTreeOperations.CastToDecimal (XmlTreeOperations.FindAttribute (owner.Node, info), info); }
				set { XmlTreeOperations.SetValue (owner.Node, info, value); }
			}
			// Check for existence
			public bool Exists ()
			{
				return ! (owner.GetAttribute (info) == null);
			}
			// Remove this attribute from  the tree
			public void Remove ()
			{
				owner.RemoveAttribute (info);
			}
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute (info); } }
		} // MemberAttribute_ExchangeRate
		/// <summary>
		/// Accessor for the EstimatePaymentDate attribute as an Altova.Types.DateTime, kept
		/// independent of PaymentDate; no ordering between the two dates is checked.
		/// </summary>
		public class MemberAttribute_EstimatePaymentDate
		{
			// Constructor for internal use
			public MemberAttribute_EstimatePaymentDate (Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			// Public methods
			public Altova.Types.DateTime Value {
				get { return XmlTreeOperations.CastToDateTime (XmlTreeOperations.FindAttribute (owner.Node, info), info); }
				set { XmlTreeOperations.SetValue (owner.Node, info, value); }
			}
			// Check for existence
			public bool Exists ()
			{
				return ! (owner.GetAttribute (info) == null);
			}
			// Remove this attribute from  the tree
			public void Remove ()
			{
				owner.RemoveAttribute (info);
			}
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute (info); } }
		} // MemberAttribute_EstimatePaymentDate
		/// <summary>
		/// Accessor for the PaymentDate attribute as an Altova.Types.DateTime, with the same live
		/// read and overload-selected write as the other date attributes.
		/// </summary>
		public class MemberAttribute_PaymentDate
		{
			// Constructor for internal use
			public MemberAttribute_PaymentDate (Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			// Public methods
			public Altova.Types.DateTime Value {
				get { return XmlTreeOperations.CastToDateTime (XmlTreeOperations.FindAttribute (owner.Node, info), info); }
				set { XmlTreeOperations.SetValue (owner.Node, info, value); }
			}
			// Check for existence
			public bool Exists ()
			{
				return ! (owner.GetAttribute (info) == null);
			}
			// Remove this attribute from  the tree
			public void Remove ()
			{
				owner.RemoveAttribute (info);
			}
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute (info); } }
		} // MemberAttribute_PaymentDate
		/// <summary>
		/// Accessor for the Taxes attribute as a decimal amount; the class does not compute it from
		/// the item collections.
		/// </summary>
		public class MemberAttribute_Taxes
		{
			// Constructor for internal use
			public MemberAttribute_Taxes (Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			// Public methods
			public decimal Value {
				get { return XmlTreeOperations.CastToDecimal (XmlTreeOperations.FindAttribute (owner.Node, info), info); }
				set { XmlTreeOperations.SetValue (owner.Node, info, value); }
			}
			// Check for existence
			public bool Exists ()
			{
				return ! (owner.GetAttribute (info) == null);
			}
			// Remove this attribute from  the tree
			public void Remove ()
			{
				owner.RemoveAttribute (info);
			}
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute (info); } }
		} // MemberAttribute_Taxes
		/// <summary>
		/// Accessor for Retentions, the last attribute member, as a decimal; after it come the
		/// child-element accessors, which expose collections instead of single values.
		/// </summary>
		public class MemberAttribute_Retentions
		{
			// Constructor for internal use
			public MemberAttribute_Retentions (Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			// Public methods
			public decimal Value {
				get { return XmlTreeOperations.CastToDecimal (XmlTreeOperations.FindAttribute (owner.Node, info), info); }
				set { XmlTreeOperations.SetValue (owner.Node, info, value); }
			}
			// Check for existence
			public bool Exists ()
			{
				return ! (owner.GetAttribute (info) == null);
			}
			// Remove this attribute from  the tree
			public void Remove ()
			{
				owner.RemoveAttribute (info);
			}
			public Altova.Xml.Meta.Attribute Info { get { return new Altova.Xml.Meta.Attribute (info); } }
		} // MemberAttribute_Retentions
		/// <summary>
		/// Collection view over the Company child elements, each yielded as an Entity wrapper. Like
		/// every element accessor it holds only the owner and MemberInfo, and each member delegates
		/// to a TypeBase method given that MemberInfo.
		/// </summary>
		public class MemberElement_Company : System.Collections.IEnumerable
		{
			// Constructor for internal use
			public MemberElement_Company (Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			// Collection methods
			public Entity this [int i] { get { return At (i); } }
			/// <summary>
			/// Asks the owner for the child at the given position and wraps it in a new Entity;
			/// what happens for a position outside 0 to Count minus one is decided by GetElementAt.
			/// </summary>
			public Entity At (int index)
			{
				// A new wrapper is built on every call, so At(0) called twice returns two separate
				// Entity objects.
				return new Entity (owner.GetElementAt (info, index));
			}
			/// <summary>
			/// Shortcut for the first Company child, fetched through GetElementFirst rather than by
			/// index; on an empty collection the result depends on what that method returns.
			/// </summary>
			public Entity First {
				get {
					return new Entity (owner.GetElementFirst (info));
				}
			}
			/// <summary>
			/// The last Company child, found through GetElementLast; after an Append it is the
			/// element that Append just made if CreateElement adds children at the end.
			/// </summary>
			public Entity Last {
				get {
					return new Entity (owner.GetElementLast (info));
				}
			}
			/// <summary>
			/// Creates a new Company child through CreateElement and returns it already wrapped;
			/// the caller fills it through the returned Entity, whose changes land in the same
			/// tree.
			/// </summary>
			public Entity Append ()
			{
				return new Entity (owner.CreateElement (info));
			}
			/// <summary>
			/// Counts the children on each call, so Exists costs the same as Count; it is true only
			/// when at least one Company element is present.
			/// </summary>
			public bool Exists {
				get {
					return Count > 0;
				}
			}
			/// <summary>
			/// The number comes from CountElement at the moment of the call; when removing by index
			/// in a loop, read Count again, because each removal shifts later positions down.
			/// </summary>
			public int Count { get { return owner.CountElement (info); } }
			/// <summary>
			/// Takes no position, unlike RemoveAt, and leaves the choice of which Company children
			/// to remove to RemoveElement.
			/// </summary>
			public void Remove ()
			{
				owner.RemoveElement (info);
			}
			/// <summary>
			/// Removes one child by its position; wrappers already handed out for other children
			/// keep pointing at their own nodes.
			/// </summary>
			public void RemoveAt (int index)
			{
				owner.RemoveElementAt (info, index);
			}
			/// <summary>
			/// GetElements collects the matching children of the owner's node, and
			/// Entity.Enumerator wraps each one as it is reached, which lets foreach work on this
			/// accessor.
			/// </summary>
			public System.Collections.IEnumerator GetEnumerator () { return new Entity.Enumerator (XmlTreeOperations.GetElements (owner.Node, info).GetEnumerator ()); }
			/// <summary>
			/// Schema description of the Company element member; a new Meta.Element is built on
			/// each get.
			/// </summary>
			public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element (info); } }
			
			/// <summary>
			/// The shared pair every member above relies on; neither field changes after
			/// construction, so the accessor stays bound to one owner and one member for its whole
			/// life.
			/// </summary>
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
		} // MemberElement_Company
		/// <summary>
		/// Collection view over the Incoterm2 children, each wrapped as IncotermType; its members
		/// follow the same owner-delegating pattern as Company.
		/// </summary>
		public class MemberElement_Incoterm2 : System.Collections.IEnumerable
		{
			// Constructor for internal use
			public MemberElement_Incoterm2 (Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			// Collection methods
			public IncotermType this [int i] { get { return At (i); } }
			public IncotermType At (int index)
			{
				return new IncotermType (owner.GetElementAt (info, index));
			}
			public IncotermType First {
				get {
					return new IncotermType (owner.GetElementFirst (info));
				}
			}
			public IncotermType Last {
				get {
					return new IncotermType (owner.GetElementLast (info));
				}
			}
			public IncotermType Append ()
			{
				return new IncotermType (owner.CreateElement (info));
			}
			public bool Exists {
				get {
					return Count > 0;
				}
			}
			public int Count { get { return owner.CountElement (info); } }
			public void Remove ()
			{
				owner.RemoveElement (info);
			}
			public void RemoveAt (int index)
			{
				owner.RemoveElementAt (info, index);
			}
			/// <summary>
			/// Enumeration yields IncotermType wrappers built one by one by IncotermType.Enumerator
			/// from the nodes GetElements returns.
			/// </summary>
			public System.Collections.IEnumerator GetEnumerator () { return new IncotermType.Enumerator (XmlTreeOperations.GetElements (owner.Node, info).GetEnumerator ()); }
			public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element (info); } }
			
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
		} // MemberElement_Incoterm2
		/// <summary>
		/// Collection view over the Currency2 children, each wrapped as a Currency object.
		/// </summary>
		public class MemberElement_Currency2 : System.Collections.IEnumerable
		{
			// Constructor for internal use
			public MemberElement_Currency2 (Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			// Collection methods
			public Currency this [int i] { get { return At (i); } }
			public Currency At (int index)
			{
				return new Currency (owner.GetElementAt (info, index));
			}
			public Currency First {
				get {
					return new Currency (owner.GetElementFirst (info));
				}
			}
			public Currency Last {
				get {
					return new Currency (owner.GetElementLast (info));
				}
			}
			public Currency Append ()
			{
				return new Currency (owner.CreateElement (info));
			}
			public bool Exists {
				get {
					return Count > 0;
				}
			}
			public int Count { get { return owner.CountElement (info); } }
			public void Remove ()
			{
				owner.RemoveElement (info);
			}
			public void RemoveAt (int index)
			{
				owner.RemoveElementAt (info, index);
			}
			public System.Collections.IEnumerator GetEnumerator () { return new Currency.Enumerator (XmlTreeOperations.GetElements (owner.Node, info).GetEnumerator ()); }
			public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element (info); } }
			
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
		} // MemberElement_Currency2
		/// <summary>
		/// Collection view over the Seler children, each wrapped as a User; AuthorizedBy uses the
		/// same User item type for a different member.
		/// </summary>
		public class MemberElement_Seler : System.Collections.IEnumerable
		{
			// Constructor for internal use
			public MemberElement_Seler (Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			// Collection methods
			public User this [int i] { get { return At (i); } }
			public User At (int index)
			{
				return new User (owner.GetElementAt (info, index));
			}
			public User First {
				get {
					return new User (owner.GetElementFirst (info));
				}
			}
			public User Last {
				get {
					return new User (owner.GetElementLast (info));
				}
			}
			public User Append ()
			{
				return new User (owner.CreateElement (info));
			}
			public bool Exists {
				get {
					return Count > 0;
				}
			}
			public int Count { get { return owner.CountElement (info); } }
			public void Remove ()
			{
				owner.RemoveElement (info);
			}
			public void RemoveAt (int index)
			{
				owner.RemoveElementAt (info, index);
			}
			public System.Collections.IEnumerator GetEnumerator () { return new User.Enumerator (XmlTreeOperations.GetElements (owner.Node, info).GetEnumerator ()); }
			public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element (info); } }
			
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
		} // MemberElement_Seler
		/// <summary>
		/// Collection view over DestinationLocation children wrapped as CompanyLocation;
		/// CustomerLocation and SupplierLocation reuse that item type, yet each reads a separate
		/// element member through its own MemberInfo.
		/// </summary>
		public class MemberElement_DestinationLocation : System.Collections.IEnumerable
		{
			// Constructor for internal use
			public MemberElement_DestinationLocation (Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			// Collection methods
			public CompanyLocation this [int i] { get { return At (i); } }
			public CompanyLocation At (int index)
			{
				return new CompanyLocation (owner.GetElementAt (info, index));
			}
			public CompanyLocation First {
				get {
					return new CompanyLocation (owner.GetElementFirst (info));
				}
			}
			public CompanyLocation Last {
				get {
					return new CompanyLocation (owner.GetElementLast (info));
				}
			}
			public CompanyLocation Append ()
			{
				return new CompanyLocation (owner.CreateElement (info));
			}
			public bool Exists {
				get {
					return Count > 0;
				}
			}
			public int Count { get { return owner.CountElement (info); } }
			public void Remove ()
			{
				owner.RemoveElement (info);
			}
			public void RemoveAt (int index)
			{
				owner.RemoveElementAt (info, index);
			}
			/// <summary>
			/// Enumerates only DestinationLocation elements: the MemberInfo passed to GetElements
			/// keeps the customer and supplier locations out, though they share the same wrapper
			/// type.
			/// </summary>
			public System.Collections.IEnumerator GetEnumerator () { return new CompanyLocation.Enumerator (XmlTreeOperations.GetElements (owner.Node, info).GetEnumerator ()); }
			public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element (info); } }
			
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
		} // MemberElement_DestinationLocation
		/// <summary>
		/// Collection view over CustomerLocation children, also wrapped as CompanyLocation;
		/// appending here adds an element of this member only.
		/// </summary>
		public class MemberElement_CustomerLocation : System.Collections.IEnumerable
		{
			// Constructor for internal use
			public MemberElement_CustomerLocation (Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			// Collection methods
			public CompanyLocation this [int i] { get { return At (i); } }
			public CompanyLocation At (int index)
			{
				return new CompanyLocation (owner.GetElementAt (info, index));
			}
			public CompanyLocation First {
				get {
					return new CompanyLocation (owner.GetElementFirst (info));
				}
			}
			public CompanyLocation Last {
				get {
					return new CompanyLocation (owner.GetElementLast (info));
				}
			}
			public CompanyLocation Append ()
			{
				return new CompanyLocation (owner.CreateElement (info));
			}
			public bool Exists {
				get {
					return Count > 0;
				}
			}
			public int Count { get { return owner.CountElement (info); } }
			public void Remove ()
			{
				owner.RemoveElement (info);
			}
			public void RemoveAt (int index)
			{
				owner.RemoveElementAt (info, index);
			}
			public System.Collections.IEnumerator GetEnumerator () { return new CompanyLocation.Enumerator (XmlTreeOperations.GetElements (owner.Node, info).GetEnumerator ()); }
			public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element (info); } }
			
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
		} // MemberElement_CustomerLocation
		/// <summary>
		/// Collection view over SupplierLocation children wrapped as CompanyLocation, independent
		/// of the destination and customer collections.
		/// </summary>
		public class MemberElement_SupplierLocation : System.Collections.IEnumerable
		{
			// Constructor for internal use
			public MemberElement_SupplierLocation (Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			// Collection methods
			public CompanyLocation this [int i] { get { return At (i); } }
			public CompanyLocation At (int index)
			{
				return new CompanyLocation (owner.GetElementAt (info, index));
			}
			public CompanyLocation First {
				get {
					return new CompanyLocation (owner.GetElementFirst (info));
				}
			}
			public CompanyLocation Last {
				get {
					return new CompanyLocation (owner.GetElementLast (info));
				}
			}
			public CompanyLocation Append ()
			{
				return new CompanyLocation (owner.CreateElement (info));
			}
			public bool Exists {
				get {
					return Count > 0;
				}
			}
			public int Count { get { return owner.CountElement (info); } }
			public void Remove ()
			{
				owner.RemoveElement (info);
			}
			public void RemoveAt (int index)
			{
				owner.RemoveElementAt (info, index);
			}
			public System.Collections.IEnumerator GetEnumerator () { return new CompanyLocation.Enumerator (XmlTreeOperations.GetElements (owner.Node, info).GetEnumerator ()); }
			public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element (info); } }
			
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
		} // MemberElement_SupplierLocation
		/// <summary>
		/// Collection view over CompanyLocation2 children; unlike the three location members above,
		/// its items are wrapped as Location, not CompanyLocation.
		/// </summary>
		public class MemberElement_CompanyLocation2 : System.Collections.IEnumerable
		{
			// Constructor for internal use
			public MemberElement_CompanyLocation2 (Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			// Collection methods
			public Location this [int i] { get { return At (i); } }
			public Location At (int index)
			{
				return new Location (owner.GetElementAt (info, index));
			}
			public Location First {
				get {
					return new Location (owner.GetElementFirst (info));
				}
			}
			public Location Last {
				get {
					return new Location (owner.GetElementLast (info));
				}
			}
			public Location Append ()
			{
				return new Location (owner.CreateElement (info));
			}
			public bool Exists {
				get {
					return Count > 0;
				}
			}
			public int Count { get { return owner.CountElement (info); } }
			public void Remove ()
			{
				owner.RemoveElement (info);
			}
			public void RemoveAt (int index)
			{
				owner.RemoveElementAt (info, index);
			}
			public System.Collections.IEnumerator GetEnumerator () { return new Location.Enumerator (XmlTreeOperations.GetElements (owner.Node, info).GetEnumerator ()); }
			public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element (info); } }
			
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
		} // MemberElement_CompanyLocation2
		/// <summary>
		/// Collection view over the Carrier children, wrapped as Entity like Company but bound to a
		/// different MemberInfo, so the two collections never mix.
		/// </summary>
		public class MemberElement_Carrier : System.Collections.IEnumerable
		{
			// Constructor for internal use
			public MemberElement_Carrier (Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			// Collection methods
			public Entity this [int i] { get { return At (i); } }
			public Entity At (int index)
			{
				return new Entity (owner.GetElementAt (info, index));
			}
			public Entity First {
				get {
					return new Entity (owner.GetElementFirst (info));
				}
			}
			public Entity Last {
				get {
					return new Entity (owner.GetElementLast (info));
				}
			}
			public Entity Append ()
			{
				return new Entity (owner.CreateElement (info));
			}
			public bool Exists {
				get {
					return Count > 0;
				}
			}
			public int Count { get { return owner.CountElement (info); } }
			public void Remove ()
			{
				owner.RemoveElement (info);
			}
			public void RemoveAt (int index)
			{
				owner.RemoveElementAt (info, index);
			}
			public System.Collections.IEnumerator GetEnumerator () { return new Entity.Enumerator (XmlTreeOperations.GetElements (owner.Node, info).GetEnumerator ()); }
			public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element (info); } }
			
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
		} // MemberElement_Carrier
		/// <summary>
		/// Collection view over the AuthorizedBy children, each wrapped as a User; nothing here
		/// ties them to the AuthorizedStatus or AuthorizedDate attributes.
		/// </summary>
		public class MemberElement_AuthorizedBy : System.Collections.IEnumerable
		{
			// Constructor for internal use
			public MemberElement_AuthorizedBy (Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			// Collection methods
			public User this [int i] { get { return At (i); } }
			public User At (int index)
			{
				return new User (owner.GetElementAt (info, index));
			}
			public User First {
				get {
					return new User (owner.GetElementFirst (info));
				}
			}
			public User Last {
				get {
					return new User (owner.GetElementLast (info));
				}
			}
			public User Append ()
			{
				return new User (owner.CreateElement (info));
			}
			public bool Exists {
				get {
					return Count > 0;
				}
			}
			public int Count { get { return owner.CountElement (info); } }
			public void Remove ()
			{
				owner.RemoveElement (info);
			}
			public void RemoveAt (int index)
			{
				owner.RemoveElementAt (info, index);
			}
			public System.Collections.IEnumerator GetEnumerator () { return new User.Enumerator (XmlTreeOperations.GetElements (owner.Node, info).GetEnumerator ()); }
			public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element (info); } }
			
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
		} // MemberElement_AuthorizedBy
		/// <summary>
		/// Collection view over AuthorizedReason children, each wrapped in the namespace's
		/// xs.stringType, so the text of each reason is read through that wrapper rather than
		/// returned as a string.
		/// </summary>
		public class MemberElement_AuthorizedReason : System.Collections.IEnumerable
		{
			// Constructor for internal use
			public MemberElement_AuthorizedReason (Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			// Collection methods
			public XmlV2Class.GoodsTransferProof.xs.stringType this [int i] { get { return At (i); } }
			public XmlV2Class.GoodsTransferProof.xs.stringType At (int index)
			{
				// The fully qualified name points to the xs.stringType declared in
				// XmlV2Class.GoodsTransferProof.xs.
				return new XmlV2Class.GoodsTransferProof.xs.stringType (owner.GetElementAt (info, index));
			}
			public XmlV2Class.GoodsTransferProof.xs.stringType First {
				get {
					return new XmlV2Class.GoodsTransferProof.xs.stringType (owner.GetElementFirst (info));
				}
			}
			public XmlV2Class.GoodsTransferProof.xs.stringType Last {
				get {
					return new XmlV2Class.GoodsTransferProof.xs.stringType (owner.GetElementLast (info));
				}
			}
			public XmlV2Class.GoodsTransferProof.xs.stringType Append ()
			{
				return new XmlV2Class.GoodsTransferProof.xs.stringType (owner.CreateElement (info));
			}
			public bool Exists {
				get {
					return Count > 0;
				}
			}
			public int Count { get { return owner.CountElement (info); } }
			public void Remove ()
			{
				owner.RemoveElement (info);
			}
			public void RemoveAt (int index)
			{
				owner.RemoveElementAt (info, index);
			}
			public System.Collections.IEnumerator GetEnumerator () { return new XmlV2Class.GoodsTransferProof.xs.stringType.Enumerator (XmlTreeOperations.GetElements (owner.Node, info).GetEnumerator ()); }
			public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element (info); } }
			
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
		} // MemberElement_AuthorizedReason
		/// <summary>
		/// Collection view over the Contract2 children, each wrapped as a Contract.
		/// </summary>
		public class MemberElement_Contract2 : System.Collections.IEnumerable
		{
			// Constructor for internal use
			public MemberElement_Contract2 (Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			// Collection methods
			public Contract this [int i] { get { return At (i); } }
			public Contract At (int index)
			{
				return new Contract (owner.GetElementAt (info, index));
			}
			public Contract First {
				get {
					return new Contract (owner.GetElementFirst (info));
				}
			}
			public Contract Last {
				get {
					return new Contract (owner.GetElementLast (info));
				}
			}
			public Contract Append ()
			{
				return new Contract (owner.CreateElement (info));
			}
			public bool Exists {
				get {
					return Count > 0;
				}
			}
			public int Count { get { return owner.CountElement (info); } }
			public void Remove ()
			{
				owner.RemoveElement (info);
			}
			public void RemoveAt (int index)
			{
				owner.RemoveElementAt (info, index);
			}
			public System.Collections.IEnumerator GetEnumerator () { return new Contract.Enumerator (XmlTreeOperations.GetElements (owner.Node, info).GetEnumerator ()); }
			public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element (info); } }
			
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
		} // MemberElement_Contract2
		/// <summary>
		/// Collection view over the ReplacedBy children; in this class their nodes are wrapped as
		/// PurchaseInvoice, not SalesInvoice, so callers get the PurchaseInvoice API for each item.
		/// </summary>
		public class MemberElement_ReplacedBy : System.Collections.IEnumerable
		{
			// Constructor for internal use
			public MemberElement_ReplacedBy (Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			// Collection methods
			public PurchaseInvoice this [int i] { get { return At (i); } }
			public PurchaseInvoice At (int index)
			{
				return new PurchaseInvoice (owner.GetElementAt (info, index));
			}
			public PurchaseInvoice First {
				get {
					return new PurchaseInvoice (owner.GetElementFirst (info));
				}
			}
			public PurchaseInvoice Last {
				get {
					return new PurchaseInvoice (owner.GetElementLast (info));
				}
			}
			public PurchaseInvoice Append ()
			{
				return new PurchaseInvoice (owner.CreateElement (info));
			}
			public bool Exists {
				get {
					return Count > 0;
				}
			}
			public int Count { get { return owner.CountElement (info); } }
			public void Remove ()
			{
				owner.RemoveElement (info);
			}
			public void RemoveAt (int index)
			{
				owner.RemoveElementAt (info, index);
			}
			/// <summary>
			/// PurchaseInvoice.Enumerator does the per-node wrapping during a foreach, matching the
			/// type that At, First and Last return.
			/// </summary>
			public System.Collections.IEnumerator GetEnumerator () { return new PurchaseInvoice.Enumerator (XmlTreeOperations.GetElements (owner.Node, info).GetEnumerator ()); }
			public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element (info); } }
			
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
		} // MemberElement_ReplacedBy
		/// <summary>
		/// Collection view over the PaymentTerm children, each wrapped as Payment_Term.
		/// </summary>
		public class MemberElement_PaymentTerm : System.Collections.IEnumerable
		{
			// Constructor for internal use
			public MemberElement_PaymentTerm (Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			// Collection methods
			public Payment_Term this [int i] { get { return At (i); } }
			public Payment_Term At (int index)
			{
				return new Payment_Term (owner.GetElementAt (info, index));
			}
			public Payment_Term First {
				get {
					return new Payment_Term (owner.GetElementFirst (info));
				}
			}
			public Payment_Term Last {
				get {
					return new Payment_Term (owner.GetElementLast (info));
				}
			}
			public Payment_Term Append ()
			{
				return new Payment_Term (owner.CreateElement (info));
			}
			public bool Exists {
				get {
					return Count > 0;
				}
			}
			public int Count { get { return owner.CountElement (info); } }
			public void Remove ()
			{
				owner.RemoveElement (info);
			}
			public void RemoveAt (int index)
			{
				owner.RemoveElementAt (info, index);
			}
			public System.Collections.IEnumerator GetEnumerator () { return new Payment_Term.Enumerator (XmlTreeOperations.GetElements (owner.Node, info).GetEnumerator ()); }
			public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element (info); } }
			
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
		} // MemberElement_PaymentTerm
		/// <summary>
		/// Collection view over Comments children wrapped as xs.stringType, like AuthorizedReason;
		/// each comment is a separate child element, and Append adds one more instead of replacing
		/// text.
		/// </summary>
		public class MemberElement_Comments : System.Collections.IEnumerable
		{
			// Constructor for internal use
			public MemberElement_Comments (Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			// Collection methods
			public XmlV2Class.GoodsTransferProof.xs.stringType this [int i] { get { return At (i); } }
			public XmlV2Class.GoodsTransferProof.xs.stringType At (int index)
			{
				return new XmlV2Class.GoodsTransferProof.xs.stringType (owner.GetElementAt (info, index));
			}
			public XmlV2Class.GoodsTransferProof.xs.stringType First {
				get {
					return new XmlV2Class.GoodsTransferProof.xs.stringType (owner.GetElementFirst (info));
				}
			}
			public XmlV2Class.GoodsTransferProof.xs.stringType Last {
				get {
					return new XmlV2Class.GoodsTransferProof.xs.stringType (owner.GetElementLast (info));
				}
			}
			public XmlV2Class.GoodsTransferProof.xs.stringType Append ()
			{
				return new XmlV2Class.GoodsTransferProof.xs.stringType (owner.CreateElement (info));
			}
			public bool Exists {
				get {
					return Count > 0;
				}
			}
			public int Count { get { return owner.CountElement (info); } }
			public void Remove ()
			{
				owner.RemoveElement (info);
			}
			public void RemoveAt (int index)
			{
				owner.RemoveElementAt (info, index);
			}
			public System.Collections.IEnumerator GetEnumerator () { return new XmlV2Class.GoodsTransferProof.xs.stringType.Enumerator (XmlTreeOperations.GetElements (owner.Node, info).GetEnumerator ()); }
			public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element (info); } }
			
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
		} // MemberElement_Comments
		/// <summary>
		/// Collection view over MaterialItems children, each wrapped as MaterialItemsType3; totals
		/// on the invoice are not recomputed when items are appended or removed.
		/// </summary>
		public class MemberElement_MaterialItems : System.Collections.IEnumerable
		{
			// Constructor for internal use
			public MemberElement_MaterialItems (Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			// Collection methods
			public MaterialItemsType3 this [int i] { get { return At (i); } }
			public MaterialItemsType3 At (int index)
			{
				return new MaterialItemsType3 (owner.GetElementAt (info, index));
			}
			public MaterialItemsType3 First {
				get {
					return new MaterialItemsType3 (owner.GetElementFirst (info));
				}
			}
			public MaterialItemsType3 Last {
				get {
					return new MaterialItemsType3 (owner.GetElementLast (info));
				}
			}
			public MaterialItemsType3 Append ()
			{
				return new MaterialItemsType3 (owner.CreateElement (info));
			}
			public bool Exists {
				get {
					return Count > 0;
				}
			}
			public int Count { get { return owner.CountElement (info); } }
			public void Remove ()
			{
				owner.RemoveElement (info);
			}
			public void RemoveAt (int index)
			{
				owner.RemoveElementAt (info, index);
			}
			public System.Collections.IEnumerator GetEnumerator () { return new MaterialItemsType3.Enumerator (XmlTreeOperations.GetElements (owner.Node, info).GetEnumerator ()); }
			public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element (info); } }
			
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
		} // MemberElement_MaterialItems
		/// <summary>
		/// Collection view over ServiceItems children wrapped as ServiceItemsType3, kept apart from
		/// the material items by its own MemberInfo.
		/// </summary>
		public class MemberElement_ServiceItems : System.Collections.IEnumerable
		{
			// Constructor for internal use
			public MemberElement_ServiceItems (Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			// Collection methods
			public ServiceItemsType3 this [int i] { get { return At (i); } }
			public ServiceItemsType3 At (int index)
			{
				return new ServiceItemsType3 (owner.GetElementAt (info, index));
			}
			public ServiceItemsType3 First {
				get {
					return new ServiceItemsType3 (owner.GetElementFirst (info));
				}
			}
			public ServiceItemsType3 Last {
				get {
					return new ServiceItemsType3 (owner.GetElementLast (info));
				}
			}
			public ServiceItemsType3 Append ()
			{
				return new ServiceItemsType3 (owner.CreateElement (info));
			}
			public bool Exists {
				get {
					return Count > 0;
				}
			}
			public int Count { get { return owner.CountElement (info); } }
			public void Remove ()
			{
				owner.RemoveElement (info);
			}
			public void RemoveAt (int index)
			{
				owner.RemoveElementAt (info, index);
			}
			public System.Collections.IEnumerator GetEnumerator () { return new ServiceItemsType3.Enumerator (XmlTreeOperations.GetElements (owner.Node, info).GetEnumerator ()); }
			public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element (info); } }
			
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
		} // MemberElement_ServiceItems
		/// <summary>
		/// Collection view over the File children, each wrapped as AttachedDocument; it is the last
		/// member built by instantiateMembers.
		/// </summary>
		public class MemberElement_File : System.Collections.IEnumerable
		{
			// Constructor for internal use
			public MemberElement_File (Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			// Collection methods
			public AttachedDocument this [int i] { get { return At (i); } }
			public AttachedDocument At (int index)
			{
				return new AttachedDocument (owner.GetElementAt (info, index));
			}
			public AttachedDocument First {
				get {
					return new AttachedDocument (owner.GetElementFirst (info));
				}
			}
			public AttachedDocument Last {
				get {
					return new AttachedDocument (owner.GetElementLast (info));
				}
			}
			public AttachedDocument Append ()
			{
				return new AttachedDocument (owner.CreateElement (info));
			}
			public bool Exists {
				get {
					return Count > 0;
				}
			}
			public int Count { get { return owner.CountElement (info); } }
			public void Remove ()
			{
				owner.RemoveElement (info);
			}
			public void RemoveAt (int index)
			{
				owner.RemoveElementAt (info, index);
			}
			/// <summary>
			/// As in every element accessor, each item is wrapped only when the enumerator reaches
			/// it, here by AttachedDocument.Enumerator.
			/// </summary>
			public System.Collections.IEnumerator GetEnumerator () { return new AttachedDocument.Enumerator (XmlTreeOperations.GetElements (owner.Node, info).GetEnumerator ()); }
			public Altova.Xml.Meta.Element Info { get { return new Altova.Xml.Meta.Element (info); } }
			
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
		} // MemberElement_File
	}
}
