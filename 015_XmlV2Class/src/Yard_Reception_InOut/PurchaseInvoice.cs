/*
 * Gives typed read and write access to a purchase-invoice XML node through the Altova.Xml library,
 * keeping no copy of the data. The constructor builds one accessor object per schema attribute and
 * per child element, each holding this instance as owner plus its binder MemberInfo. Every
 * accessor reads or writes owner.Node at the moment it is called, so all of them share the one
 * XmlNode and any change is visible to the others straight away. Attribute accessors convert text
 * to and from a CLR type. Element accessors return fresh wrapper objects for matching children,
 * and the nested Enumerator turns raw nodes back into PurchaseInvoice wrappers when the children
 * are themselves invoices.
 */
using System;
using System.Xml;
using System.Collections;
using System.Collections.Generic;
using Altova.Types;
using Altova.TypeInfo;
using Altova.Xml;
using Xml = Altova.Xml;


namespace XmlV2Class.Yard_Reception_InOut
{
	/// <summary>
	/// A typed view over one XmlNode: it stores no values of its own beyond what TypeBase keeps, so
	/// two PurchaseInvoice objects built on the same node read and write the same data.
	/// </summary>
	public class PurchaseInvoice : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Attribute accessors, one per schema attribute; each stays null until instantiateMembers
		/// runs in the constructor, so none can be used on a half-built instance.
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
		/// Child element accessors; unlike the attribute fields these expose counts and indexed
		/// access, because the code treats each element member as a sequence that may hold zero,
		/// one or several children.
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
		public MemberElement_ReplacedBy ReplacedBy;
		public MemberElement_PaymentTerm PaymentTerm;
		public MemberElement_Comments Comments;
		public MemberElement_MaterialItems MaterialItems;
		public MemberElement_ServiceItems ServiceItems;
		public MemberElement_File File;
		/// <summary>
		/// Builds a new ComplexType descriptor on every read by indexing the binder's type table,
		/// so callers comparing results get equal content but distinct objects.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				// The cast turns the named type-index constant into the integer slot in
				// binder.Types; the constant and the table must agree or the wrong schema type is
				// returned.
				return new Altova.Xml.Meta.ComplexType(Yard_Reception_InOut_TypeInfo.binder.Types[(int) Yard_Reception_InOut_TypeInfo._altova_ti_altova_PurchaseInvoice]);
			}
		}

		/// <summary>
		/// Passes the node to TypeBase first and only then creates the accessors, so by the time
		/// any accessor exists the owner it captures is fully constructed.
		/// </summary>
		public PurchaseInvoice(XmlNode init) : base(init)
		{
			// Without this call every public field stays null and any member access throws a
			// NullReferenceException.
			instantiateMembers();
		}
		
		/// <summary>
		/// Creates one accessor per member, each given this instance as owner and the MemberInfo
		/// looked up by its own index constant in binder.Members; the order of assignments has no
		/// effect, as the accessors do not depend on one another.
		/// </summary>
		void instantiateMembers()
		{
			// The pattern repeated below: the cast integer selects the MemberInfo slot, and that
			// MemberInfo later tells XmlTreeOperations which attribute name, namespace and data
			// type to use.
			InvoiceNumber = new MemberAttribute_InvoiceNumber(this, Yard_Reception_InOut_TypeInfo.binder.Members[(int) Yard_Reception_InOut_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_InvoiceNumber]);
			InvoiceDate = new MemberAttribute_InvoiceDate(this, Yard_Reception_InOut_TypeInfo.binder.Members[(int) Yard_Reception_InOut_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_InvoiceDate]);
			Temporary = new MemberAttribute_Temporary(this, Yard_Reception_InOut_TypeInfo.binder.Members[(int) Yard_Reception_InOut_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_Temporary]);
			InvoiceType2 = new MemberAttribute_InvoiceType2(this, Yard_Reception_InOut_TypeInfo.binder.Members[(int) Yard_Reception_InOut_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_InvoiceType2]);
			Subtotal = new MemberAttribute_Subtotal(this, Yard_Reception_InOut_TypeInfo.binder.Members[(int) Yard_Reception_InOut_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_Subtotal]);
			Total = new MemberAttribute_Total(this, Yard_Reception_InOut_TypeInfo.binder.Members[(int) Yard_Reception_InOut_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_Total]);
			InvoiceStatus2 = new MemberAttribute_InvoiceStatus2(this, Yard_Reception_InOut_TypeInfo.binder.Members[(int) Yard_Reception_InOut_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_InvoiceStatus2]);
			ControlNumber = new MemberAttribute_ControlNumber(this, Yard_Reception_InOut_TypeInfo.binder.Members[(int) Yard_Reception_InOut_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_ControlNumber]);
			Serie = new MemberAttribute_Serie(this, Yard_Reception_InOut_TypeInfo.binder.Members[(int) Yard_Reception_InOut_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_Serie]);
			eDocument = new MemberAttribute_eDocument(this, Yard_Reception_InOut_TypeInfo.binder.Members[(int) Yard_Reception_InOut_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_eDocument]);
			TransitNumber = new MemberAttribute_TransitNumber(this, Yard_Reception_InOut_TypeInfo.binder.Members[(int) Yard_Reception_InOut_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_TransitNumber]);
			Certificate = new MemberAttribute_Certificate(this, Yard_Reception_InOut_TypeInfo.binder.Members[(int) Yard_Reception_InOut_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_Certificate]);
			ApprovalNumber = new MemberAttribute_ApprovalNumber(this, Yard_Reception_InOut_TypeInfo.binder.Members[(int) Yard_Reception_InOut_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_ApprovalNumber]);
			ApprovalYear = new MemberAttribute_ApprovalYear(this, Yard_Reception_InOut_TypeInfo.binder.Members[(int) Yard_Reception_InOut_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_ApprovalYear]);
			AuthorizedStatus = new MemberAttribute_AuthorizedStatus(this, Yard_Reception_InOut_TypeInfo.binder.Members[(int) Yard_Reception_InOut_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_AuthorizedStatus]);
			AuthorizedDate = new MemberAttribute_AuthorizedDate(this, Yard_Reception_InOut_TypeInfo.binder.Members[(int) Yard_Reception_InOut_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_AuthorizedDate]);
			AdvancePayment = new MemberAttribute_AdvancePayment(this, Yard_Reception_InOut_TypeInfo.binder.Members[(int) Yard_Reception_InOut_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_AdvancePayment]);
			CurrencyConversion = new MemberAttribute_CurrencyConversion(this, Yard_Reception_InOut_TypeInfo.binder.Members[(int) Yard_Reception_InOut_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_CurrencyConversion]);
			ExchangeRate = new MemberAttribute_ExchangeRate(this, Yard_Reception_InOut_TypeInfo.binder.Members[(int) Yard_Reception_InOut_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_ExchangeRate]);
			EstimatePaymentDate = new MemberAttribute_EstimatePaymentDate(this, Yard_Reception_InOut_TypeInfo.binder.Members[(int) Yard_Reception_InOut_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_EstimatePaymentDate]);
			PaymentDate = new MemberAttribute_PaymentDate(this, Yard_Reception_InOut_TypeInfo.binder.Members[(int) Yard_Reception_InOut_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_PaymentDate]);
			Taxes = new MemberAttribute_Taxes(this, Yard_Reception_InOut_TypeInfo.binder.Members[(int) Yard_Reception_InOut_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_Taxes]);
			Retentions = new MemberAttribute_Retentions(this, Yard_Reception_InOut_TypeInfo.binder.Members[(int) Yard_Reception_InOut_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_Retentions]);
			// From here the accessors wrap child elements rather than attributes; they use the
			// same owner and binder lookup but expose element-collection operations.
			Company = new MemberElement_Company(this, Yard_Reception_InOut_TypeInfo.binder.Members[(int) Yard_Reception_InOut_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_Company]);
			Incoterm2 = new MemberElement_Incoterm2(this, Yard_Reception_InOut_TypeInfo.binder.Members[(int) Yard_Reception_InOut_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_Incoterm2]);
			Currency2 = new MemberElement_Currency2(this, Yard_Reception_InOut_TypeInfo.binder.Members[(int) Yard_Reception_InOut_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_Currency2]);
			Buyer = new MemberElement_Buyer(this, Yard_Reception_InOut_TypeInfo.binder.Members[(int) Yard_Reception_InOut_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_Buyer]);
			DestinationLocation = new MemberElement_DestinationLocation(this, Yard_Reception_InOut_TypeInfo.binder.Members[(int) Yard_Reception_InOut_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_DestinationLocation]);
			CustomerLocation = new MemberElement_CustomerLocation(this, Yard_Reception_InOut_TypeInfo.binder.Members[(int) Yard_Reception_InOut_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_CustomerLocation]);
			SupplierLocation = new MemberElement_SupplierLocation(this, Yard_Reception_InOut_TypeInfo.binder.Members[(int) Yard_Reception_InOut_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_SupplierLocation]);
			CompanyLocation2 = new MemberElement_CompanyLocation2(this, Yard_Reception_InOut_TypeInfo.binder.Members[(int) Yard_Reception_InOut_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_CompanyLocation2]);
			Carrier = new MemberElement_Carrier(this, Yard_Reception_InOut_TypeInfo.binder.Members[(int) Yard_Reception_InOut_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_Carrier]);
			AuthorizedBy = new MemberElement_AuthorizedBy(this, Yard_Reception_InOut_TypeInfo.binder.Members[(int) Yard_Reception_InOut_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_AuthorizedBy]);
			AuthorizedReason = new MemberElement_AuthorizedReason(this, Yard_Reception_InOut_TypeInfo.binder.Members[(int) Yard_Reception_InOut_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_AuthorizedReason]);
			Contract2 = new MemberElement_Contract2(this, Yard_Reception_InOut_TypeInfo.binder.Members[(int) Yard_Reception_InOut_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_Contract2]);
			ReplacedBy = new MemberElement_ReplacedBy(this, Yard_Reception_InOut_TypeInfo.binder.Members[(int) Yard_Reception_InOut_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_ReplacedBy]);
			PaymentTerm = new MemberElement_PaymentTerm(this, Yard_Reception_InOut_TypeInfo.binder.Members[(int) Yard_Reception_InOut_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_PaymentTerm]);
			Comments = new MemberElement_Comments(this, Yard_Reception_InOut_TypeInfo.binder.Members[(int) Yard_Reception_InOut_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_Comments]);
			MaterialItems = new MemberElement_MaterialItems(this, Yard_Reception_InOut_TypeInfo.binder.Members[(int) Yard_Reception_InOut_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_MaterialItems]);
			ServiceItems = new MemberElement_ServiceItems(this, Yard_Reception_InOut_TypeInfo.binder.Members[(int) Yard_Reception_InOut_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_ServiceItems]);
			// The last element accessor; adding a schema member means adding a field, a nested
			// accessor class and a line here, or the new field stays null.
			File = new MemberElement_File(this, Yard_Reception_InOut_TypeInfo.binder.Members[(int) Yard_Reception_InOut_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_File]);
		}

		
		/// <summary>
		/// Adapts a plain node enumerator so that foreach over ReplacedBy yields PurchaseInvoice
		/// objects instead of raw XmlNode values.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner) {}

			/// <summary>
			/// Creates a new wrapper on each read of Current, so reading it twice for the same
			/// position yields two distinct objects over one node.
			/// </summary>
			public override object  Current
			{
				get
				{
					// The cast expects the inner enumerator to produce XmlNode items; anything
					// else makes it throw InvalidCastException.
					return new PurchaseInvoice((XmlNode)InnerCurrent);
				}
			}
		}
		
		
		/// <summary>
		/// Marks the node with an xsi:type attribute naming PurchaseInvoice, which lets a reader
		/// tell the concrete type where an element may hold more than one type.
		/// </summary>
		public void SetXsiType()
		{
			// The attribute is written in the XMLSchema-instance namespace, and its value is a
			// qualified name built with only a local name and no namespace argument.
			XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("PurchaseInvoice"));
		}


		/// <summary>
		/// Accessor for a string attribute; every call goes to owner.Node, so the result reflects
		/// the node's current state and not a value held when the accessor was made.
		/// </summary>
		public class MemberAttribute_InvoiceNumber
		{
			/// <summary>
			/// The invoice wrapper whose Node is read and changed; it is set once in the
			/// constructor.
			/// </summary>
			TypeBase owner;
			/// <summary>
			/// Describes which attribute this accessor handles and its data type; the Cast and
			/// SetValue calls need it to find and format the attribute.
			/// </summary>
			MemberInfo info;

			public MemberAttribute_InvoiceNumber(TypeBase owner, MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// The getter finds the attribute on owner.Node and converts it with CastToString; the
			/// setter hands the string to SetValue, which formats it according to info.
			/// </summary>
			public string Value
			{
				get
				{
					return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
			
				set
				{
					XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}

			/// <summary>
			/// Tests the raw attribute lookup against null, so this only says whether the attribute
			/// is present on the node, not whether its text is valid.
			/// </summary>
			public bool Exists()
			{
				return owner.GetAttribute(info) != null;
			}
			
			/// <summary>
			/// Deletes the attribute from the owner node; a later Exists call then returns false.
			/// </summary>
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}
			
			
			/// <summary>
			/// Builds a new metadata wrapper around info on each read, for callers that need the
			/// attribute's schema description.
			/// </summary>
			public Xml.Meta.Attribute Info
			{
				get
				{
					return new Xml.Meta.Attribute(info);
				}
			}
		}
		
		/// <summary>
		/// Same attribute pattern as InvoiceNumber, except Value converts through CastToDateTime
		/// and accepts an Altova.Types.DateTime on set.
		/// </summary>
		public class MemberAttribute_InvoiceDate
		{
			TypeBase owner;
			MemberInfo info;

			public MemberAttribute_InvoiceDate(TypeBase owner, MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// Reads parse the attribute text as a date-time via CastToDateTime; writes pass the
			/// Altova DateTime to SetValue, which turns it back into text using info.
			/// </summary>
			public Altova.Types.DateTime Value
			{
				get
				{
					return XmlTreeOperations.CastToDateTime(XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
			
				set
				{
					XmlTreeOperations.SetValue(owner.Node, info, value);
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
			
			
			public Xml.Meta.Attribute Info
			{
				get
				{
					return new Xml.Meta.Attribute(info);
				}
			}
		}
		
		/// <summary>
		/// Attribute accessor whose Value is a bool, read through CastToBool and written back
		/// through SetValue.
		/// </summary>
		public class MemberAttribute_Temporary
		{
			TypeBase owner;
			MemberInfo info;

			public MemberAttribute_Temporary(TypeBase owner, MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// The bool returned depends only on the attribute text that CastToBool converts; use
			/// Exists to tell a missing attribute apart from a stored false.
			/// </summary>
			public bool Value
			{
				get
				{
					return XmlTreeOperations.CastToBool(XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
			
				set
				{
					XmlTreeOperations.SetValue(owner.Node, info, value);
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
			
			
			public Xml.Meta.Attribute Info
			{
				get
				{
					return new Xml.Meta.Attribute(info);
				}
			}
		}
		
		/// <summary>
		/// String attribute that also offers an enumeration view, mapping the stored text to
		/// InvoiceType.EnumValues and back through the data type's facet list.
		/// </summary>
		public class MemberAttribute_InvoiceType2
		{
			TypeBase owner;
			MemberInfo info;

			public MemberAttribute_InvoiceType2(TypeBase owner, MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// Value gives the raw text, so it can also read or write strings that are not among
			/// the enumeration facets, which EnumerationValue cannot do.
			/// </summary>
			public string Value
			{
				get
				{
					return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
			
				set
				{
					XmlTreeOperations.SetValue(owner.Node, info, value);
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
			
			
			public Xml.Meta.Attribute Info
			{
				get
				{
					return new Xml.Meta.Attribute(info);
				}
			}
			
			/// <summary>
			/// Maps between the enum and the facet strings held in info.DataType.facets; enum value
			/// n corresponds to facet n + 1.
			/// </summary>
			public InvoiceType.EnumValues EnumerationValue
			{
				get
				{
					// Reads the attribute as a string and asks GetEnumerationIndex for its
					// position; the 1 and 8 passed here match the setter's facet offset of one and
					// its bound of eight values.
					return (InvoiceType.EnumValues) GetEnumerationIndex(info, XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info), 1, 8);
				}
			
				set
				{
					// Only enum values 0 to 7 are accepted: for example value 0 writes
					// facets[1].stringValue and value 7 writes facets[8]; a value of 8 or a
					// negative cast throws IndexOutOfRangeException before the node is touched.
					if ((int) value >= 0 && (int) value < 8)
						XmlTreeOperations.SetValue(owner.Node, info, info.DataType.facets[(int) value + 1].stringValue);
					else
						throw new IndexOutOfRangeException();
				}
			}
		}
		
		/// <summary>
		/// Decimal attribute accessor: Value parses through CastToDecimal and writes the decimal
		/// back with SetValue.
		/// </summary>
		public class MemberAttribute_Subtotal
		{
			TypeBase owner;
			MemberInfo info;

			public MemberAttribute_Subtotal(TypeBase owner, MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// Decimal keeps the attribute's base-ten digits exactly, so reading and writing back
			/// an amount does not add binary rounding error.
			/// </summary>
			public decimal Value
			{
				get
				{
					return XmlTreeOperations.CastToDecimal(XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
			
				set
				{
					XmlTreeOperations.SetValue(owner.Node, info, value);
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
			
			
			public Xml.Meta.Attribute Info
			{
				get
				{
					return new Xml.Meta.Attribute(info);
				}
			}
		}
		
		/// <summary>
		/// Decimal attribute with the same read, write, Exists and Remove behaviour as Subtotal;
		/// the code does not link it to Subtotal, Taxes or Retentions, so setting one leaves the
		/// others as they are.
		/// </summary>
		public class MemberAttribute_Total
		{
			TypeBase owner;
			MemberInfo info;

			public MemberAttribute_Total(TypeBase owner, MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public decimal Value
			{
				get
				{
					return XmlTreeOperations.CastToDecimal(XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
			
				set
				{
					XmlTreeOperations.SetValue(owner.Node, info, value);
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
			
			
			public Xml.Meta.Attribute Info
			{
				get
				{
					return new Xml.Meta.Attribute(info);
				}
			}
		}
		
		/// <summary>
		/// String attribute with an enumeration view over InvoiceStatus.EnumValues, built like
		/// InvoiceType2 but with three allowed values.
		/// </summary>
		public class MemberAttribute_InvoiceStatus2
		{
			TypeBase owner;
			MemberInfo info;

			public MemberAttribute_InvoiceStatus2(TypeBase owner, MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// Raw text access; it neither checks nor limits the string to the three facet values.
			/// </summary>
			public string Value
			{
				get
				{
					return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
			
				set
				{
					XmlTreeOperations.SetValue(owner.Node, info, value);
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
			
			
			public Xml.Meta.Attribute Info
			{
				get
				{
					return new Xml.Meta.Attribute(info);
				}
			}
			
			/// <summary>
			/// Converts between the stored text and InvoiceStatus.EnumValues using the facet list,
			/// where enum position n uses facet n + 1.
			/// </summary>
			public InvoiceStatus.EnumValues EnumerationValue
			{
				get
				{
					// The 1 and 3 mirror the setter: facets begin at index 1, and three values
					// follow.
					return (InvoiceStatus.EnumValues) GetEnumerationIndex(info, XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info), 1, 3);
				}
			
				set
				{
					// Accepts only 0, 1 or 2: value 2 writes facets[3].stringValue, while 3 or any
					// negative value throws IndexOutOfRangeException and leaves the node
					// unchanged.
					if ((int) value >= 0 && (int) value < 3)
						XmlTreeOperations.SetValue(owner.Node, info, info.DataType.facets[(int) value + 1].stringValue);
					else
						throw new IndexOutOfRangeException();
				}
			}
		}
		
		/// <summary>
		/// Plain string attribute accessor; reads and writes go straight to owner.Node through
		/// CastToString and SetValue.
		/// </summary>
		public class MemberAttribute_ControlNumber
		{
			TypeBase owner;
			MemberInfo info;

			public MemberAttribute_ControlNumber(TypeBase owner, MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public string Value
			{
				get
				{
					return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
			
				set
				{
					XmlTreeOperations.SetValue(owner.Node, info, value);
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
			
			
			public Xml.Meta.Attribute Info
			{
				get
				{
					return new Xml.Meta.Attribute(info);
				}
			}
		}
		
		/// <summary>
		/// String attribute accessor built the same way as ControlNumber, with no enumeration
		/// mapping.
		/// </summary>
		public class MemberAttribute_Serie
		{
			TypeBase owner;
			MemberInfo info;

			public MemberAttribute_Serie(TypeBase owner, MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public string Value
			{
				get
				{
					return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
			
				set
				{
					XmlTreeOperations.SetValue(owner.Node, info, value);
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
			
			
			public Xml.Meta.Attribute Info
			{
				get
				{
					return new Xml.Meta.Attribute(info);
				}
			}
		}
		
		/// <summary>
		/// String attribute accessor; Exists and Remove work on the attribute's presence only,
		/// whatever text it holds.
		/// </summary>
		public class MemberAttribute_eDocument
		{
			TypeBase owner;
			MemberInfo info;

			public MemberAttribute_eDocument(TypeBase owner, MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public string Value
			{
				get
				{
					return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
			
				set
				{
					XmlTreeOperations.SetValue(owner.Node, info, value);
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
			
			
			public Xml.Meta.Attribute Info
			{
				get
				{
					return new Xml.Meta.Attribute(info);
				}
			}
		}
		
		/// <summary>
		/// String attribute accessor with the common Value, Exists, Remove and Info members.
		/// </summary>
		public class MemberAttribute_TransitNumber
		{
			TypeBase owner;
			MemberInfo info;

			public MemberAttribute_TransitNumber(TypeBase owner, MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public string Value
			{
				get
				{
					return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
			
				set
				{
					XmlTreeOperations.SetValue(owner.Node, info, value);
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
			
			
			public Xml.Meta.Attribute Info
			{
				get
				{
					return new Xml.Meta.Attribute(info);
				}
			}
		}
		
		/// <summary>
		/// Binary attribute accessor: Value is a byte array, read through CastToBinary and written
		/// through SetValue, which encodes the bytes as text according to info's data type.
		/// </summary>
		public class MemberAttribute_Certificate
		{
			TypeBase owner;
			MemberInfo info;

			public MemberAttribute_Certificate(TypeBase owner, MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// Each read decodes the attribute text again through CastToBinary, and writing means
			/// assigning a new array through the setter, which hands it to SetValue.
			/// </summary>
			public byte[] Value
			{
				get
				{
					return XmlTreeOperations.CastToBinary(XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
			
				set
				{
					XmlTreeOperations.SetValue(owner.Node, info, value);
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
			
			
			public Xml.Meta.Attribute Info
			{
				get
				{
					return new Xml.Meta.Attribute(info);
				}
			}
		}
		
		/// <summary>
		/// String attribute accessor; any text format rules come from info at SetValue time, not
		/// from this class.
		/// </summary>
		public class MemberAttribute_ApprovalNumber
		{
			TypeBase owner;
			MemberInfo info;

			public MemberAttribute_ApprovalNumber(TypeBase owner, MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public string Value
			{
				get
				{
					return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
			
				set
				{
					XmlTreeOperations.SetValue(owner.Node, info, value);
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
			
			
			public Xml.Meta.Attribute Info
			{
				get
				{
					return new Xml.Meta.Attribute(info);
				}
			}
		}
		
		/// <summary>
		/// Decimal attribute accessor; the value is parsed with CastToDecimal, so a fractional or
		/// out-of-format text is handled by that conversion rather than here.
		/// </summary>
		public class MemberAttribute_ApprovalYear
		{
			TypeBase owner;
			MemberInfo info;

			public MemberAttribute_ApprovalYear(TypeBase owner, MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public decimal Value
			{
				get
				{
					return XmlTreeOperations.CastToDecimal(XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
			
				set
				{
					XmlTreeOperations.SetValue(owner.Node, info, value);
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
			
			
			public Xml.Meta.Attribute Info
			{
				get
				{
					return new Xml.Meta.Attribute(info);
				}
			}
		}
		
		/// <summary>
		/// String attribute with an enumeration view over InvoiceAuthorizationStatus.EnumValues,
		/// three values drawn from the data type's facets.
		/// </summary>
		public class MemberAttribute_AuthorizedStatus
		{
			TypeBase owner;
			MemberInfo info;

			public MemberAttribute_AuthorizedStatus(TypeBase owner, MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// Raw text form of the authorization status; writing here skips the enum range check
			/// done by EnumerationValue.
			/// </summary>
			public string Value
			{
				get
				{
					return XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
			
				set
				{
					XmlTreeOperations.SetValue(owner.Node, info, value);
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
			
			
			public Xml.Meta.Attribute Info
			{
				get
				{
					return new Xml.Meta.Attribute(info);
				}
			}
			
			/// <summary>
			/// Enum view of the attribute; enum position n matches facets[n + 1].
			/// </summary>
			public InvoiceAuthorizationStatus.EnumValues EnumerationValue
			{
				get
				{
					// Passes offset 1 and count 3 to GetEnumerationIndex, matching the facet slots
					// the setter writes from.
					return (InvoiceAuthorizationStatus.EnumValues) GetEnumerationIndex(info, XmlTreeOperations.CastToString(XmlTreeOperations.FindAttribute(owner.Node, info), info), 1, 3);
				}
			
				set
				{
					// Only 0 to 2 are allowed; value 1 writes facets[2].stringValue, and anything
					// outside throws IndexOutOfRangeException.
					if ((int) value >= 0 && (int) value < 3)
						XmlTreeOperations.SetValue(owner.Node, info, info.DataType.facets[(int) value + 1].stringValue);
					else
						throw new IndexOutOfRangeException();
				}
			}
		}
		
		/// <summary>
		/// Date-time attribute accessor, read with CastToDateTime and written from an Altova
		/// DateTime.
		/// </summary>
		public class MemberAttribute_AuthorizedDate
		{
			TypeBase owner;
			MemberInfo info;

			public MemberAttribute_AuthorizedDate(TypeBase owner, MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public Altova.Types.DateTime Value
			{
				get
				{
					return XmlTreeOperations.CastToDateTime(XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
			
				set
				{
					XmlTreeOperations.SetValue(owner.Node, info, value);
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
			
			
			public Xml.Meta.Attribute Info
			{
				get
				{
					return new Xml.Meta.Attribute(info);
				}
			}
		}
		
		/// <summary>
		/// Decimal attribute accessor with the shared attribute pattern.
		/// </summary>
		public class MemberAttribute_AdvancePayment
		{
			TypeBase owner;
			MemberInfo info;

			public MemberAttribute_AdvancePayment(TypeBase owner, MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public decimal Value
			{
				get
				{
					return XmlTreeOperations.CastToDecimal(XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
			
				set
				{
					XmlTreeOperations.SetValue(owner.Node, info, value);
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
			
			
			public Xml.Meta.Attribute Info
			{
				get
				{
					return new Xml.Meta.Attribute(info);
				}
			}
		}
		
		/// <summary>
		/// Decimal attribute accessor; its value is stored and read on its own, apart from
		/// ExchangeRate and the other decimal attributes.
		/// </summary>
		public class MemberAttribute_CurrencyConversion
		{
			TypeBase owner;
			MemberInfo info;

			public MemberAttribute_CurrencyConversion(TypeBase owner, MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public decimal Value
			{
				get
				{
					return XmlTreeOperations.CastToDecimal(XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
			
				set
				{
					XmlTreeOperations.SetValue(owner.Node, info, value);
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
			
			
			public Xml.Meta.Attribute Info
			{
				get
				{
					return new Xml.Meta.Attribute(info);
				}
			}
		}
		
		/// <summary>
		/// Decimal attribute accessor; nothing here applies the rate to any other amount on the
		/// invoice.
		/// </summary>
		public class MemberAttribute_ExchangeRate
		{
			TypeBase owner;
			MemberInfo info;

			public MemberAttribute_ExchangeRate(TypeBase owner, MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public decimal Value
			{
				get
				{
					return XmlTreeOperations.CastToDecimal(XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
			
				set
				{
					XmlTreeOperations.SetValue(owner.Node, info, value);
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
			
			
			public Xml.Meta.Attribute Info
			{
				get
				{
					return new Xml.Meta.Attribute(info);
				}
			}
		}
		
		/// <summary>
		/// Date-time attribute accessor; no ordering against PaymentDate or InvoiceDate is enforced
		/// here.
		/// </summary>
		public class MemberAttribute_EstimatePaymentDate
		{
			TypeBase owner;
			MemberInfo info;

			public MemberAttribute_EstimatePaymentDate(TypeBase owner, MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// Reads go through CastToDateTime each time, so a change made through another wrapper
			/// on the same node shows up at once.
			/// </summary>
			public Altova.Types.DateTime Value
			{
				get
				{
					return XmlTreeOperations.CastToDateTime(XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
			
				set
				{
					XmlTreeOperations.SetValue(owner.Node, info, value);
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
			
			
			public Xml.Meta.Attribute Info
			{
				get
				{
					return new Xml.Meta.Attribute(info);
				}
			}
		}
		
		/// <summary>
		/// Date-time attribute accessor following the same pattern as EstimatePaymentDate.
		/// </summary>
		public class MemberAttribute_PaymentDate
		{
			TypeBase owner;
			MemberInfo info;

			public MemberAttribute_PaymentDate(TypeBase owner, MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public Altova.Types.DateTime Value
			{
				get
				{
					return XmlTreeOperations.CastToDateTime(XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
			
				set
				{
					XmlTreeOperations.SetValue(owner.Node, info, value);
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
			
			
			public Xml.Meta.Attribute Info
			{
				get
				{
					return new Xml.Meta.Attribute(info);
				}
			}
		}
		
		/// <summary>
		/// Decimal attribute accessor; Total is not updated when this value changes.
		/// </summary>
		public class MemberAttribute_Taxes
		{
			TypeBase owner;
			MemberInfo info;

			public MemberAttribute_Taxes(TypeBase owner, MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public decimal Value
			{
				get
				{
					return XmlTreeOperations.CastToDecimal(XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
			
				set
				{
					XmlTreeOperations.SetValue(owner.Node, info, value);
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
			
			
			public Xml.Meta.Attribute Info
			{
				get
				{
					return new Xml.Meta.Attribute(info);
				}
			}
		}
		
		/// <summary>
		/// Decimal attribute accessor, the last attribute member of the invoice.
		/// </summary>
		public class MemberAttribute_Retentions
		{
			TypeBase owner;
			MemberInfo info;

			public MemberAttribute_Retentions(TypeBase owner, MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public decimal Value
			{
				get
				{
					return XmlTreeOperations.CastToDecimal(XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
			
				set
				{
					XmlTreeOperations.SetValue(owner.Node, info, value);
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
			
			
			public Xml.Meta.Attribute Info
			{
				get
				{
					return new Xml.Meta.Attribute(info);
				}
			}
		}
		

		/// <summary>
		/// Collection-style accessor for the Company child elements, each wrapped as an Entity;
		/// every member call goes back to owner.Node, so counts and indexes reflect the node's
		/// children at call time.
		/// </summary>
		public class MemberElement_Company : IEnumerable
		{
			TypeBase owner;
			MemberInfo info;

			public MemberElement_Company(TypeBase owner, MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// Indexer shortcut that simply defers to At, so both share the same index rules.
			/// </summary>
			public Entity this[int i]
			{
				get
				{
					return At(i);
				}
			}
			
			/// <summary>
			/// Fetches the child at a zero-based position among matching elements through
			/// GetElementAt and wraps it in a new Entity.
			/// </summary>
			public Entity At(int index)
			{
				return new Entity(owner.GetElementAt(info, index));
			}
			
			/// <summary>
			/// Wraps whatever GetElementFirst returns; callers that cannot be sure a child exists
			/// should check Exists first.
			/// </summary>
			public Entity First
			{
				get
				{
					return new Entity(owner.GetElementFirst(info));
				}
			}
			
			/// <summary>
			/// Wraps the result of GetElementLast in a new Entity, like First but from the other
			/// end.
			/// </summary>
			public Entity Last
			{
				get
				{
					return new Entity(owner.GetElementLast(info));
				}
			}
			
			/// <summary>
			/// Creates a new child for this member through owner.CreateElement and returns it
			/// already wrapped, ready for its own members to be set.
			/// </summary>
			public Entity Append()
			{
				return new Entity(owner.CreateElement(info));
			}

			/// <summary>
			/// Derived from Count, so it counts every matching child rather than stopping at the
			/// first one.
			/// </summary>
			public bool Exists
			{
				get
				{
					return Count > 0;
				}
			}

			/// <summary>
			/// Asks the owner to count matching child elements each time; the value is never
			/// cached, so it changes after Append, Remove or RemoveAt.
			/// </summary>
			public int Count
			{
				get
				{
					return owner.CountElement(info);
				}
			}

			/// <summary>
			/// Removes through RemoveElement, which takes no index; RemoveAt is the way to target
			/// one position.
			/// </summary>
			public void Remove()
			{
				owner.RemoveElement(info);
			}

			/// <summary>
			/// Removes one child by zero-based position; positions after it shift down by one, so
			/// removing in a loop should run from the highest index.
			/// </summary>
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}

			/// <summary>
			/// Builds an Entity.Enumerator over the child node list from
			/// XmlTreeOperations.GetElements, so foreach yields Entity objects.
			/// </summary>
			public IEnumerator GetEnumerator()
			{
				return new Entity.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			
				/// <summary>
				/// Returns a new element metadata wrapper around info on each read.
				/// </summary>
				public Xml.Meta.Element Info
				{
					get
					{
						return new Xml.Meta.Element(info);
					}
				}				
		}
		
		/// <summary>
		/// Element collection accessor whose items are IncotermType wrappers; same operations as
		/// Company.
		/// </summary>
		public class MemberElement_Incoterm2 : IEnumerable
		{
			TypeBase owner;
			MemberInfo info;

			public MemberElement_Incoterm2(TypeBase owner, MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// Indexer and At both wrap GetElementAt results as IncotermType.
			/// </summary>
			public IncotermType this[int i]
			{
				get
				{
					return At(i);
				}
			}
			
			public IncotermType At(int index)
			{
				return new IncotermType(owner.GetElementAt(info, index));
			}
			
			public IncotermType First
			{
				get
				{
					return new IncotermType(owner.GetElementFirst(info));
				}
			}
			
			public IncotermType Last
			{
				get
				{
					return new IncotermType(owner.GetElementLast(info));
				}
			}
			
			public IncotermType Append()
			{
				return new IncotermType(owner.CreateElement(info));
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

			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}

			public IEnumerator GetEnumerator()
			{
				// Enumeration uses IncotermType.Enumerator so foreach produces typed items instead
				// of XmlNode values.
				return new IncotermType.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			
				public Xml.Meta.Element Info
				{
					get
					{
						return new Xml.Meta.Element(info);
					}
				}				
		}
		
		/// <summary>
		/// Element collection accessor whose items are Currency wrappers.
		/// </summary>
		public class MemberElement_Currency2 : IEnumerable
		{
			TypeBase owner;
			MemberInfo info;

			public MemberElement_Currency2(TypeBase owner, MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public Currency this[int i]
			{
				get
				{
					return At(i);
				}
			}
			
			public Currency At(int index)
			{
				return new Currency(owner.GetElementAt(info, index));
			}
			
			public Currency First
			{
				get
				{
					return new Currency(owner.GetElementFirst(info));
				}
			}
			
			public Currency Last
			{
				get
				{
					return new Currency(owner.GetElementLast(info));
				}
			}
			
			/// <summary>
			/// Adds a Currency child through CreateElement; the code does not stop a caller from
			/// adding more than one.
			/// </summary>
			public Currency Append()
			{
				return new Currency(owner.CreateElement(info));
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

			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}

			public IEnumerator GetEnumerator()
			{
				return new Currency.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			
				public Xml.Meta.Element Info
				{
					get
					{
						return new Xml.Meta.Element(info);
					}
				}				
		}
		
		/// <summary>
		/// Element collection accessor whose items are User wrappers.
		/// </summary>
		public class MemberElement_Buyer : IEnumerable
		{
			TypeBase owner;
			MemberInfo info;

			public MemberElement_Buyer(TypeBase owner, MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public User this[int i]
			{
				get
				{
					return At(i);
				}
			}
			
			public User At(int index)
			{
				return new User(owner.GetElementAt(info, index));
			}
			
			public User First
			{
				get
				{
					return new User(owner.GetElementFirst(info));
				}
			}
			
			public User Last
			{
				get
				{
					return new User(owner.GetElementLast(info));
				}
			}
			
			public User Append()
			{
				return new User(owner.CreateElement(info));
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

			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}

			public IEnumerator GetEnumerator()
			{
				// User.Enumerator converts each raw child node into a User as the loop moves
				// along.
				return new User.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			
				public Xml.Meta.Element Info
				{
					get
					{
						return new Xml.Meta.Element(info);
					}
				}				
		}
		
		/// <summary>
		/// Element collection accessor with CompanyLocation items; CustomerLocation and
		/// SupplierLocation use the same item type but different MemberInfo, so each sees only its
		/// own children.
		/// </summary>
		public class MemberElement_DestinationLocation : IEnumerable
		{
			TypeBase owner;
			MemberInfo info;

			public MemberElement_DestinationLocation(TypeBase owner, MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public CompanyLocation this[int i]
			{
				get
				{
					return At(i);
				}
			}
			
			public CompanyLocation At(int index)
			{
				return new CompanyLocation(owner.GetElementAt(info, index));
			}
			
			public CompanyLocation First
			{
				get
				{
					return new CompanyLocation(owner.GetElementFirst(info));
				}
			}
			
			public CompanyLocation Last
			{
				get
				{
					return new CompanyLocation(owner.GetElementLast(info));
				}
			}
			
			public CompanyLocation Append()
			{
				return new CompanyLocation(owner.CreateElement(info));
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

			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}

			public IEnumerator GetEnumerator()
			{
				return new CompanyLocation.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			
				public Xml.Meta.Element Info
				{
					get
					{
						return new Xml.Meta.Element(info);
					}
				}				
		}
		
		/// <summary>
		/// Same CompanyLocation item type as DestinationLocation; only the info passed in by
		/// instantiateMembers tells the two apart.
		/// </summary>
		public class MemberElement_CustomerLocation : IEnumerable
		{
			TypeBase owner;
			MemberInfo info;

			public MemberElement_CustomerLocation(TypeBase owner, MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public CompanyLocation this[int i]
			{
				get
				{
					return At(i);
				}
			}
			
			public CompanyLocation At(int index)
			{
				return new CompanyLocation(owner.GetElementAt(info, index));
			}
			
			public CompanyLocation First
			{
				get
				{
					return new CompanyLocation(owner.GetElementFirst(info));
				}
			}
			
			public CompanyLocation Last
			{
				get
				{
					return new CompanyLocation(owner.GetElementLast(info));
				}
			}
			
			public CompanyLocation Append()
			{
				return new CompanyLocation(owner.CreateElement(info));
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

			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}

			public IEnumerator GetEnumerator()
			{
				return new CompanyLocation.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			
				public Xml.Meta.Element Info
				{
					get
					{
						return new Xml.Meta.Element(info);
					}
				}				
		}
		
		/// <summary>
		/// CompanyLocation collection for its own member; Remove here clears only children matching
		/// this info, not the other location members.
		/// </summary>
		public class MemberElement_SupplierLocation : IEnumerable
		{
			TypeBase owner;
			MemberInfo info;

			public MemberElement_SupplierLocation(TypeBase owner, MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public CompanyLocation this[int i]
			{
				get
				{
					return At(i);
				}
			}
			
			public CompanyLocation At(int index)
			{
				return new CompanyLocation(owner.GetElementAt(info, index));
			}
			
			public CompanyLocation First
			{
				get
				{
					return new CompanyLocation(owner.GetElementFirst(info));
				}
			}
			
			public CompanyLocation Last
			{
				get
				{
					return new CompanyLocation(owner.GetElementLast(info));
				}
			}
			
			public CompanyLocation Append()
			{
				return new CompanyLocation(owner.CreateElement(info));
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

			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}

			public IEnumerator GetEnumerator()
			{
				return new CompanyLocation.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			
				public Xml.Meta.Element Info
				{
					get
					{
						return new Xml.Meta.Element(info);
					}
				}				
		}
		
		/// <summary>
		/// Element collection accessor whose items are Location wrappers rather than
		/// CompanyLocation.
		/// </summary>
		public class MemberElement_CompanyLocation2 : IEnumerable
		{
			TypeBase owner;
			MemberInfo info;

			public MemberElement_CompanyLocation2(TypeBase owner, MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public Location this[int i]
			{
				get
				{
					return At(i);
				}
			}
			
			public Location At(int index)
			{
				return new Location(owner.GetElementAt(info, index));
			}
			
			public Location First
			{
				get
				{
					return new Location(owner.GetElementFirst(info));
				}
			}
			
			public Location Last
			{
				get
				{
					return new Location(owner.GetElementLast(info));
				}
			}
			
			public Location Append()
			{
				return new Location(owner.CreateElement(info));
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

			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}

			public IEnumerator GetEnumerator()
			{
				return new Location.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			
				public Xml.Meta.Element Info
				{
					get
					{
						return new Xml.Meta.Element(info);
					}
				}				
		}
		
		/// <summary>
		/// Element collection accessor with Entity items, built like Company but bound to its own
		/// member info.
		/// </summary>
		public class MemberElement_Carrier : IEnumerable
		{
			TypeBase owner;
			MemberInfo info;

			public MemberElement_Carrier(TypeBase owner, MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public Entity this[int i]
			{
				get
				{
					return At(i);
				}
			}
			
			public Entity At(int index)
			{
				return new Entity(owner.GetElementAt(info, index));
			}
			
			public Entity First
			{
				get
				{
					return new Entity(owner.GetElementFirst(info));
				}
			}
			
			public Entity Last
			{
				get
				{
					return new Entity(owner.GetElementLast(info));
				}
			}
			
			public Entity Append()
			{
				return new Entity(owner.CreateElement(info));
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

			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}

			public IEnumerator GetEnumerator()
			{
				return new Entity.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			
				public Xml.Meta.Element Info
				{
					get
					{
						return new Xml.Meta.Element(info);
					}
				}				
		}
		
		/// <summary>
		/// Element collection accessor with User items, built like Buyer but reading a different
		/// child element.
		/// </summary>
		public class MemberElement_AuthorizedBy : IEnumerable
		{
			TypeBase owner;
			MemberInfo info;

			public MemberElement_AuthorizedBy(TypeBase owner, MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public User this[int i]
			{
				get
				{
					return At(i);
				}
			}
			
			public User At(int index)
			{
				return new User(owner.GetElementAt(info, index));
			}
			
			public User First
			{
				get
				{
					return new User(owner.GetElementFirst(info));
				}
			}
			
			public User Last
			{
				get
				{
					return new User(owner.GetElementLast(info));
				}
			}
			
			public User Append()
			{
				return new User(owner.CreateElement(info));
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

			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}

			public IEnumerator GetEnumerator()
			{
				return new User.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			
				public Xml.Meta.Element Info
				{
					get
					{
						return new Xml.Meta.Element(info);
					}
				}				
		}
		
		/// <summary>
		/// Element collection accessor whose items are xs.stringType wrappers, used where the child
		/// element holds only text.
		/// </summary>
		public class MemberElement_AuthorizedReason : IEnumerable
		{
			TypeBase owner;
			MemberInfo info;

			public MemberElement_AuthorizedReason(TypeBase owner, MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public XmlV2Class.Yard_Reception_InOut.xs.stringType this[int i]
			{
				get
				{
					return At(i);
				}
			}
			
			/// <summary>
			/// Each item wraps the child node as xs.stringType; its text is read and set through
			/// that wrapper, not through this accessor.
			/// </summary>
			public XmlV2Class.Yard_Reception_InOut.xs.stringType At(int index)
			{
				return new XmlV2Class.Yard_Reception_InOut.xs.stringType(owner.GetElementAt(info, index));
			}
			
			public XmlV2Class.Yard_Reception_InOut.xs.stringType First
			{
				get
				{
					return new XmlV2Class.Yard_Reception_InOut.xs.stringType(owner.GetElementFirst(info));
				}
			}
			
			public XmlV2Class.Yard_Reception_InOut.xs.stringType Last
			{
				get
				{
					return new XmlV2Class.Yard_Reception_InOut.xs.stringType(owner.GetElementLast(info));
				}
			}
			
			public XmlV2Class.Yard_Reception_InOut.xs.stringType Append()
			{
				return new XmlV2Class.Yard_Reception_InOut.xs.stringType(owner.CreateElement(info));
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

			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}

			public IEnumerator GetEnumerator()
			{
				return new XmlV2Class.Yard_Reception_InOut.xs.stringType.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			
				public Xml.Meta.Element Info
				{
					get
					{
						return new Xml.Meta.Element(info);
					}
				}				
		}
		
		/// <summary>
		/// Element collection accessor whose items are Contract wrappers.
		/// </summary>
		public class MemberElement_Contract2 : IEnumerable
		{
			TypeBase owner;
			MemberInfo info;

			public MemberElement_Contract2(TypeBase owner, MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public Contract this[int i]
			{
				get
				{
					return At(i);
				}
			}
			
			public Contract At(int index)
			{
				return new Contract(owner.GetElementAt(info, index));
			}
			
			public Contract First
			{
				get
				{
					return new Contract(owner.GetElementFirst(info));
				}
			}
			
			public Contract Last
			{
				get
				{
					return new Contract(owner.GetElementLast(info));
				}
			}
			
			public Contract Append()
			{
				return new Contract(owner.CreateElement(info));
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

			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}

			public IEnumerator GetEnumerator()
			{
				return new Contract.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			
				public Xml.Meta.Element Info
				{
					get
					{
						return new Xml.Meta.Element(info);
					}
				}				
		}
		
		/// <summary>
		/// Element collection accessor whose items are themselves PurchaseInvoice objects, so an
		/// invoice can hold nested invoices, each with its own full set of accessors.
		/// </summary>
		public class MemberElement_ReplacedBy : IEnumerable
		{
			TypeBase owner;
			MemberInfo info;

			public MemberElement_ReplacedBy(TypeBase owner, MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			/// <summary>
			/// Each access builds a new PurchaseInvoice, which runs instantiateMembers again, so
			/// reading nested invoices in a loop creates a full set of accessor objects every time.
			/// </summary>
			public PurchaseInvoice this[int i]
			{
				get
				{
					return At(i);
				}
			}
			
			public PurchaseInvoice At(int index)
			{
				return new PurchaseInvoice(owner.GetElementAt(info, index));
			}
			
			public PurchaseInvoice First
			{
				get
				{
					return new PurchaseInvoice(owner.GetElementFirst(info));
				}
			}
			
			public PurchaseInvoice Last
			{
				get
				{
					return new PurchaseInvoice(owner.GetElementLast(info));
				}
			}
			
			/// <summary>
			/// Creates the nested child through CreateElement and wraps it in a new
			/// PurchaseInvoice; call SetXsiType on the result if the XML needs an explicit
			/// xsi:type.
			/// </summary>
			public PurchaseInvoice Append()
			{
				return new PurchaseInvoice(owner.CreateElement(info));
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

			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}

			/// <summary>
			/// Uses the nested PurchaseInvoice.Enumerator, which is why that internal class exists.
			/// </summary>
			public IEnumerator GetEnumerator()
			{
				return new PurchaseInvoice.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			
				public Xml.Meta.Element Info
				{
					get
					{
						return new Xml.Meta.Element(info);
					}
				}				
		}
		
		/// <summary>
		/// Element collection accessor whose items are Payment_Term wrappers.
		/// </summary>
		public class MemberElement_PaymentTerm : IEnumerable
		{
			TypeBase owner;
			MemberInfo info;

			public MemberElement_PaymentTerm(TypeBase owner, MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public Payment_Term this[int i]
			{
				get
				{
					return At(i);
				}
			}
			
			public Payment_Term At(int index)
			{
				return new Payment_Term(owner.GetElementAt(info, index));
			}
			
			public Payment_Term First
			{
				get
				{
					return new Payment_Term(owner.GetElementFirst(info));
				}
			}
			
			public Payment_Term Last
			{
				get
				{
					return new Payment_Term(owner.GetElementLast(info));
				}
			}
			
			public Payment_Term Append()
			{
				return new Payment_Term(owner.CreateElement(info));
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

			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}

			public IEnumerator GetEnumerator()
			{
				return new Payment_Term.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			
				public Xml.Meta.Element Info
				{
					get
					{
						return new Xml.Meta.Element(info);
					}
				}				
		}
		
		/// <summary>
		/// Text-only child collection like AuthorizedReason, with xs.stringType items; several
		/// comment elements can be appended and read in order.
		/// </summary>
		public class MemberElement_Comments : IEnumerable
		{
			TypeBase owner;
			MemberInfo info;

			public MemberElement_Comments(TypeBase owner, MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public XmlV2Class.Yard_Reception_InOut.xs.stringType this[int i]
			{
				get
				{
					return At(i);
				}
			}
			
			public XmlV2Class.Yard_Reception_InOut.xs.stringType At(int index)
			{
				return new XmlV2Class.Yard_Reception_InOut.xs.stringType(owner.GetElementAt(info, index));
			}
			
			public XmlV2Class.Yard_Reception_InOut.xs.stringType First
			{
				get
				{
					return new XmlV2Class.Yard_Reception_InOut.xs.stringType(owner.GetElementFirst(info));
				}
			}
			
			public XmlV2Class.Yard_Reception_InOut.xs.stringType Last
			{
				get
				{
					return new XmlV2Class.Yard_Reception_InOut.xs.stringType(owner.GetElementLast(info));
				}
			}
			
			public XmlV2Class.Yard_Reception_InOut.xs.stringType Append()
			{
				return new XmlV2Class.Yard_Reception_InOut.xs.stringType(owner.CreateElement(info));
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

			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}

			public IEnumerator GetEnumerator()
			{
				return new XmlV2Class.Yard_Reception_InOut.xs.stringType.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			
				public Xml.Meta.Element Info
				{
					get
					{
						return new Xml.Meta.Element(info);
					}
				}				
		}
		
		/// <summary>
		/// Element collection accessor whose items are MaterialItemsType wrappers.
		/// </summary>
		public class MemberElement_MaterialItems : IEnumerable
		{
			TypeBase owner;
			MemberInfo info;

			public MemberElement_MaterialItems(TypeBase owner, MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public MaterialItemsType this[int i]
			{
				get
				{
					return At(i);
				}
			}
			
			public MaterialItemsType At(int index)
			{
				return new MaterialItemsType(owner.GetElementAt(info, index));
			}
			
			public MaterialItemsType First
			{
				get
				{
					return new MaterialItemsType(owner.GetElementFirst(info));
				}
			}
			
			public MaterialItemsType Last
			{
				get
				{
					return new MaterialItemsType(owner.GetElementLast(info));
				}
			}
			
			public MaterialItemsType Append()
			{
				return new MaterialItemsType(owner.CreateElement(info));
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

			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}

			public IEnumerator GetEnumerator()
			{
				return new MaterialItemsType.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			
				public Xml.Meta.Element Info
				{
					get
					{
						return new Xml.Meta.Element(info);
					}
				}				
		}
		
		/// <summary>
		/// Element collection accessor whose items are ServiceItemsType wrappers.
		/// </summary>
		public class MemberElement_ServiceItems : IEnumerable
		{
			TypeBase owner;
			MemberInfo info;

			public MemberElement_ServiceItems(TypeBase owner, MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public ServiceItemsType this[int i]
			{
				get
				{
					return At(i);
				}
			}
			
			public ServiceItemsType At(int index)
			{
				return new ServiceItemsType(owner.GetElementAt(info, index));
			}
			
			public ServiceItemsType First
			{
				get
				{
					return new ServiceItemsType(owner.GetElementFirst(info));
				}
			}
			
			public ServiceItemsType Last
			{
				get
				{
					return new ServiceItemsType(owner.GetElementLast(info));
				}
			}
			
			public ServiceItemsType Append()
			{
				return new ServiceItemsType(owner.CreateElement(info));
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

			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}

			public IEnumerator GetEnumerator()
			{
				return new ServiceItemsType.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			
				public Xml.Meta.Element Info
				{
					get
					{
						return new Xml.Meta.Element(info);
					}
				}				
		}
		
		/// <summary>
		/// Element collection accessor whose items are AttachedDocument wrappers, the last member
		/// of the invoice.
		/// </summary>
		public class MemberElement_File : IEnumerable
		{
			TypeBase owner;
			MemberInfo info;

			public MemberElement_File(TypeBase owner, MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}

			public AttachedDocument this[int i]
			{
				get
				{
					return At(i);
				}
			}
			
			public AttachedDocument At(int index)
			{
				return new AttachedDocument(owner.GetElementAt(info, index));
			}
			
			public AttachedDocument First
			{
				get
				{
					return new AttachedDocument(owner.GetElementFirst(info));
				}
			}
			
			public AttachedDocument Last
			{
				get
				{
					return new AttachedDocument(owner.GetElementLast(info));
				}
			}
			
			/// <summary>
			/// Adds a new AttachedDocument child through CreateElement; fill in its members after
			/// this returns.
			/// </summary>
			public AttachedDocument Append()
			{
				return new AttachedDocument(owner.CreateElement(info));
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

			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}

			/// <summary>
			/// AttachedDocument.Enumerator wraps each matching child as the loop moves along; the
			/// list comes from GetElements at the moment the loop starts.
			/// </summary>
			public IEnumerator GetEnumerator()
			{
				return new AttachedDocument.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			
				public Xml.Meta.Element Info
				{
					get
					{
						return new Xml.Meta.Element(info);
					}
				}				
		}
		
	}
	
	
}
