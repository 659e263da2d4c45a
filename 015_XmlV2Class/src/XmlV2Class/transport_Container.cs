/*
 * Gives typed read-write access to one XML element node of the PurchaseInvoice complex type,
 * covering its attributes and its repeated child elements. Construction stores the node through
 * the base class, then builds one accessor object per schema member. Each accessor pairs a
 * back-reference to the wrapper with the member's type information, looked up by a fixed index in
 * the shared Transport_Document_Container_TypeInfo.binder tables. Attribute accessors convert
 * between attribute text and a .NET value on every read and write. Element accessors count, fetch,
 * append and remove children and wrap each one in its own schema type, which is how callers move
 * down into nested data.
 */
using System;
using System.Collections;
using System.Xml;

namespace XmlV2Class.Transport_Document_Container
{
	/// <summary>
	/// Every accessor reads and writes through owner.Node at the moment of the call and keeps no
	/// copy of any value, so the XML node is the only state the wrapper has. The MemberAttribute_
	/// and MemberElement_ classes below are nested inside this class, which is why the fields name
	/// them with the PurchaseInvoice. prefix.
	/// </summary>
	public class PurchaseInvoice: Altova.Xml.TypeBase
		{
			/// <summary>
			/// The 23 attribute accessor fields, from InvoiceNumber through Retentions, are public
			/// and writable, but they are only assigned in instantiateMembers. Each one pairs this
			/// wrapper with the MemberInfo of one attribute.
			/// </summary>
			public PurchaseInvoice.MemberAttribute_InvoiceNumber InvoiceNumber;
			/// <summary>
			/// Read and written as Altova.Types.DateTime rather than System.DateTime, as are
			/// AuthorizedDate, EstimatePaymentDate and PaymentDate.
			/// </summary>
			public PurchaseInvoice.MemberAttribute_InvoiceDate InvoiceDate;
			/// <summary>
			/// The only Boolean attribute here; its Value goes through CastToBool.
			/// </summary>
			public PurchaseInvoice.MemberAttribute_Temporary Temporary;
			/// <summary>
			/// Besides the string Value, this accessor offers EnumerationValue, which accepts eight
			/// members stored at facet positions 1 to 8.
			/// </summary>
			public PurchaseInvoice.MemberAttribute_InvoiceType2 InvoiceType2;
			/// <summary>
			/// Subtotal, Total, ApprovalYear, AdvancePayment, CurrencyConversion, ExchangeRate,
			/// Taxes and Retentions all read as System.Decimal. Nothing in this class derives one
			/// of these amounts from another; each is stored exactly as assigned.
			/// </summary>
			public PurchaseInvoice.MemberAttribute_Subtotal Subtotal;
			public PurchaseInvoice.MemberAttribute_Total Total;
			/// <summary>
			/// String attribute with a three-member EnumerationValue view, the same size as
			/// AuthorizedStatus.
			/// </summary>
			public PurchaseInvoice.MemberAttribute_InvoiceStatus2 InvoiceStatus2;
			public PurchaseInvoice.MemberAttribute_ControlNumber ControlNumber;
			public PurchaseInvoice.MemberAttribute_Serie Serie;
			public PurchaseInvoice.MemberAttribute_eDocument eDocument;
			public PurchaseInvoice.MemberAttribute_TransitNumber TransitNumber;
			/// <summary>
			/// The only binary attribute: its Value is a byte array converted by CastToBinary.
			/// </summary>
			public PurchaseInvoice.MemberAttribute_Certificate Certificate;
			public PurchaseInvoice.MemberAttribute_ApprovalNumber ApprovalNumber;
			/// <summary>
			/// Held as System.Decimal rather than an integer type, so code that needs an int must
			/// convert explicitly.
			/// </summary>
			public PurchaseInvoice.MemberAttribute_ApprovalYear ApprovalYear;
			/// <summary>
			/// String attribute with a three-member EnumerationValue view.
			/// </summary>
			public PurchaseInvoice.MemberAttribute_AuthorizedStatus AuthorizedStatus;
			public PurchaseInvoice.MemberAttribute_AuthorizedDate AuthorizedDate;
			public PurchaseInvoice.MemberAttribute_AdvancePayment AdvancePayment;
			public PurchaseInvoice.MemberAttribute_CurrencyConversion CurrencyConversion;
			public PurchaseInvoice.MemberAttribute_ExchangeRate ExchangeRate;
			public PurchaseInvoice.MemberAttribute_EstimatePaymentDate EstimatePaymentDate;
			public PurchaseInvoice.MemberAttribute_PaymentDate PaymentDate;
			public PurchaseInvoice.MemberAttribute_Taxes Taxes;
			public PurchaseInvoice.MemberAttribute_Retentions Retentions;
			/// <summary>
			/// The 18 element accessor fields, Company through File, each present every child
			/// element of one kind as a counted, indexed and enumerable sequence of wrapper
			/// objects.
			/// </summary>
			public PurchaseInvoice.MemberElement_Company Company;
			public PurchaseInvoice.MemberElement_Incoterm2 Incoterm2;
			public PurchaseInvoice.MemberElement_Currency2 Currency2;
			/// <summary>
			/// Buyer and AuthorizedBy share the User wrapper, and Company and Carrier share Entity.
			/// DestinationLocation, CustomerLocation and SupplierLocation share CompanyLocation,
			/// while CompanyLocation2 uses Location. Accessors that share a wrapper type differ
			/// only in the MemberInfo they were given.
			/// </summary>
			public PurchaseInvoice.MemberElement_Buyer Buyer;
			public PurchaseInvoice.MemberElement_DestinationLocation DestinationLocation;
			public PurchaseInvoice.MemberElement_CustomerLocation CustomerLocation;
			public PurchaseInvoice.MemberElement_SupplierLocation SupplierLocation;
			public PurchaseInvoice.MemberElement_CompanyLocation2 CompanyLocation2;
			public PurchaseInvoice.MemberElement_Carrier Carrier;
			public PurchaseInvoice.MemberElement_AuthorizedBy AuthorizedBy;
			/// <summary>
			/// AuthorizedReason and Comments wrap their children as xs.stringType rather than as a
			/// complex type.
			/// </summary>
			public PurchaseInvoice.MemberElement_AuthorizedReason AuthorizedReason;
			public PurchaseInvoice.MemberElement_Contract2 Contract2;
			/// <summary>
			/// Yields PurchaseInvoice wrappers, so an invoice can hold invoices. The nesting is
			/// only followed when a caller asks for one of those elements.
			/// </summary>
			public PurchaseInvoice.MemberElement_ReplacedBy ReplacedBy;
			public PurchaseInvoice.MemberElement_PaymentTerm PaymentTerm;
			public PurchaseInvoice.MemberElement_Comments Comments;
			public PurchaseInvoice.MemberElement_MaterialItems MaterialItems;
			public PurchaseInvoice.MemberElement_ServiceItems ServiceItems;
			public PurchaseInvoice.MemberElement_File File;

			#region Static information
			/// <summary>
			/// Schema-level description of this type. It reads no node, so it can be used without
			/// an instance.
			/// </summary>
			public static Altova.Xml.Meta.ComplexType StaticInfo
			{
				get
                {
                    // Fetches the type entry at its fixed index constant. The explicit cast throws
                    // InvalidCastException if that slot holds some other kind of type info.
                    Altova.TypeInfo.ComplexTypeInfo t = (Altova.TypeInfo.ComplexTypeInfo)Transport_Document_Container_TypeInfo.binder.Types[Transport_Document_Container_TypeInfo._altova_ti_altova_PurchaseInvoice];
                    // A new ComplexType is created on each read, so two reads never return the
                    // same object.
                    return new Altova.Xml.Meta.ComplexType(t);
                }
			}
			#endregion


			// Initialization

			public PurchaseInvoice(System.Xml.XmlNode init)
				: base(init)
			{
				// Runs after base(init). Every accessor field stays null until this call, so any
				// access before it fails with NullReferenceException. The accessors keep only a
				// reference to this, so the node is read later, on each use, not here.
				instantiateMembers();
			}

			// Member initialization
			void instantiateMembers()
			{
				// Each accessor receives this wrapper as its owner plus the MemberInfo found at a
				// fixed index in binder.Members. That index is the only thing linking the field to
				// its XML attribute or element, so a mismatched constant makes the field read and
				// write a different member.
				InvoiceNumber = new PurchaseInvoice.MemberAttribute_InvoiceNumber(this, Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_InvoiceNumber]);
				InvoiceDate = new PurchaseInvoice.MemberAttribute_InvoiceDate(this, Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_InvoiceDate]);
				Temporary = new PurchaseInvoice.MemberAttribute_Temporary(this, Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_Temporary]);
				InvoiceType2 = new PurchaseInvoice.MemberAttribute_InvoiceType2(this, Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_InvoiceType2]);
				Subtotal = new PurchaseInvoice.MemberAttribute_Subtotal(this, Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_Subtotal]);
				Total = new PurchaseInvoice.MemberAttribute_Total(this, Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_Total]);
				InvoiceStatus2 = new PurchaseInvoice.MemberAttribute_InvoiceStatus2(this, Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_InvoiceStatus2]);
				ControlNumber = new PurchaseInvoice.MemberAttribute_ControlNumber(this, Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_ControlNumber]);
				Serie = new PurchaseInvoice.MemberAttribute_Serie(this, Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_Serie]);
				eDocument = new PurchaseInvoice.MemberAttribute_eDocument(this, Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_eDocument]);
				TransitNumber = new PurchaseInvoice.MemberAttribute_TransitNumber(this, Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_TransitNumber]);
				Certificate = new PurchaseInvoice.MemberAttribute_Certificate(this, Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_Certificate]);
				ApprovalNumber = new PurchaseInvoice.MemberAttribute_ApprovalNumber(this, Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_ApprovalNumber]);
				ApprovalYear = new PurchaseInvoice.MemberAttribute_ApprovalYear(this, Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_ApprovalYear]);
				AuthorizedStatus = new PurchaseInvoice.MemberAttribute_AuthorizedStatus(this, Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_AuthorizedStatus]);
				AuthorizedDate = new PurchaseInvoice.MemberAttribute_AuthorizedDate(this, Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_AuthorizedDate]);
				AdvancePayment = new PurchaseInvoice.MemberAttribute_AdvancePayment(this, Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_AdvancePayment]);
				CurrencyConversion = new PurchaseInvoice.MemberAttribute_CurrencyConversion(this, Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_CurrencyConversion]);
				ExchangeRate = new PurchaseInvoice.MemberAttribute_ExchangeRate(this, Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_ExchangeRate]);
				EstimatePaymentDate = new PurchaseInvoice.MemberAttribute_EstimatePaymentDate(this, Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_EstimatePaymentDate]);
				PaymentDate = new PurchaseInvoice.MemberAttribute_PaymentDate(this, Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_PaymentDate]);
				Taxes = new PurchaseInvoice.MemberAttribute_Taxes(this, Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_Taxes]);
				Retentions = new PurchaseInvoice.MemberAttribute_Retentions(this, Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_Retentions]);
				// From here on the accessors wrap child elements. They take the same
				// owner-and-MemberInfo pair as the attribute accessors above.
				Company = new PurchaseInvoice.MemberElement_Company(this, Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_Company]);
				Incoterm2 = new PurchaseInvoice.MemberElement_Incoterm2(this, Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_Incoterm2]);
				Currency2 = new PurchaseInvoice.MemberElement_Currency2(this, Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_Currency2]);
				Buyer = new PurchaseInvoice.MemberElement_Buyer(this, Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_Buyer]);
				DestinationLocation = new PurchaseInvoice.MemberElement_DestinationLocation(this, Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_DestinationLocation]);
				CustomerLocation = new PurchaseInvoice.MemberElement_CustomerLocation(this, Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_CustomerLocation]);
				SupplierLocation = new PurchaseInvoice.MemberElement_SupplierLocation(this, Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_SupplierLocation]);
				CompanyLocation2 = new PurchaseInvoice.MemberElement_CompanyLocation2(this, Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_CompanyLocation2]);
				Carrier = new PurchaseInvoice.MemberElement_Carrier(this, Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_Carrier]);
				AuthorizedBy = new PurchaseInvoice.MemberElement_AuthorizedBy(this, Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_AuthorizedBy]);
				AuthorizedReason = new PurchaseInvoice.MemberElement_AuthorizedReason(this, Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_AuthorizedReason]);
				Contract2 = new PurchaseInvoice.MemberElement_Contract2(this, Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_Contract2]);
				// Building this accessor creates no nested PurchaseInvoice. Nested invoices are
				// only constructed when At, First, Last, Append or enumeration is called, which is
				// why constructing an invoice does not recurse.
				ReplacedBy = new PurchaseInvoice.MemberElement_ReplacedBy(this, Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_ReplacedBy]);
				PaymentTerm = new PurchaseInvoice.MemberElement_PaymentTerm(this, Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_PaymentTerm]);
				Comments = new PurchaseInvoice.MemberElement_Comments(this, Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_Comments]);
				MaterialItems = new PurchaseInvoice.MemberElement_MaterialItems(this, Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_MaterialItems]);
				ServiceItems = new PurchaseInvoice.MemberElement_ServiceItems(this, Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_ServiceItems]);
				// Last assignment. A member added to the class needs both a field and a line in
				// this method, or its field stays null.
				File = new PurchaseInvoice.MemberElement_File(this, Transport_Document_Container_TypeInfo.binder.Members[Transport_Document_Container_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_File]);
			}

			/// Set the actual type of this element to the element's static type.
			public void SetXsiType()
			{
				// Adds or sets an xsi:type attribute in the XML Schema instance namespace. Its
				// value is the qualified name PurchaseInvoice with an empty namespace URI. The
				// name is fixed, whatever element name the node itself carries.
				Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("PurchaseInvoice", ""));
			}

			/// <summary>
			/// Adapts a plain node enumerator so that foreach over a MemberElement_ReplacedBy
			/// yields PurchaseInvoice objects. It does no filtering, so every item the inner
			/// enumerator produces must be an XmlNode.
			/// </summary>
			internal class Enumerator: EnumeratorBase
			{
				/// <summary>
				/// Only hands the inner enumerator to the base class. Every member except Current
				/// comes from EnumeratorBase.
				/// </summary>
				public Enumerator(IEnumerator inner)
					: base(inner)
				{
				}

				public override object Current
				{
					get
					{
						// Builds a new wrapper, with its own full set of 41 member accessors, on
						// every read of Current, even for the same position. The cast throws
						// InvalidCastException if the inner item is not an XmlNode.
						return new PurchaseInvoice((XmlNode)InnerCurrent);
					}
				}
			}

	/// <summary>
	/// Accessor for one string attribute. It holds no value of its own, only the owner wrapper and
	/// the attribute's type information, so one instance stays usable across any number of edits to
	/// the node.
	/// </summary>
	public class MemberAttribute_InvoiceNumber
	{
		/// <summary>
		/// The wrapper whose node carries the attribute. Its Node is read on every call rather than
		/// captured here.
		/// </summary>
		private Altova.Xml.TypeBase owner;
		/// <summary>
		/// Schema information that identifies the attribute. It is handed to every lookup,
		/// conversion and write below.
		/// </summary>
		private Altova.TypeInfo.MemberInfo info;

		/// <summary>
		/// Stores both references without checking them. A null owner only shows up later, as a
		/// NullReferenceException when a member is used.
		/// </summary>
		public MemberAttribute_InvoiceNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
		{
			this.owner = owner;
			this.info = info;
		}

		public System.String Value
		{
			get
			{
				// Locates the attribute on the owner's node with FindAttribute and passes that
				// result, together with info, to CastToString. The lookup result goes straight
				// into the cast, so call Exists() first where a missing attribute must be told
				// apart from a real value.
				return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
			}
			set
			{
				// Writes through SetValue on the owner's node, keyed by info. The same call form
				// serves strings, decimals, dates, Booleans and byte arrays throughout this class.
				Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
			}
		}

		public bool Exists()
		{
			// Asks the owner through GetAttribute rather than the FindAttribute helper that Value
			// uses. It returns true only when that call gives a non-null result.
			return (owner.GetAttribute(info) != null);
		}

		public void Remove()
		{
			// Removes through the owner, identified by the same info that the reads and writes
			// use.
			owner.RemoveAttribute(info);
		}

		/// Access type information about this attribute
		public Altova.Xml.Meta.Attribute Info
		{
			get
			{
				// Wraps info in a new metadata object on each read. It describes the attribute and
				// never touches the node.
				return new Altova.Xml.Meta.Attribute(info);
			}
		}
	}

	/// <summary>
	/// Same shape as the string accessor, but converts through CastToDateTime into
	/// Altova.Types.DateTime.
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
			get
			{
				// The attribute text is parsed by CastToDateTime, which also receives the
				// attribute's MemberInfo.
				return Altova.Xml.XmlTreeOperations.CastToDateTime(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
			}
			set
			{
				// Accepts only Altova.Types.DateTime, so a System.DateTime has to be turned into
				// that type before it is assigned.
				Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
			}
		}

		public bool Exists()
		{
			// Presence check for the date. It does not parse the text, so it can be true even when
			// a read would not give a usable date.
			return (owner.GetAttribute(info) != null);
		}

		public void Remove()
		{
			owner.RemoveAttribute(info);
		}

		/// Access type information about this attribute
		public Altova.Xml.Meta.Attribute Info
		{
			get
			{
				return new Altova.Xml.Meta.Attribute(info);
			}
		}
	}

	/// <summary>
	/// Accessor for the one Boolean attribute. It has the same owner-and-info layout as the others.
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

		public System.Boolean Value
		{
			get
			{
				// CastToBool turns the attribute text into a Boolean. Which spellings count as
				// true is left to that helper.
				return Altova.Xml.XmlTreeOperations.CastToBool(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
			}
			set
			{
				// Writes the Boolean back through the shared SetValue entry point, keyed by info.
				Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
			}
		}

		public bool Exists()
		{
			return (owner.GetAttribute(info) != null);
		}

		public void Remove()
		{
			owner.RemoveAttribute(info);
		}

		/// Access type information about this attribute
		public Altova.Xml.Meta.Attribute Info
		{
			get
			{
				return new Altova.Xml.Meta.Attribute(info);
			}
		}
	}

	/// <summary>
	/// String attribute with an extra enumeration view. Value and EnumerationValue read and write
	/// the same attribute text, so a write through one is seen through the other.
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

		public System.String Value
		{
			get
			{
				// Returns the raw text, including text that matches none of the enumeration
				// facets.
				return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
			}
			set
			{
				Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
			}
		}

		public bool Exists()
		{
			return (owner.GetAttribute(info) != null);
		}

		public void Remove()
		{
			owner.RemoveAttribute(info);
		}

		/// Access type information about this attribute
		public Altova.Xml.Meta.Attribute Info
		{
			get
			{
				return new Altova.Xml.Meta.Attribute(info);
			}
		}

		/// Property for accessing the value of the member as an enumeration
		public XmlV2Class.Transport_Document_Container.InvoiceType.EnumValues EnumerationValue
		{
			get
			{
				// Reads the raw text exactly as Value does, before mapping it.
				string s = Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				// Maps the text to an enum position with GetEnumerationIndex, using start 1 and
				// count 8. These are the same facet offset and range that the setter below uses
				// when it writes.
				return (XmlV2Class.Transport_Document_Container.InvoiceType.EnumValues)Altova.Xml.TypeBase.GetEnumerationIndex(info, s, 1, 8);
			}
			set
			{
				// Only 0 to 7 are accepted. The enum's integer value plus one picks the facet
				// text, so 0 writes facets[1] and 7 writes facets[8]. A value of -1 or 8 throws
				// IndexOutOfRangeException before the node is touched.
				if ((int)value >= 0 && (int)value < 8)
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, info.DataType.facets[(int)value+1].stringValue);
				else
					throw new System.IndexOutOfRangeException();
			}
		}
	}

	/// <summary>
	/// Decimal attribute. CastToDecimal and SetValue convert between the attribute text and
	/// System.Decimal.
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

		public System.Decimal Value
		{
			get
			{
				// System.Decimal keeps base-ten amounts such as 0.10 exact, where double would
				// round them.
				return Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
			}
			set
			{
				// Stores the amount exactly as given. No rounding to a currency scale happens in
				// this class.
				Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
			}
		}

		public bool Exists()
		{
			return (owner.GetAttribute(info) != null);
		}

		public void Remove()
		{
			owner.RemoveAttribute(info);
		}

		/// Access type information about this attribute
		public Altova.Xml.Meta.Attribute Info
		{
			get
			{
				return new Altova.Xml.Meta.Attribute(info);
			}
		}
	}

	/// <summary>
	/// Decimal attribute, held on its own. Nothing here keeps it in line with Subtotal, Taxes or
	/// Retentions, so each must be written separately.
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
				// Same decimal conversion as Subtotal, reading from this accessor's own info.
				return Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
			}
			set
			{
				Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
			}
		}

		public bool Exists()
		{
			return (owner.GetAttribute(info) != null);
		}

		public void Remove()
		{
			owner.RemoveAttribute(info);
		}

		/// Access type information about this attribute
		public Altova.Xml.Meta.Attribute Info
		{
			get
			{
				return new Altova.Xml.Meta.Attribute(info);
			}
		}
	}

	/// <summary>
	/// String attribute with a three-member enumeration view over its facets.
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

		public System.String Value
		{
			get
			{
				// Raw text, available even when it matches no facet.
				return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
			}
			set
			{
				Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
			}
		}

		public bool Exists()
		{
			return (owner.GetAttribute(info) != null);
		}

		public void Remove()
		{
			owner.RemoveAttribute(info);
		}

		/// Access type information about this attribute
		public Altova.Xml.Meta.Attribute Info
		{
			get
			{
				return new Altova.Xml.Meta.Attribute(info);
			}
		}

		/// Property for accessing the value of the member as an enumeration
		public XmlV2Class.Transport_Document_Container.InvoiceStatus.EnumValues EnumerationValue
		{
			get
			{
				string s = Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				// Same mapping as InvoiceType2 but with count 3, so only facet positions 1 to 3
				// take part.
				return (XmlV2Class.Transport_Document_Container.InvoiceStatus.EnumValues)Altova.Xml.TypeBase.GetEnumerationIndex(info, s, 1, 3);
			}
			set
			{
				// For example, value 2 writes facets[3].stringValue, while value 3 throws
				// IndexOutOfRangeException without writing anything.
				if ((int)value >= 0 && (int)value < 3)
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, info.DataType.facets[(int)value+1].stringValue);
				else
					throw new System.IndexOutOfRangeException();
			}
		}
	}

	/// <summary>
	/// Plain string attribute with no enumeration view, so this class places no limit on the text
	/// written.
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

		public System.String Value
		{
			get
			{
				// Text comes back through CastToString with no trimming or checking in this class.
				return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
			}
			set
			{
				Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
			}
		}

		public bool Exists()
		{
			return (owner.GetAttribute(info) != null);
		}

		public void Remove()
		{
			owner.RemoveAttribute(info);
		}

		/// Access type information about this attribute
		public Altova.Xml.Meta.Attribute Info
		{
			get
			{
				return new Altova.Xml.Meta.Attribute(info);
			}
		}
	}

	/// <summary>
	/// Plain string attribute. It has the same layout as InvoiceNumber, differing only in the info
	/// it receives.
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

		public System.String Value
		{
			get
			{
				return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
			}
			set
			{
				// Any string is passed straight to SetValue. Nothing here checks it first.
				Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
			}
		}

		public bool Exists()
		{
			return (owner.GetAttribute(info) != null);
		}

		public void Remove()
		{
			owner.RemoveAttribute(info);
		}

		/// Access type information about this attribute
		public Altova.Xml.Meta.Attribute Info
		{
			get
			{
				return new Altova.Xml.Meta.Attribute(info);
			}
		}
	}

	/// <summary>
	/// Plain string attribute, identified only by the MemberInfo passed in at construction.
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
			// Asks the owner directly, as every attribute accessor does.
			return (owner.GetAttribute(info) != null);
		}

		public void Remove()
		{
			owner.RemoveAttribute(info);
		}

		/// Access type information about this attribute
		public Altova.Xml.Meta.Attribute Info
		{
			get
			{
				return new Altova.Xml.Meta.Attribute(info);
			}
		}
	}

	/// <summary>
	/// Held as text, not as a number, despite the member's name. Reads use CastToString.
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

		public System.String Value
		{
			get
			{
				return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
			}
			set
			{
				// Stores the given string through SetValue, unchanged by this class.
				Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
			}
		}

		public bool Exists()
		{
			return (owner.GetAttribute(info) != null);
		}

		public void Remove()
		{
			owner.RemoveAttribute(info);
		}

		/// Access type information about this attribute
		public Altova.Xml.Meta.Attribute Info
		{
			get
			{
				return new Altova.Xml.Meta.Attribute(info);
			}
		}
	}

	/// <summary>
	/// Binary attribute. Value yields a byte array decoded from the attribute text by CastToBinary
	/// and accepts a byte array on write. The text form is handled entirely by those helpers.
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

		public System.Byte[] Value
		{
			get
			{
				// A new array comes back from the cast helper on each read, so changing its bytes
				// does not alter the attribute until it is assigned back.
				return Altova.Xml.XmlTreeOperations.CastToBinary(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
			}
			set
			{
				// The whole array is written at once. There is no way here to update part of it.
				Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
			}
		}

		public bool Exists()
		{
			return (owner.GetAttribute(info) != null);
		}

		public void Remove()
		{
			owner.RemoveAttribute(info);
		}

		/// Access type information about this attribute
		public Altova.Xml.Meta.Attribute Info
		{
			get
			{
				return new Altova.Xml.Meta.Attribute(info);
			}
		}
	}

	/// <summary>
	/// Plain string attribute, read with CastToString and written with SetValue.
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
			return (owner.GetAttribute(info) != null);
		}

		public void Remove()
		{
			owner.RemoveAttribute(info);
		}

		/// Access type information about this attribute
		public Altova.Xml.Meta.Attribute Info
		{
			get
			{
				return new Altova.Xml.Meta.Attribute(info);
			}
		}
	}

	/// <summary>
	/// Decimal attribute. Fractional input is accepted by the type, since nothing here limits it to
	/// whole numbers.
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

		public System.Decimal Value
		{
			get
			{
				// Converts through CastToDecimal like the amount fields do.
				return Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
			}
			set
			{
				Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
			}
		}

		public bool Exists()
		{
			return (owner.GetAttribute(info) != null);
		}

		public void Remove()
		{
			owner.RemoveAttribute(info);
		}

		/// Access type information about this attribute
		public Altova.Xml.Meta.Attribute Info
		{
			get
			{
				return new Altova.Xml.Meta.Attribute(info);
			}
		}
	}

	/// <summary>
	/// String attribute whose enumeration view has three members.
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
			return (owner.GetAttribute(info) != null);
		}

		public void Remove()
		{
			owner.RemoveAttribute(info);
		}

		/// Access type information about this attribute
		public Altova.Xml.Meta.Attribute Info
		{
			get
			{
				return new Altova.Xml.Meta.Attribute(info);
			}
		}

		/// Property for accessing the value of the member as an enumeration
		public XmlV2Class.Transport_Document_Container.InvoiceAuthorizationStatus.EnumValues EnumerationValue
		{
			get
			{
				string s = Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				// Facet start 1 and count 3, matching the setter's offset of one and its upper
				// bound of 3.
				return (XmlV2Class.Transport_Document_Container.InvoiceAuthorizationStatus.EnumValues)Altova.Xml.TypeBase.GetEnumerationIndex(info, s, 1, 3);
			}
			set
			{
				// Accepts enum values 0 to 2 only. Value 0 writes facets[1], value 2 writes
				// facets[3], and any other value throws IndexOutOfRangeException.
				if ((int)value >= 0 && (int)value < 3)
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, info.DataType.facets[(int)value+1].stringValue);
				else
					throw new System.IndexOutOfRangeException();
			}
		}
	}

	/// <summary>
	/// Date attribute in Altova.Types.DateTime. It is independent of AuthorizedStatus, and nothing
	/// here links the two.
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
			get
			{
				// Parsed by CastToDateTime with this attribute's info.
				return Altova.Xml.XmlTreeOperations.CastToDateTime(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
			}
			set
			{
				Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
			}
		}

		public bool Exists()
		{
			return (owner.GetAttribute(info) != null);
		}

		public void Remove()
		{
			owner.RemoveAttribute(info);
		}

		/// Access type information about this attribute
		public Altova.Xml.Meta.Attribute Info
		{
			get
			{
				return new Altova.Xml.Meta.Attribute(info);
			}
		}
	}

	/// <summary>
	/// Decimal attribute, kept apart from Total. Nothing in this class adds or subtracts it.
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

		public System.Decimal Value
		{
			get
			{
				// Converted with CastToDecimal on each read; no value is kept between calls.
				return Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
			}
			set
			{
				Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
			}
		}

		public bool Exists()
		{
			return (owner.GetAttribute(info) != null);
		}

		public void Remove()
		{
			owner.RemoveAttribute(info);
		}

		/// Access type information about this attribute
		public Altova.Xml.Meta.Attribute Info
		{
			get
			{
				return new Altova.Xml.Meta.Attribute(info);
			}
		}
	}

	/// <summary>
	/// Decimal attribute that stores its own value. ExchangeRate does not feed into it here.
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

		public System.Decimal Value
		{
			get
			{
				return Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
			}
			set
			{
				// Writes the decimal as given; the text form is left to SetValue.
				Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
			}
		}

		public bool Exists()
		{
			return (owner.GetAttribute(info) != null);
		}

		public void Remove()
		{
			owner.RemoveAttribute(info);
		}

		/// Access type information about this attribute
		public Altova.Xml.Meta.Attribute Info
		{
			get
			{
				return new Altova.Xml.Meta.Attribute(info);
			}
		}
	}

	/// <summary>
	/// Decimal attribute. A rate such as 17.25 is kept exactly rather than being rounded to binary
	/// floating point.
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

		public System.Decimal Value
		{
			get
			{
				// Same decimal conversion as the other amount accessors, keyed by this attribute's
				// info.
				return Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
			}
			set
			{
				Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
			}
		}

		public bool Exists()
		{
			return (owner.GetAttribute(info) != null);
		}

		public void Remove()
		{
			owner.RemoveAttribute(info);
		}

		/// Access type information about this attribute
		public Altova.Xml.Meta.Attribute Info
		{
			get
			{
				return new Altova.Xml.Meta.Attribute(info);
			}
		}
	}

	/// <summary>
	/// Date attribute in Altova.Types.DateTime. It is separate from PaymentDate, and neither
	/// accessor compares or orders the two.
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
			get
			{
				// Parsed from the attribute text on each read.
				return Altova.Xml.XmlTreeOperations.CastToDateTime(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
			}
			set
			{
				Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
			}
		}

		public bool Exists()
		{
			return (owner.GetAttribute(info) != null);
		}

		public void Remove()
		{
			owner.RemoveAttribute(info);
		}

		/// Access type information about this attribute
		public Altova.Xml.Meta.Attribute Info
		{
			get
			{
				return new Altova.Xml.Meta.Attribute(info);
			}
		}
	}

	/// <summary>
	/// Date attribute, read and written independently of EstimatePaymentDate.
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
			get
			{
				return Altova.Xml.XmlTreeOperations.CastToDateTime(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
			}
			set
			{
				// Writes an Altova.Types.DateTime through SetValue.
				Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
			}
		}

		public bool Exists()
		{
			return (owner.GetAttribute(info) != null);
		}

		public void Remove()
		{
			owner.RemoveAttribute(info);
		}

		/// Access type information about this attribute
		public Altova.Xml.Meta.Attribute Info
		{
			get
			{
				return new Altova.Xml.Meta.Attribute(info);
			}
		}
	}

	/// <summary>
	/// Decimal attribute. Its value does not feed into Total anywhere in this class.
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
			return (owner.GetAttribute(info) != null);
		}

		public void Remove()
		{
			owner.RemoveAttribute(info);
		}

		/// Access type information about this attribute
		public Altova.Xml.Meta.Attribute Info
		{
			get
			{
				return new Altova.Xml.Meta.Attribute(info);
			}
		}
	}

	/// <summary>
	/// Decimal attribute, stored as given.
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
			// Presence test through the owner. It returns false when GetAttribute yields null.
			return (owner.GetAttribute(info) != null);
		}

		public void Remove()
		{
			owner.RemoveAttribute(info);
		}

		/// Access type information about this attribute
		public Altova.Xml.Meta.Attribute Info
		{
			get
			{
				return new Altova.Xml.Meta.Attribute(info);
			}
		}
	}
	/// <summary>
	/// Sequence view over the owner's child elements that match info, each wrapped as Entity. It
	/// stores no list, so every call asks the node again and reflects any edits made since.
	/// </summary>
	public class MemberElement_Company: IEnumerable
	{
		/// <summary>
		/// Owner whose node holds the child elements. Every call below goes through it.
		/// </summary>
		private Altova.Xml.TypeBase owner;
		private Altova.TypeInfo.MemberInfo info;

		public MemberElement_Company(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
		{
			this.owner = owner;
			this.info = info;
		}

		/// <summary>
		/// The indexer is only shorthand for At(i).
		/// </summary>
		public XmlV2Class.Transport_Document_Container.Entity this[int i] { get { return At(i); } }

		public XmlV2Class.Transport_Document_Container.Entity At(int index)
		{
			// Passes index straight to owner.GetElementAt and wraps whatever node comes back.
			// Bounds are handled by the owner, so compare the index against Count first.
			return new XmlV2Class.Transport_Document_Container.Entity(owner.GetElementAt(info, index));
		}

		/// <summary>
		/// First and Last always build a new wrapper, even when the same node is returned twice.
		/// </summary>
		public XmlV2Class.Transport_Document_Container.Entity First { get { return new XmlV2Class.Transport_Document_Container.Entity(owner.GetElementFirst(info)); } } 

		public XmlV2Class.Transport_Document_Container.Entity Last { get { return new XmlV2Class.Transport_Document_Container.Entity(owner.GetElementLast(info)); } } 

		/// <summary>
		/// Creates a new child through owner.CreateElement and returns it wrapped, ready to be
		/// filled in. Where the node lands among its siblings is decided by CreateElement.
		/// </summary>
		public XmlV2Class.Transport_Document_Container.Entity Append() { return new XmlV2Class.Transport_Document_Container.Entity(owner.CreateElement(info)); }

		/// <summary>
		/// Defined as Count &gt; 0, so it costs one CountElement call and always agrees with Count
		/// at that moment.
		/// </summary>
		public bool Exists { get { return Count > 0; } }

		/// <summary>
		/// Recounted on every read. Keep it in a local when looping, because Append and RemoveAt
		/// change it.
		/// </summary>
		public int Count { get { return owner.CountElement(info); } }

		/// <summary>
		/// Remove passes only info to RemoveElement, while RemoveAt also passes a position.
		/// </summary>
		public void Remove() { owner.RemoveElement(info); }

		public void RemoveAt(int index) { owner.RemoveElementAt(info,index); }

		/// <summary>
		/// Hands the node list from GetElements to Entity.Enumerator, which wraps each node only
		/// when it is reached.
		/// </summary>
		public IEnumerator GetEnumerator() { return new XmlV2Class.Transport_Document_Container.Entity.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator()); }

		/// Access type information about this element
		public Altova.Xml.Meta.Element Info
		{
			// Element metadata built from info on each read. It does not look at the node.
			get { return new Altova.Xml.Meta.Element(info); }
		}
	}

	/// <summary>
	/// Sequence accessor whose children are wrapped as IncotermType.
	/// </summary>
	public class MemberElement_Incoterm2: IEnumerable
	{
		private Altova.Xml.TypeBase owner;
		private Altova.TypeInfo.MemberInfo info;

		public MemberElement_Incoterm2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
		{
			this.owner = owner;
			this.info = info;
		}

		public XmlV2Class.Transport_Document_Container.IncotermType this[int i] { get { return At(i); } }

		public XmlV2Class.Transport_Document_Container.IncotermType At(int index)
		{
			// An index such as 0 selects the first matching child, if the owner counts from zero
			// as the Count-based checks suggest.
			return new XmlV2Class.Transport_Document_Container.IncotermType(owner.GetElementAt(info, index));
		}

		public XmlV2Class.Transport_Document_Container.IncotermType First { get { return new XmlV2Class.Transport_Document_Container.IncotermType(owner.GetElementFirst(info)); } } 

		public XmlV2Class.Transport_Document_Container.IncotermType Last { get { return new XmlV2Class.Transport_Document_Container.IncotermType(owner.GetElementLast(info)); } } 

		/// <summary>
		/// Each call adds a new IncotermType child. Calling it twice leaves two children, not one.
		/// </summary>
		public XmlV2Class.Transport_Document_Container.IncotermType Append() { return new XmlV2Class.Transport_Document_Container.IncotermType(owner.CreateElement(info)); }

		public bool Exists { get { return Count > 0; } }

		public int Count { get { return owner.CountElement(info); } }

		public void Remove() { owner.RemoveElement(info); }

		public void RemoveAt(int index) { owner.RemoveElementAt(info,index); }

		/// <summary>
		/// Enumerates through IncotermType.Enumerator, so foreach yields IncotermType objects.
		/// </summary>
		public IEnumerator GetEnumerator() { return new XmlV2Class.Transport_Document_Container.IncotermType.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator()); }

		/// Access type information about this element
		public Altova.Xml.Meta.Element Info
		{
			get { return new Altova.Xml.Meta.Element(info); }
		}
	}

	/// <summary>
	/// Sequence accessor over children wrapped as Currency.
	/// </summary>
	public class MemberElement_Currency2: IEnumerable
	{
		private Altova.Xml.TypeBase owner;
		private Altova.TypeInfo.MemberInfo info;

		public MemberElement_Currency2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
		{
			this.owner = owner;
			this.info = info;
		}

		public XmlV2Class.Transport_Document_Container.Currency this[int i] { get { return At(i); } }

		public XmlV2Class.Transport_Document_Container.Currency At(int index)
		{
			return new XmlV2Class.Transport_Document_Container.Currency(owner.GetElementAt(info, index));
		}

		public XmlV2Class.Transport_Document_Container.Currency First { get { return new XmlV2Class.Transport_Document_Container.Currency(owner.GetElementFirst(info)); } } 

		public XmlV2Class.Transport_Document_Container.Currency Last { get { return new XmlV2Class.Transport_Document_Container.Currency(owner.GetElementLast(info)); } } 

		/// <summary>
		/// Appends a Currency child and returns its wrapper.
		/// </summary>
		public XmlV2Class.Transport_Document_Container.Currency Append() { return new XmlV2Class.Transport_Document_Container.Currency(owner.CreateElement(info)); }

		public bool Exists { get { return Count > 0; } }

		/// <summary>
		/// Counts only children matching this accessor's info, not every child of the node.
		/// </summary>
		public int Count { get { return owner.CountElement(info); } }

		public void Remove() { owner.RemoveElement(info); }

		public void RemoveAt(int index) { owner.RemoveElementAt(info,index); }

		public IEnumerator GetEnumerator() { return new XmlV2Class.Transport_Document_Container.Currency.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator()); }

		/// Access type information about this element
		public Altova.Xml.Meta.Element Info
		{
			get { return new Altova.Xml.Meta.Element(info); }
		}
	}

	/// <summary>
	/// Sequence accessor over children wrapped as User, the same wrapper type AuthorizedBy uses.
	/// </summary>
	public class MemberElement_Buyer: IEnumerable
	{
		private Altova.Xml.TypeBase owner;
		private Altova.TypeInfo.MemberInfo info;

		public MemberElement_Buyer(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
		{
			this.owner = owner;
			this.info = info;
		}

		public XmlV2Class.Transport_Document_Container.User this[int i] { get { return At(i); } }

		public XmlV2Class.Transport_Document_Container.User At(int index)
		{
			return new XmlV2Class.Transport_Document_Container.User(owner.GetElementAt(info, index));
		}

		public XmlV2Class.Transport_Document_Container.User First { get { return new XmlV2Class.Transport_Document_Container.User(owner.GetElementFirst(info)); } } 

		public XmlV2Class.Transport_Document_Container.User Last { get { return new XmlV2Class.Transport_Document_Container.User(owner.GetElementLast(info)); } } 

		/// <summary>
		/// Adds a User child for this member. AuthorizedBy children stay separate because they
		/// carry a different info.
		/// </summary>
		public XmlV2Class.Transport_Document_Container.User Append() { return new XmlV2Class.Transport_Document_Container.User(owner.CreateElement(info)); }

		public bool Exists { get { return Count > 0; } }

		public int Count { get { return owner.CountElement(info); } }

		public void Remove() { owner.RemoveElement(info); }

		/// <summary>
		/// Removes the child at the given position among this member's children only.
		/// </summary>
		public void RemoveAt(int index) { owner.RemoveElementAt(info,index); }

		public IEnumerator GetEnumerator() { return new XmlV2Class.Transport_Document_Container.User.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator()); }

		/// Access type information about this element
		public Altova.Xml.Meta.Element Info
		{
			get { return new Altova.Xml.Meta.Element(info); }
		}
	}

	/// <summary>
	/// Sequence accessor over children wrapped as CompanyLocation.
	/// </summary>
	public class MemberElement_DestinationLocation: IEnumerable
	{
		private Altova.Xml.TypeBase owner;
		private Altova.TypeInfo.MemberInfo info;

		public MemberElement_DestinationLocation(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
		{
			this.owner = owner;
			this.info = info;
		}

		public XmlV2Class.Transport_Document_Container.CompanyLocation this[int i] { get { return At(i); } }

		public XmlV2Class.Transport_Document_Container.CompanyLocation At(int index)
		{
			return new XmlV2Class.Transport_Document_Container.CompanyLocation(owner.GetElementAt(info, index));
		}

		public XmlV2Class.Transport_Document_Container.CompanyLocation First { get { return new XmlV2Class.Transport_Document_Container.CompanyLocation(owner.GetElementFirst(info)); } } 

		public XmlV2Class.Transport_Document_Container.CompanyLocation Last { get { return new XmlV2Class.Transport_Document_Container.CompanyLocation(owner.GetElementLast(info)); } } 

		/// <summary>
		/// Creates a new CompanyLocation child tied to this accessor's info.
		/// </summary>
		public XmlV2Class.Transport_Document_Container.CompanyLocation Append() { return new XmlV2Class.Transport_Document_Container.CompanyLocation(owner.CreateElement(info)); }

		public bool Exists { get { return Count > 0; } }

		public int Count { get { return owner.CountElement(info); } }

		public void Remove() { owner.RemoveElement(info); }

		public void RemoveAt(int index) { owner.RemoveElementAt(info,index); }

		/// <summary>
		/// Enumerates only this member's children, even though CustomerLocation and
		/// SupplierLocation use the same wrapper type.
		/// </summary>
		public IEnumerator GetEnumerator() { return new XmlV2Class.Transport_Document_Container.CompanyLocation.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator()); }

		/// Access type information about this element
		public Altova.Xml.Meta.Element Info
		{
			get { return new Altova.Xml.Meta.Element(info); }
		}
	}

	/// <summary>
	/// Uses the CompanyLocation wrapper too. Only its info keeps it apart from DestinationLocation
	/// and SupplierLocation.
	/// </summary>
	public class MemberElement_CustomerLocation: IEnumerable
	{
		private Altova.Xml.TypeBase owner;
		private Altova.TypeInfo.MemberInfo info;

		public MemberElement_CustomerLocation(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
		{
			this.owner = owner;
			this.info = info;
		}

		public XmlV2Class.Transport_Document_Container.CompanyLocation this[int i] { get { return At(i); } }

		public XmlV2Class.Transport_Document_Container.CompanyLocation At(int index)
		{
			return new XmlV2Class.Transport_Document_Container.CompanyLocation(owner.GetElementAt(info, index));
		}

		public XmlV2Class.Transport_Document_Container.CompanyLocation First { get { return new XmlV2Class.Transport_Document_Container.CompanyLocation(owner.GetElementFirst(info)); } } 

		public XmlV2Class.Transport_Document_Container.CompanyLocation Last { get { return new XmlV2Class.Transport_Document_Container.CompanyLocation(owner.GetElementLast(info)); } } 

		/// <summary>
		/// Adds a child under this member's info, so it never shows up in the other location
		/// accessors.
		/// </summary>
		public XmlV2Class.Transport_Document_Container.CompanyLocation Append() { return new XmlV2Class.Transport_Document_Container.CompanyLocation(owner.CreateElement(info)); }

		public bool Exists { get { return Count > 0; } }

		public int Count { get { return owner.CountElement(info); } }

		public void Remove() { owner.RemoveElement(info); }

		public void RemoveAt(int index) { owner.RemoveElementAt(info,index); }

		public IEnumerator GetEnumerator() { return new XmlV2Class.Transport_Document_Container.CompanyLocation.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator()); }

		/// Access type information about this element
		public Altova.Xml.Meta.Element Info
		{
			get { return new Altova.Xml.Meta.Element(info); }
		}
	}

	/// <summary>
	/// Another CompanyLocation sequence, separated from the other two by its info.
	/// </summary>
	public class MemberElement_SupplierLocation: IEnumerable
	{
		private Altova.Xml.TypeBase owner;
		private Altova.TypeInfo.MemberInfo info;

		public MemberElement_SupplierLocation(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
		{
			this.owner = owner;
			this.info = info;
		}

		public XmlV2Class.Transport_Document_Container.CompanyLocation this[int i] { get { return At(i); } }

		public XmlV2Class.Transport_Document_Container.CompanyLocation At(int index)
		{
			return new XmlV2Class.Transport_Document_Container.CompanyLocation(owner.GetElementAt(info, index));
		}

		public XmlV2Class.Transport_Document_Container.CompanyLocation First { get { return new XmlV2Class.Transport_Document_Container.CompanyLocation(owner.GetElementFirst(info)); } } 

		public XmlV2Class.Transport_Document_Container.CompanyLocation Last { get { return new XmlV2Class.Transport_Document_Container.CompanyLocation(owner.GetElementLast(info)); } } 

		public XmlV2Class.Transport_Document_Container.CompanyLocation Append() { return new XmlV2Class.Transport_Document_Container.CompanyLocation(owner.CreateElement(info)); }

		public bool Exists { get { return Count > 0; } }

		/// <summary>
		/// Counts only the children tied to this member's info.
		/// </summary>
		public int Count { get { return owner.CountElement(info); } }

		public void Remove() { owner.RemoveElement(info); }

		public void RemoveAt(int index) { owner.RemoveElementAt(info,index); }

		public IEnumerator GetEnumerator() { return new XmlV2Class.Transport_Document_Container.CompanyLocation.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator()); }

		/// Access type information about this element
		public Altova.Xml.Meta.Element Info
		{
			get { return new Altova.Xml.Meta.Element(info); }
		}
	}

	/// <summary>
	/// Unlike the three location accessors above, this one wraps its children as Location, not
	/// CompanyLocation.
	/// </summary>
	public class MemberElement_CompanyLocation2: IEnumerable
	{
		private Altova.Xml.TypeBase owner;
		private Altova.TypeInfo.MemberInfo info;

		public MemberElement_CompanyLocation2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
		{
			this.owner = owner;
			this.info = info;
		}

		public XmlV2Class.Transport_Document_Container.Location this[int i] { get { return At(i); } }

		public XmlV2Class.Transport_Document_Container.Location At(int index)
		{
			return new XmlV2Class.Transport_Document_Container.Location(owner.GetElementAt(info, index));
		}

		public XmlV2Class.Transport_Document_Container.Location First { get { return new XmlV2Class.Transport_Document_Container.Location(owner.GetElementFirst(info)); } } 

		public XmlV2Class.Transport_Document_Container.Location Last { get { return new XmlV2Class.Transport_Document_Container.Location(owner.GetElementLast(info)); } } 

		/// <summary>
		/// Appends a Location child and returns its wrapper.
		/// </summary>
		public XmlV2Class.Transport_Document_Container.Location Append() { return new XmlV2Class.Transport_Document_Container.Location(owner.CreateElement(info)); }

		public bool Exists { get { return Count > 0; } }

		public int Count { get { return owner.CountElement(info); } }

		public void Remove() { owner.RemoveElement(info); }

		public void RemoveAt(int index) { owner.RemoveElementAt(info,index); }

		/// <summary>
		/// Enumerates through Location.Enumerator, so items come out as Location.
		/// </summary>
		public IEnumerator GetEnumerator() { return new XmlV2Class.Transport_Document_Container.Location.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator()); }

		/// Access type information about this element
		public Altova.Xml.Meta.Element Info
		{
			get { return new Altova.Xml.Meta.Element(info); }
		}
	}

	/// <summary>
	/// Sequence accessor over children wrapped as Entity, the same type Company uses.
	/// </summary>
	public class MemberElement_Carrier: IEnumerable
	{
		private Altova.Xml.TypeBase owner;
		private Altova.TypeInfo.MemberInfo info;

		public MemberElement_Carrier(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
		{
			this.owner = owner;
			this.info = info;
		}

		public XmlV2Class.Transport_Document_Container.Entity this[int i] { get { return At(i); } }

		public XmlV2Class.Transport_Document_Container.Entity At(int index)
		{
			return new XmlV2Class.Transport_Document_Container.Entity(owner.GetElementAt(info, index));
		}

		public XmlV2Class.Transport_Document_Container.Entity First { get { return new XmlV2Class.Transport_Document_Container.Entity(owner.GetElementFirst(info)); } } 

		public XmlV2Class.Transport_Document_Container.Entity Last { get { return new XmlV2Class.Transport_Document_Container.Entity(owner.GetElementLast(info)); } } 

		/// <summary>
		/// Each call adds another Entity child under this member.
		/// </summary>
		public XmlV2Class.Transport_Document_Container.Entity Append() { return new XmlV2Class.Transport_Document_Container.Entity(owner.CreateElement(info)); }

		public bool Exists { get { return Count > 0; } }

		public int Count { get { return owner.CountElement(info); } }

		public void Remove() { owner.RemoveElement(info); }

		public void RemoveAt(int index) { owner.RemoveElementAt(info,index); }

		public IEnumerator GetEnumerator() { return new XmlV2Class.Transport_Document_Container.Entity.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator()); }

		/// Access type information about this element
		public Altova.Xml.Meta.Element Info
		{
			get { return new Altova.Xml.Meta.Element(info); }
		}
	}

	/// <summary>
	/// Sequence accessor over children wrapped as User.
	/// </summary>
	public class MemberElement_AuthorizedBy: IEnumerable
	{
		private Altova.Xml.TypeBase owner;
		private Altova.TypeInfo.MemberInfo info;

		public MemberElement_AuthorizedBy(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
		{
			this.owner = owner;
			this.info = info;
		}

		public XmlV2Class.Transport_Document_Container.User this[int i] { get { return At(i); } }

		public XmlV2Class.Transport_Document_Container.User At(int index)
		{
			return new XmlV2Class.Transport_Document_Container.User(owner.GetElementAt(info, index));
		}

		public XmlV2Class.Transport_Document_Container.User First { get { return new XmlV2Class.Transport_Document_Container.User(owner.GetElementFirst(info)); } } 

		public XmlV2Class.Transport_Document_Container.User Last { get { return new XmlV2Class.Transport_Document_Container.User(owner.GetElementLast(info)); } } 

		/// <summary>
		/// Appends a User child for this member; Buyer is left untouched.
		/// </summary>
		public XmlV2Class.Transport_Document_Container.User Append() { return new XmlV2Class.Transport_Document_Container.User(owner.CreateElement(info)); }

		public bool Exists { get { return Count > 0; } }

		public int Count { get { return owner.CountElement(info); } }

		public void Remove() { owner.RemoveElement(info); }

		public void RemoveAt(int index) { owner.RemoveElementAt(info,index); }

		public IEnumerator GetEnumerator() { return new XmlV2Class.Transport_Document_Container.User.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator()); }

		/// Access type information about this element
		public Altova.Xml.Meta.Element Info
		{
			get { return new Altova.Xml.Meta.Element(info); }
		}
	}

	/// <summary>
	/// Sequence accessor whose children are simple string elements wrapped as xs.stringType.
	/// </summary>
	public class MemberElement_AuthorizedReason: IEnumerable
	{
		private Altova.Xml.TypeBase owner;
		private Altova.TypeInfo.MemberInfo info;

		public MemberElement_AuthorizedReason(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
		{
			this.owner = owner;
			this.info = info;
		}

		public XmlV2Class.Transport_Document_Container.xs.stringType this[int i] { get { return At(i); } }

		public XmlV2Class.Transport_Document_Container.xs.stringType At(int index)
		{
			return new XmlV2Class.Transport_Document_Container.xs.stringType(owner.GetElementAt(info, index));
		}

		public XmlV2Class.Transport_Document_Container.xs.stringType First { get { return new XmlV2Class.Transport_Document_Container.xs.stringType(owner.GetElementFirst(info)); } } 

		public XmlV2Class.Transport_Document_Container.xs.stringType Last { get { return new XmlV2Class.Transport_Document_Container.xs.stringType(owner.GetElementLast(info)); } } 

		/// <summary>
		/// Creates an empty string child. Its text must be set through the returned wrapper.
		/// </summary>
		public XmlV2Class.Transport_Document_Container.xs.stringType Append() { return new XmlV2Class.Transport_Document_Container.xs.stringType(owner.CreateElement(info)); }

		public bool Exists { get { return Count > 0; } }

		public int Count { get { return owner.CountElement(info); } }

		public void Remove() { owner.RemoveElement(info); }

		public void RemoveAt(int index) { owner.RemoveElementAt(info,index); }

		/// <summary>
		/// Yields xs.stringType objects, one per matching child node.
		/// </summary>
		public IEnumerator GetEnumerator() { return new XmlV2Class.Transport_Document_Container.xs.stringType.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator()); }

		/// Access type information about this element
		public Altova.Xml.Meta.Element Info
		{
			get { return new Altova.Xml.Meta.Element(info); }
		}
	}

	/// <summary>
	/// Sequence accessor over children wrapped as Contract.
	/// </summary>
	public class MemberElement_Contract2: IEnumerable
	{
		private Altova.Xml.TypeBase owner;
		private Altova.TypeInfo.MemberInfo info;

		public MemberElement_Contract2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
		{
			this.owner = owner;
			this.info = info;
		}

		public XmlV2Class.Transport_Document_Container.Contract this[int i] { get { return At(i); } }

		public XmlV2Class.Transport_Document_Container.Contract At(int index)
		{
			return new XmlV2Class.Transport_Document_Container.Contract(owner.GetElementAt(info, index));
		}

		public XmlV2Class.Transport_Document_Container.Contract First { get { return new XmlV2Class.Transport_Document_Container.Contract(owner.GetElementFirst(info)); } } 

		public XmlV2Class.Transport_Document_Container.Contract Last { get { return new XmlV2Class.Transport_Document_Container.Contract(owner.GetElementLast(info)); } } 

		/// <summary>
		/// Appends a Contract child and returns its wrapper.
		/// </summary>
		public XmlV2Class.Transport_Document_Container.Contract Append() { return new XmlV2Class.Transport_Document_Container.Contract(owner.CreateElement(info)); }

		public bool Exists { get { return Count > 0; } }

		public int Count { get { return owner.CountElement(info); } }

		public void Remove() { owner.RemoveElement(info); }

		public void RemoveAt(int index) { owner.RemoveElementAt(info,index); }

		public IEnumerator GetEnumerator() { return new XmlV2Class.Transport_Document_Container.Contract.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator()); }

		/// Access type information about this element
		public Altova.Xml.Meta.Element Info
		{
			get { return new Altova.Xml.Meta.Element(info); }
		}
	}

	/// <summary>
	/// Sequence accessor whose children are themselves PurchaseInvoice nodes, making the type
	/// recursive. Only the invoices a caller reaches get built.
	/// </summary>
	public class MemberElement_ReplacedBy: IEnumerable
	{
		private Altova.Xml.TypeBase owner;
		private Altova.TypeInfo.MemberInfo info;

		public MemberElement_ReplacedBy(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
		{
			this.owner = owner;
			this.info = info;
		}

		public XmlV2Class.Transport_Document_Container.PurchaseInvoice this[int i] { get { return At(i); } }

		public XmlV2Class.Transport_Document_Container.PurchaseInvoice At(int index)
		{
			// Every call constructs a full PurchaseInvoice, which immediately creates its own 41
			// member accessors.
			return new XmlV2Class.Transport_Document_Container.PurchaseInvoice(owner.GetElementAt(info, index));
		}

		public XmlV2Class.Transport_Document_Container.PurchaseInvoice First { get { return new XmlV2Class.Transport_Document_Container.PurchaseInvoice(owner.GetElementFirst(info)); } } 

		public XmlV2Class.Transport_Document_Container.PurchaseInvoice Last { get { return new XmlV2Class.Transport_Document_Container.PurchaseInvoice(owner.GetElementLast(info)); } } 

		/// <summary>
		/// Adds a nested invoice element and returns a full PurchaseInvoice over it.
		/// </summary>
		public XmlV2Class.Transport_Document_Container.PurchaseInvoice Append() { return new XmlV2Class.Transport_Document_Container.PurchaseInvoice(owner.CreateElement(info)); }

		public bool Exists { get { return Count > 0; } }

		public int Count { get { return owner.CountElement(info); } }

		public void Remove() { owner.RemoveElement(info); }

		public void RemoveAt(int index) { owner.RemoveElementAt(info,index); }

		/// <summary>
		/// Uses PurchaseInvoice.Enumerator above, which builds a new invoice wrapper on each read
		/// of Current.
		/// </summary>
		public IEnumerator GetEnumerator() { return new XmlV2Class.Transport_Document_Container.PurchaseInvoice.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator()); }

		/// Access type information about this element
		public Altova.Xml.Meta.Element Info
		{
			get { return new Altova.Xml.Meta.Element(info); }
		}
	}

	/// <summary>
	/// Sequence accessor over children wrapped as Payment_Term.
	/// </summary>
	public class MemberElement_PaymentTerm: IEnumerable
	{
		private Altova.Xml.TypeBase owner;
		private Altova.TypeInfo.MemberInfo info;

		public MemberElement_PaymentTerm(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
		{
			this.owner = owner;
			this.info = info;
		}

		public XmlV2Class.Transport_Document_Container.Payment_Term this[int i] { get { return At(i); } }

		public XmlV2Class.Transport_Document_Container.Payment_Term At(int index)
		{
			return new XmlV2Class.Transport_Document_Container.Payment_Term(owner.GetElementAt(info, index));
		}

		public XmlV2Class.Transport_Document_Container.Payment_Term First { get { return new XmlV2Class.Transport_Document_Container.Payment_Term(owner.GetElementFirst(info)); } } 

		public XmlV2Class.Transport_Document_Container.Payment_Term Last { get { return new XmlV2Class.Transport_Document_Container.Payment_Term(owner.GetElementLast(info)); } } 

		/// <summary>
		/// Appends a Payment_Term child and returns its wrapper.
		/// </summary>
		public XmlV2Class.Transport_Document_Container.Payment_Term Append() { return new XmlV2Class.Transport_Document_Container.Payment_Term(owner.CreateElement(info)); }

		public bool Exists { get { return Count > 0; } }

		public int Count { get { return owner.CountElement(info); } }

		public void Remove() { owner.RemoveElement(info); }

		public void RemoveAt(int index) { owner.RemoveElementAt(info,index); }

		public IEnumerator GetEnumerator() { return new XmlV2Class.Transport_Document_Container.Payment_Term.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator()); }

		/// Access type information about this element
		public Altova.Xml.Meta.Element Info
		{
			get { return new Altova.Xml.Meta.Element(info); }
		}
	}

	/// <summary>
	/// Sequence accessor over simple string children wrapped as xs.stringType, the same type
	/// AuthorizedReason uses.
	/// </summary>
	public class MemberElement_Comments: IEnumerable
	{
		private Altova.Xml.TypeBase owner;
		private Altova.TypeInfo.MemberInfo info;

		public MemberElement_Comments(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
		{
			this.owner = owner;
			this.info = info;
		}

		public XmlV2Class.Transport_Document_Container.xs.stringType this[int i] { get { return At(i); } }

		public XmlV2Class.Transport_Document_Container.xs.stringType At(int index)
		{
			return new XmlV2Class.Transport_Document_Container.xs.stringType(owner.GetElementAt(info, index));
		}

		public XmlV2Class.Transport_Document_Container.xs.stringType First { get { return new XmlV2Class.Transport_Document_Container.xs.stringType(owner.GetElementFirst(info)); } } 

		public XmlV2Class.Transport_Document_Container.xs.stringType Last { get { return new XmlV2Class.Transport_Document_Container.xs.stringType(owner.GetElementLast(info)); } } 

		/// <summary>
		/// Each call adds one more string child; existing ones are kept.
		/// </summary>
		public XmlV2Class.Transport_Document_Container.xs.stringType Append() { return new XmlV2Class.Transport_Document_Container.xs.stringType(owner.CreateElement(info)); }

		public bool Exists { get { return Count > 0; } }

		public int Count { get { return owner.CountElement(info); } }

		/// <summary>
		/// Removes through RemoveElement with only this member's info.
		/// </summary>
		public void Remove() { owner.RemoveElement(info); }

		public void RemoveAt(int index) { owner.RemoveElementAt(info,index); }

		public IEnumerator GetEnumerator() { return new XmlV2Class.Transport_Document_Container.xs.stringType.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator()); }

		/// Access type information about this element
		public Altova.Xml.Meta.Element Info
		{
			get { return new Altova.Xml.Meta.Element(info); }
		}
	}

	/// <summary>
	/// Sequence accessor over children wrapped as MaterialItemsType.
	/// </summary>
	public class MemberElement_MaterialItems: IEnumerable
	{
		private Altova.Xml.TypeBase owner;
		private Altova.TypeInfo.MemberInfo info;

		public MemberElement_MaterialItems(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
		{
			this.owner = owner;
			this.info = info;
		}

		public XmlV2Class.Transport_Document_Container.MaterialItemsType this[int i] { get { return At(i); } }

		public XmlV2Class.Transport_Document_Container.MaterialItemsType At(int index)
		{
			return new XmlV2Class.Transport_Document_Container.MaterialItemsType(owner.GetElementAt(info, index));
		}

		public XmlV2Class.Transport_Document_Container.MaterialItemsType First { get { return new XmlV2Class.Transport_Document_Container.MaterialItemsType(owner.GetElementFirst(info)); } } 

		public XmlV2Class.Transport_Document_Container.MaterialItemsType Last { get { return new XmlV2Class.Transport_Document_Container.MaterialItemsType(owner.GetElementLast(info)); } } 

		/// <summary>
		/// Appends a MaterialItemsType child and returns its wrapper.
		/// </summary>
		public XmlV2Class.Transport_Document_Container.MaterialItemsType Append() { return new XmlV2Class.Transport_Document_Container.MaterialItemsType(owner.CreateElement(info)); }

		public bool Exists { get { return Count > 0; } }

		public int Count { get { return owner.CountElement(info); } }

		public void Remove() { owner.RemoveElement(info); }

		public void RemoveAt(int index) { owner.RemoveElementAt(info,index); }

		/// <summary>
		/// Enumerates lazily, wrapping each node only when it is reached.
		/// </summary>
		public IEnumerator GetEnumerator() { return new XmlV2Class.Transport_Document_Container.MaterialItemsType.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator()); }

		/// Access type information about this element
		public Altova.Xml.Meta.Element Info
		{
			get { return new Altova.Xml.Meta.Element(info); }
		}
	}

	/// <summary>
	/// Sequence accessor over children wrapped as ServiceItemsType.
	/// </summary>
	public class MemberElement_ServiceItems: IEnumerable
	{
		private Altova.Xml.TypeBase owner;
		private Altova.TypeInfo.MemberInfo info;

		public MemberElement_ServiceItems(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
		{
			this.owner = owner;
			this.info = info;
		}

		public XmlV2Class.Transport_Document_Container.ServiceItemsType this[int i] { get { return At(i); } }

		public XmlV2Class.Transport_Document_Container.ServiceItemsType At(int index)
		{
			return new XmlV2Class.Transport_Document_Container.ServiceItemsType(owner.GetElementAt(info, index));
		}

		public XmlV2Class.Transport_Document_Container.ServiceItemsType First { get { return new XmlV2Class.Transport_Document_Container.ServiceItemsType(owner.GetElementFirst(info)); } } 

		public XmlV2Class.Transport_Document_Container.ServiceItemsType Last { get { return new XmlV2Class.Transport_Document_Container.ServiceItemsType(owner.GetElementLast(info)); } } 

		/// <summary>
		/// Appends a ServiceItemsType child and returns its wrapper.
		/// </summary>
		public XmlV2Class.Transport_Document_Container.ServiceItemsType Append() { return new XmlV2Class.Transport_Document_Container.ServiceItemsType(owner.CreateElement(info)); }

		public bool Exists { get { return Count > 0; } }

		public int Count { get { return owner.CountElement(info); } }

		public void Remove() { owner.RemoveElement(info); }

		public void RemoveAt(int index) { owner.RemoveElementAt(info,index); }

		public IEnumerator GetEnumerator() { return new XmlV2Class.Transport_Document_Container.ServiceItemsType.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator()); }

		/// Access type information about this element
		public Altova.Xml.Meta.Element Info
		{
			get { return new Altova.Xml.Meta.Element(info); }
		}
	}

	/// <summary>
	/// Sequence accessor over children wrapped as AttachedDocument, the last member that
	/// instantiateMembers sets up.
	/// </summary>
	public class MemberElement_File: IEnumerable
	{
		private Altova.Xml.TypeBase owner;
		private Altova.TypeInfo.MemberInfo info;

		public MemberElement_File(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
		{
			this.owner = owner;
			this.info = info;
		}

		public XmlV2Class.Transport_Document_Container.AttachedDocument this[int i] { get { return At(i); } }

		public XmlV2Class.Transport_Document_Container.AttachedDocument At(int index)
		{
			return new XmlV2Class.Transport_Document_Container.AttachedDocument(owner.GetElementAt(info, index));
		}

		public XmlV2Class.Transport_Document_Container.AttachedDocument First { get { return new XmlV2Class.Transport_Document_Container.AttachedDocument(owner.GetElementFirst(info)); } } 

		public XmlV2Class.Transport_Document_Container.AttachedDocument Last { get { return new XmlV2Class.Transport_Document_Container.AttachedDocument(owner.GetElementLast(info)); } } 

		/// <summary>
		/// Adds an AttachedDocument child and returns its wrapper for filling in.
		/// </summary>
		public XmlV2Class.Transport_Document_Container.AttachedDocument Append() { return new XmlV2Class.Transport_Document_Container.AttachedDocument(owner.CreateElement(info)); }

		public bool Exists { get { return Count > 0; } }

		public int Count { get { return owner.CountElement(info); } }

		public void Remove() { owner.RemoveElement(info); }

		public void RemoveAt(int index) { owner.RemoveElementAt(info,index); }

		/// <summary>
		/// Yields AttachedDocument objects through that type's own Enumerator.
		/// </summary>
		public IEnumerator GetEnumerator() { return new XmlV2Class.Transport_Document_Container.AttachedDocument.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator()); }

		/// Access type information about this element
		public Altova.Xml.Meta.Element Info
		{
			// Metadata for this element member, built anew on each read.
			get { return new Altova.Xml.Meta.Element(info); }
		}
	}

	}
}
