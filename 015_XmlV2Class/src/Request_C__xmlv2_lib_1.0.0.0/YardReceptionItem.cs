/*
 * Wraps one XML element of the PurchaseInvoice schema type in a typed object whose public fields
 * are accessor objects, one for each schema attribute or child element. Building a PurchaseInvoice
 * from an XmlNode runs InstantiateMembers. That pairs every accessor with this wrapper as owner
 * and with a MemberInfo taken from Yard_Reception_Item_TypeInfo.binder.Members, so each accessor
 * reads and writes through the owner's Node instead of holding a copy of the data. Attribute
 * accessors convert between XML text and typed values through XmlTreeOperations casts and
 * SetValue. Element accessors count, index, append and remove child elements and wrap each found
 * node in its schema type. The nested Enumerator and each element accessor's GetEnumerator let
 * foreach loops yield wrapped children instead of raw nodes.
 */
using System;
using System.Collections;
using System.Xml;
using Altova.Types;
using Altova.Xml;

namespace XmlV2Class.Yard_Reception_Item
{
	public class PurchaseInvoice : Altova.Xml.TypeBase
	{
		#region Construction & initialization
		/// <summary>
		/// Every accessor field stays null until InstantiateMembers returns, so the accessors can
		/// be used only once this constructor has finished.
		/// </summary>
		public PurchaseInvoice(XmlNode init) : base(init)
		{InstantiateMembers();
		}
		
		/// <summary>
		/// Builds the accessors in one pass. Each one gets this wrapper as owner and the MemberInfo
		/// stored at a fixed index in the binder's Members table. An accessor keeps only those two
		/// references and resolves owner.Node on every call, so what it returns comes from the XML
		/// as it stands at that moment.
		/// </summary>
		private void InstantiateMembers()
		{InvoiceNumber = new MemberAttribute_InvoiceNumber(this, Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_InvoiceNumber]);
			InvoiceDate = new MemberAttribute_InvoiceDate(this, Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_InvoiceDate]);
			Temporary = new MemberAttribute_Temporary(this, Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_Temporary]);
			InvoiceType2 = new MemberAttribute_InvoiceType2(this, Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_InvoiceType2]);
			// Subtotal and Total, like the other decimal members, get the same kind of accessor,
			// which differs from the string ones only in the cast used by its getter.
			Subtotal = new MemberAttribute_Subtotal(this, Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_Subtotal]);
			Total = new MemberAttribute_Total(this, Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_Total]);
			InvoiceStatus2 = new MemberAttribute_InvoiceStatus2(this, Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_InvoiceStatus2]);
			ControlNumber = new MemberAttribute_ControlNumber(this, Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_ControlNumber]);
			Serie = new MemberAttribute_Serie(this, Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_Serie]);
			eDocument = new MemberAttribute_eDocument(this, Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_eDocument]);
			TransitNumber = new MemberAttribute_TransitNumber(this, Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_TransitNumber]);
			Certificate = new MemberAttribute_Certificate(this, Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_Certificate]);
			ApprovalNumber = new MemberAttribute_ApprovalNumber(this, Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_ApprovalNumber]);
			ApprovalYear = new MemberAttribute_ApprovalYear(this, Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_ApprovalYear]);
			AuthorizedStatus = new MemberAttribute_AuthorizedStatus(this, Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_AuthorizedStatus]);
			AuthorizedDate = new MemberAttribute_AuthorizedDate(this, Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_AuthorizedDate]);
			AdvancePayment = new MemberAttribute_AdvancePayment(this, Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_AdvancePayment]);
			CurrencyConversion = new MemberAttribute_CurrencyConversion(this, Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_CurrencyConversion]);
			ExchangeRate = new MemberAttribute_ExchangeRate(this, Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_ExchangeRate]);
			EstimatePaymentDate = new MemberAttribute_EstimatePaymentDate(this, Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_EstimatePaymentDate]);
			PaymentDate = new MemberAttribute_PaymentDate(this, Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_PaymentDate]);
			Taxes = new MemberAttribute_Taxes(this, Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_Taxes]);
			Retentions = new MemberAttribute_Retentions(this, Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_Retentions]);
			// From here on the accessors cover child elements, which are handled as counted and
			// indexed sequences, not as single values.
			Company = new MemberElement_Company(this, Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_Company]);
			Incoterm2 = new MemberElement_Incoterm2(this, Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_Incoterm2]);
			Currency2 = new MemberElement_Currency2(this, Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_Currency2]);
			Buyer = new MemberElement_Buyer(this, Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_Buyer]);
			DestinationLocation = new MemberElement_DestinationLocation(this, Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_DestinationLocation]);
			CustomerLocation = new MemberElement_CustomerLocation(this, Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_CustomerLocation]);
			SupplierLocation = new MemberElement_SupplierLocation(this, Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_SupplierLocation]);
			CompanyLocation2 = new MemberElement_CompanyLocation2(this, Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_CompanyLocation2]);
			Carrier = new MemberElement_Carrier(this, Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_Carrier]);
			AuthorizedBy = new MemberElement_AuthorizedBy(this, Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_AuthorizedBy]);
			AuthorizedReason = new MemberElement_AuthorizedReason(this, Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_AuthorizedReason]);
			Contract2 = new MemberElement_Contract2(this, Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_Contract2]);
			// ReplacedBy is typed as PurchaseInvoice itself, so an invoice element can contain
			// nested invoice elements with the same full set of accessors.
			ReplacedBy = new MemberElement_ReplacedBy(this, Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_ReplacedBy]);
			PaymentTerm = new MemberElement_PaymentTerm(this, Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_PaymentTerm]);
			Comments = new MemberElement_Comments(this, Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_Comments]);
			MaterialItems = new MemberElement_MaterialItems(this, Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_MaterialItems]);
			ServiceItems = new MemberElement_ServiceItems(this, Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_ServiceItems]);
			// File is the last member bound. Any member added to the schema binding needs its own
			// line here, or its field stays null.
			File = new MemberElement_File(this, Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_File]);
		}
		
		/// <summary>
		/// Writes an xsi:type attribute in the XML Schema instance namespace, with the qualified
		/// name PurchaseInvoice in the empty namespace. A schema-aware reader then knows the
		/// element's concrete type even when the element name alone does not fix it. Only Node
		/// changes; the accessor objects are left as they are.
		/// </summary>
		public void SetXsiType()
		{
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("PurchaseInvoice", ""));
		}
		
		/// <summary>
		/// Hides the inherited StaticInfo with this type's own schema metadata, found in the
		/// binder's Types table at the PurchaseInvoice index. Each read builds a new ComplexType,
		/// so two reads return different objects that describe the same type.
		/// </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Yard_Reception_Item_TypeInfo.binder.Types[Yard_Reception_Item_TypeInfo._altova_ti_altova_PurchaseInvoice]);
			}
		}
		#endregion
		
		#region Enumerator
		/// <summary>
		/// Turns an enumerator of raw XmlNode items into one that yields PurchaseInvoice wrappers.
		/// The ReplacedBy accessor below uses it for its foreach support.
		/// </summary>
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner) {}
			
			public override object Current
			{
				get
				{
					// Each read of Current builds a fresh wrapper around the inner node, so
					// reading it twice gives two distinct objects over one node. The cast throws
					// InvalidCastException if the inner sequence yields anything that is not an
					// XmlNode.
					return new PurchaseInvoice((XmlNode)InnerCurrent);
				}
			}
		}
		#endregion
		
		#region Attribute accessors
		/// <summary>
		/// The accessor for the InvoiceNumber attribute, set once by InstantiateMembers.
		/// </summary>
		public MemberAttribute_InvoiceNumber InvoiceNumber;
		/// <summary>
		/// String-valued attribute accessor. It holds no value of its own: owner and info pin it to
		/// one attribute of one element, and each member below finds that attribute again at call
		/// time.
		/// </summary>
		public class MemberAttribute_InvoiceNumber
		{
			#region Internal data
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberAttribute_InvoiceNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			#endregion
			
			#region Value accessors
			/// <summary>
			/// The getter finds the attribute on owner.Node through info and casts its text to
			/// string. The setter passes the new string to SetValue, which writes it onto
			/// owner.Node.
			/// </summary>
			public string Value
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
			#endregion
			
			#region Exists, Remove
			/// <summary>
			/// Asks the owner for the attribute on every call and is true only while GetAttribute
			/// returns a non-null result. Nothing is cached, so the answer matches the node at the
			/// moment of the call.
			/// </summary>
			public bool Exists()
			{
				return (owner.GetAttribute(info) != null);
			}
			
			/// <summary>
			/// Removing goes through the owner, not this object, so every accessor bound to the
			/// same owner and info works on the same attribute.
			/// </summary>
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}
			#endregion
			
			#region Meta
			/// <summary>
			/// Each read returns a new metadata wrapper around the same MemberInfo.
			/// </summary>
			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
			#endregion
		}
		
		/// <summary>
		/// Accessor for the InvoiceDate attribute.
		/// </summary>
		public MemberAttribute_InvoiceDate InvoiceDate;
		/// <summary>
		/// Date-valued attribute accessor, built the same way as the string accessors but
		/// converting through CastToDateTime.
		/// </summary>
		public class MemberAttribute_InvoiceDate
		{
			#region Internal data
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberAttribute_InvoiceDate(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			#endregion
			
			#region Value accessors
			/// <summary>
			/// The type is written out in full because both System and Altova.Types are imported
			/// and both declare a DateTime. A bare DateTime here would not compile.
			/// </summary>
			public Altova.Types.DateTime Value
			{
				get
				{
					return Altova.Xml.XmlTreeOperations.CastToDateTime(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set
				{
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			#endregion
			
			#region Exists, Remove
			public bool Exists()
			{
				return (owner.GetAttribute(info) != null);
			}
			
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}
			#endregion
			
			#region Meta
			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
			#endregion
		}
		
		/// <summary>
		/// Accessor for the Temporary attribute.
		/// </summary>
		public MemberAttribute_Temporary Temporary;
		/// <summary>
		/// Boolean attribute accessor. Its getter turns the attribute text into a bool with
		/// CastToBool, and its setter passes the bool to SetValue for writing.
		/// </summary>
		public class MemberAttribute_Temporary
		{
			#region Internal data
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberAttribute_Temporary(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			#endregion
			
			#region Value accessors
			public bool Value
			{
				get
				{
					return Altova.Xml.XmlTreeOperations.CastToBool(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set
				{
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			#endregion
			
			#region Exists, Remove
			public bool Exists()
			{
				return (owner.GetAttribute(info) != null);
			}
			
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}
			#endregion
			
			#region Meta
			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
			#endregion
		}
		
		/// <summary>
		/// Accessor for the InvoiceType2 attribute, which can be read either as raw text or as an
		/// InvoiceType enumeration value.
		/// </summary>
		public MemberAttribute_InvoiceType2 InvoiceType2;
		/// <summary>
		/// String attribute accessor with an extra EnumerationValue property. Value reads and
		/// writes the raw text, while EnumerationValue maps that same text to and from
		/// InvoiceType.EnumValues through the facets of the member's data type.
		/// </summary>
		public class MemberAttribute_InvoiceType2
		{
			#region Internal data
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberAttribute_InvoiceType2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			#endregion
			
			#region Value accessors
			/// <summary>
			/// Raw access: the setter writes any string it is given, so text outside the enumerated
			/// facets can be stored this way, while EnumerationValue only writes facet text.
			/// </summary>
			public string Value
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
			#endregion
			
			#region Exists, Remove
			public bool Exists()
			{
				return (owner.GetAttribute(info) != null);
			}
			
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}
			#endregion
			
			#region Meta
			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
			#endregion
			
			#region Enumeration value
			/// <summary>
			/// GetEnumerationIndex is reached from this nested class through the enclosing type's
			/// scope. It gets the member info, the current attribute text and the numbers 1 and 8,
			/// which mirror the setter's +1 facet offset and its bound of 8 values.
			/// </summary>
			public InvoiceType.EnumValues EnumerationValue
			{
				get
				{
					return (InvoiceType.EnumValues)GetEnumerationIndex(info, Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info), 1, 8);
				}
				set
				{
					// Accepts only enumeration values 0 through 7. Value n is written as the text
					// of facet n+1, so value 0 writes facets[1].stringValue and value 7 writes
					// facets[8].stringValue. Any other value, including a negative cast, throws
					// IndexOutOfRangeException before anything is written, so the node is left
					// unchanged.
					if (value >= 0 && (int)value < 8)
						Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, info.DataType.facets[(int)value + 1].stringValue);
					else
						throw new IndexOutOfRangeException();
				}
			}
			#endregion
		}
		
		/// <summary>
		/// Accessor for the Subtotal attribute.
		/// </summary>
		public MemberAttribute_Subtotal Subtotal;
		/// <summary>
		/// Decimal attribute accessor. Its getter parses the attribute text with CastToDecimal, and
		/// its setter hands the decimal to SetValue.
		/// </summary>
		public class MemberAttribute_Subtotal
		{
			#region Internal data
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberAttribute_Subtotal(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			#endregion
			
			#region Value accessors
			/// <summary>
			/// Uses decimal, not double, so amounts round-trip without binary floating-point
			/// rounding between the XML text and the program.
			/// </summary>
			public decimal Value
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
			#endregion
			
			#region Exists, Remove
			public bool Exists()
			{
				return (owner.GetAttribute(info) != null);
			}
			
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}
			#endregion
			
			#region Meta
			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
			#endregion
		}
		
		/// <summary>
		/// Accessor for the Total attribute.
		/// </summary>
		public MemberAttribute_Total Total;
		/// <summary>
		/// Decimal attribute accessor built like Subtotal's. The two are separate classes, bound to
		/// separate MemberInfo entries, so neither one's value is computed from the other.
		/// </summary>
		public class MemberAttribute_Total
		{
			#region Internal data
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberAttribute_Total(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			#endregion
			
			#region Value accessors
			public decimal Value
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
			#endregion
			
			#region Exists, Remove
			public bool Exists()
			{
				return (owner.GetAttribute(info) != null);
			}
			
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}
			#endregion
			
			#region Meta
			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
			#endregion
		}
		
		/// <summary>
		/// Accessor for the InvoiceStatus2 attribute, readable as text or as an InvoiceStatus
		/// enumeration value.
		/// </summary>
		public MemberAttribute_InvoiceStatus2 InvoiceStatus2;
		/// <summary>
		/// String attribute accessor with enumeration mapping, built like InvoiceType2's but with a
		/// range of three values.
		/// </summary>
		public class MemberAttribute_InvoiceStatus2
		{
			#region Internal data
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberAttribute_InvoiceStatus2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			#endregion
			
			#region Value accessors
			public string Value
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
			#endregion
			
			#region Exists, Remove
			public bool Exists()
			{
				return (owner.GetAttribute(info) != null);
			}
			
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}
			#endregion
			
			#region Meta
			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
			#endregion
			
			#region Enumeration value
			/// <summary>
			/// The getter passes 1 and 3, matching the setter's +1 offset and its bound of three
			/// values.
			/// </summary>
			public InvoiceStatus.EnumValues EnumerationValue
			{
				get
				{
					return (InvoiceStatus.EnumValues)GetEnumerationIndex(info, Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info), 1, 3);
				}
				set
				{
					// Only 0, 1 and 2 are accepted. Value 0 writes facets[1].stringValue and value
					// 2 writes facets[3].stringValue, while 3 or a negative value throws
					// IndexOutOfRangeException and writes nothing.
					if (value >= 0 && (int)value < 3)
						Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, info.DataType.facets[(int)value + 1].stringValue);
					else
						throw new IndexOutOfRangeException();
				}
			}
			#endregion
		}
		
		/// <summary>
		/// Accessor for the ControlNumber attribute.
		/// </summary>
		public MemberAttribute_ControlNumber ControlNumber;
		/// <summary>
		/// String attribute accessor. The value is kept as text, so no numeric parsing or
		/// formatting is applied on the way in or out.
		/// </summary>
		public class MemberAttribute_ControlNumber
		{
			#region Internal data
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberAttribute_ControlNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			#endregion
			
			#region Value accessors
			public string Value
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
			#endregion
			
			#region Exists, Remove
			public bool Exists()
			{
				return (owner.GetAttribute(info) != null);
			}
			
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}
			#endregion
			
			#region Meta
			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
			#endregion
		}
		
		/// <summary>
		/// Accessor for the Serie attribute.
		/// </summary>
		public MemberAttribute_Serie Serie;
		/// <summary>
		/// String attribute accessor bound to the Serie member info. Its reads and writes go
		/// straight through CastToString and SetValue.
		/// </summary>
		public class MemberAttribute_Serie
		{
			#region Internal data
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberAttribute_Serie(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			#endregion
			
			#region Value accessors
			public string Value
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
			#endregion
			
			#region Exists, Remove
			public bool Exists()
			{
				return (owner.GetAttribute(info) != null);
			}
			
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}
			#endregion
			
			#region Meta
			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
			#endregion
		}
		
		/// <summary>
		/// Accessor for the eDocument attribute.
		/// </summary>
		public MemberAttribute_eDocument eDocument;
		/// <summary>
		/// String attribute accessor. Exists tells a missing attribute apart from one that is
		/// present, whatever the getter returns.
		/// </summary>
		public class MemberAttribute_eDocument
		{
			#region Internal data
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberAttribute_eDocument(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			#endregion
			
			#region Value accessors
			public string Value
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
			#endregion
			
			#region Exists, Remove
			public bool Exists()
			{
				return (owner.GetAttribute(info) != null);
			}
			
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}
			#endregion
			
			#region Meta
			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
			#endregion
		}
		
		/// <summary>
		/// Accessor for the TransitNumber attribute.
		/// </summary>
		public MemberAttribute_TransitNumber TransitNumber;
		/// <summary>
		/// String attribute accessor. Like the others it reaches its data only through owner.Node,
		/// so it shows changes made to the node by any other code.
		/// </summary>
		public class MemberAttribute_TransitNumber
		{
			#region Internal data
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberAttribute_TransitNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			#endregion
			
			#region Value accessors
			public string Value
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
			#endregion
			
			#region Exists, Remove
			public bool Exists()
			{
				return (owner.GetAttribute(info) != null);
			}
			
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}
			#endregion
			
			#region Meta
			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
			#endregion
		}
		
		/// <summary>
		/// Accessor for the Certificate attribute, which carries binary content.
		/// </summary>
		public MemberAttribute_Certificate Certificate;
		/// <summary>
		/// Binary attribute accessor. The getter decodes the attribute text to a byte array through
		/// CastToBinary, and the setter passes the array to SetValue, which encodes it back into
		/// the attribute.
		/// </summary>
		public class MemberAttribute_Certificate
		{
			#region Internal data
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberAttribute_Certificate(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			#endregion
			
			#region Value accessors
			/// <summary>
			/// Each getter call decodes the attribute again, so changing the returned array does
			/// not change the XML. Assign Value to write bytes back.
			/// </summary>
			public byte[] Value
			{
				get
				{
					return Altova.Xml.XmlTreeOperations.CastToBinary(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set
				{
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			#endregion
			
			#region Exists, Remove
			public bool Exists()
			{
				return (owner.GetAttribute(info) != null);
			}
			
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}
			#endregion
			
			#region Meta
			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
			#endregion
		}
		
		/// <summary>
		/// Accessor for the ApprovalNumber attribute.
		/// </summary>
		public MemberAttribute_ApprovalNumber ApprovalNumber;
		/// <summary>
		/// String attribute accessor bound to the ApprovalNumber member. It is a separate class
		/// from ApprovalYear, which is typed as decimal.
		/// </summary>
		public class MemberAttribute_ApprovalNumber
		{
			#region Internal data
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberAttribute_ApprovalNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			#endregion
			
			#region Value accessors
			public string Value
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
			#endregion
			
			#region Exists, Remove
			public bool Exists()
			{
				return (owner.GetAttribute(info) != null);
			}
			
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}
			#endregion
			
			#region Meta
			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
			#endregion
		}
		
		/// <summary>
		/// Accessor for the ApprovalYear attribute.
		/// </summary>
		public MemberAttribute_ApprovalYear ApprovalYear;
		/// <summary>
		/// Decimal attribute accessor. The property type is decimal, not an integer type, so the
		/// setter accepts fractional values and passes them on to SetValue.
		/// </summary>
		public class MemberAttribute_ApprovalYear
		{
			#region Internal data
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberAttribute_ApprovalYear(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			#endregion
			
			#region Value accessors
			public decimal Value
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
			#endregion
			
			#region Exists, Remove
			public bool Exists()
			{
				return (owner.GetAttribute(info) != null);
			}
			
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}
			#endregion
			
			#region Meta
			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
			#endregion
		}
		
		/// <summary>
		/// Accessor for the AuthorizedStatus attribute, readable as text or as an
		/// InvoiceAuthorizationStatus value.
		/// </summary>
		public MemberAttribute_AuthorizedStatus AuthorizedStatus;
		/// <summary>
		/// String attribute accessor with enumeration mapping over three values, built like
		/// InvoiceStatus2's but with its own enumeration type and member info.
		/// </summary>
		public class MemberAttribute_AuthorizedStatus
		{
			#region Internal data
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberAttribute_AuthorizedStatus(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			#endregion
			
			#region Value accessors
			public string Value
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
			#endregion
			
			#region Exists, Remove
			public bool Exists()
			{
				return (owner.GetAttribute(info) != null);
			}
			
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}
			#endregion
			
			#region Meta
			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
			#endregion
			
			#region Enumeration value
			public InvoiceAuthorizationStatus.EnumValues EnumerationValue
			{
				get
				{
					// The getter passes the current text with 1 and 3, the same offset and count
					// the setter uses.
					return (InvoiceAuthorizationStatus.EnumValues)GetEnumerationIndex(info, Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info), 1, 3);
				}
				set
				{
					// Values 0 to 2 map to facets 1 to 3. Value 1, for example, writes
					// facets[2].stringValue, while anything outside the range throws
					// IndexOutOfRangeException before the node is touched.
					if (value >= 0 && (int)value < 3)
						Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, info.DataType.facets[(int)value + 1].stringValue);
					else
						throw new IndexOutOfRangeException();
				}
			}
			#endregion
		}
		
		/// <summary>
		/// Accessor for the AuthorizedDate attribute.
		/// </summary>
		public MemberAttribute_AuthorizedDate AuthorizedDate;
		/// <summary>
		/// Date attribute accessor. It converts through CastToDateTime and the fully qualified
		/// library DateTime type, like InvoiceDate.
		/// </summary>
		public class MemberAttribute_AuthorizedDate
		{
			#region Internal data
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberAttribute_AuthorizedDate(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			#endregion
			
			#region Value accessors
			public Altova.Types.DateTime Value
			{
				get
				{
					return Altova.Xml.XmlTreeOperations.CastToDateTime(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set
				{
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			#endregion
			
			#region Exists, Remove
			public bool Exists()
			{
				return (owner.GetAttribute(info) != null);
			}
			
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}
			#endregion
			
			#region Meta
			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
			#endregion
		}
		
		/// <summary>
		/// Accessor for the AdvancePayment attribute.
		/// </summary>
		public MemberAttribute_AdvancePayment AdvancePayment;
		/// <summary>
		/// Decimal attribute accessor. Its value is read and written on its own, with no arithmetic
		/// against Total or the other amounts.
		/// </summary>
		public class MemberAttribute_AdvancePayment
		{
			#region Internal data
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberAttribute_AdvancePayment(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			#endregion
			
			#region Value accessors
			public decimal Value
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
			#endregion
			
			#region Exists, Remove
			public bool Exists()
			{
				return (owner.GetAttribute(info) != null);
			}
			
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}
			#endregion
			
			#region Meta
			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
			#endregion
		}
		
		/// <summary>
		/// Accessor for the CurrencyConversion attribute.
		/// </summary>
		public MemberAttribute_CurrencyConversion CurrencyConversion;
		/// <summary>
		/// Decimal attribute accessor. Nothing here links its value to ExchangeRate or Currency2;
		/// each is read from its own member.
		/// </summary>
		public class MemberAttribute_CurrencyConversion
		{
			#region Internal data
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberAttribute_CurrencyConversion(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			#endregion
			
			#region Value accessors
			public decimal Value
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
			#endregion
			
			#region Exists, Remove
			public bool Exists()
			{
				return (owner.GetAttribute(info) != null);
			}
			
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}
			#endregion
			
			#region Meta
			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
			#endregion
		}
		
		/// <summary>
		/// Accessor for the ExchangeRate attribute.
		/// </summary>
		public MemberAttribute_ExchangeRate ExchangeRate;
		/// <summary>
		/// Decimal attribute accessor. A rate written through Value is stored exactly as the
		/// decimal given, with any formatting left to SetValue.
		/// </summary>
		public class MemberAttribute_ExchangeRate
		{
			#region Internal data
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberAttribute_ExchangeRate(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			#endregion
			
			#region Value accessors
			public decimal Value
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
			#endregion
			
			#region Exists, Remove
			public bool Exists()
			{
				return (owner.GetAttribute(info) != null);
			}
			
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}
			#endregion
			
			#region Meta
			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
			#endregion
		}
		
		/// <summary>
		/// Accessor for the EstimatePaymentDate attribute.
		/// </summary>
		public MemberAttribute_EstimatePaymentDate EstimatePaymentDate;
		/// <summary>
		/// Date attribute accessor built like PaymentDate's, but bound to its own member info, so
		/// the two dates are read and written independently.
		/// </summary>
		public class MemberAttribute_EstimatePaymentDate
		{
			#region Internal data
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberAttribute_EstimatePaymentDate(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			#endregion
			
			#region Value accessors
			public Altova.Types.DateTime Value
			{
				get
				{
					return Altova.Xml.XmlTreeOperations.CastToDateTime(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set
				{
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			#endregion
			
			#region Exists, Remove
			public bool Exists()
			{
				return (owner.GetAttribute(info) != null);
			}
			
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}
			#endregion
			
			#region Meta
			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
			#endregion
		}
		
		/// <summary>
		/// Accessor for the PaymentDate attribute.
		/// </summary>
		public MemberAttribute_PaymentDate PaymentDate;
		/// <summary>
		/// Date attribute accessor. Use Exists before reading if the attribute may be absent, since
		/// the getter does not check for that itself.
		/// </summary>
		public class MemberAttribute_PaymentDate
		{
			#region Internal data
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberAttribute_PaymentDate(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			#endregion
			
			#region Value accessors
			public Altova.Types.DateTime Value
			{
				get
				{
					return Altova.Xml.XmlTreeOperations.CastToDateTime(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, info), info);
				}
				set
				{
					Altova.Xml.XmlTreeOperations.SetValue(owner.Node, info, value);
				}
			}
			#endregion
			
			#region Exists, Remove
			public bool Exists()
			{
				return (owner.GetAttribute(info) != null);
			}
			
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}
			#endregion
			
			#region Meta
			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
			#endregion
		}
		
		/// <summary>
		/// Accessor for the Taxes attribute.
		/// </summary>
		public MemberAttribute_Taxes Taxes;
		/// <summary>
		/// Decimal attribute accessor holding a single amount, not a breakdown. Its value is not
		/// derived from Subtotal or Total.
		/// </summary>
		public class MemberAttribute_Taxes
		{
			#region Internal data
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberAttribute_Taxes(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			#endregion
			
			#region Value accessors
			public decimal Value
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
			#endregion
			
			#region Exists, Remove
			public bool Exists()
			{
				return (owner.GetAttribute(info) != null);
			}
			
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}
			#endregion
			
			#region Meta
			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
			#endregion
		}
		
		/// <summary>
		/// Accessor for the Retentions attribute, the last of the attribute accessors.
		/// </summary>
		public MemberAttribute_Retentions Retentions;
		/// <summary>
		/// Decimal attribute accessor built like Taxes'. Each reads and writes its own attribute.
		/// </summary>
		public class MemberAttribute_Retentions
		{
			#region Internal data
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberAttribute_Retentions(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			#endregion
			
			#region Value accessors
			public decimal Value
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
			#endregion
			
			#region Exists, Remove
			public bool Exists()
			{
				return (owner.GetAttribute(info) != null);
			}
			
			public void Remove()
			{
				owner.RemoveAttribute(info);
			}
			#endregion
			
			#region Meta
			public Altova.Xml.Meta.Attribute Info
			{
				get
				{
					return new Altova.Xml.Meta.Attribute(info);
				}
			}
			#endregion
		}
		#endregion
		
		#region Child element accessors
		#region Company
		/// <summary>
		/// Accessor for the Company child elements.
		/// </summary>
		public MemberElement_Company Company;
		/// <summary>
		/// Child element accessor whose items are wrapped as Entity. It implements IEnumerable for
		/// foreach, and every member asks owner again for the matching children, so nothing is
		/// cached between calls.
		/// </summary>
		public class MemberElement_Company : System.Collections.IEnumerable
		{
			#region Internal data
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberElement_Company(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			#endregion
			
			#region Element accessors & factories
			/// <summary>
			/// The indexer just forwards to At.
			/// </summary>
			public Entity this[int i]
			{
				get
				{
					return At(i);
				}
			}
			
			/// <summary>
			/// Wraps whatever node GetElementAt returns for the index. Each call makes a new
			/// Entity, so two calls with the same index give distinct objects over one node.
			/// </summary>
			public Entity At(int index)
			{
				return new Entity(owner.GetElementAt(info, index));
			}
			
			/// <summary>
			/// First and Last each build a new wrapper on every read, around the node the owner
			/// returns for that position.
			/// </summary>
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
			
			/// <summary>
			/// Creates a new Company element under owner.Node through CreateElement and returns it
			/// wrapped, so its own fields can be filled in through the returned Entity.
			/// </summary>
			public Entity Append()
			{
				return new Entity(owner.CreateElement(info));
			}
			#endregion
			
			#region Count
			/// <summary>
			/// Worked out from Count, so every check runs a fresh count of the matching children.
			/// </summary>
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
			#endregion
			
			#region Remove
			/// <summary>
			/// Remove works on the member as a whole through RemoveElement, while RemoveAt targets
			/// a single index.
			/// </summary>
			public void Remove()
			{
				owner.RemoveElement(info);
			}
			
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}
			#endregion
			
			#region Enumerator
			/// <summary>
			/// Gets the matching children of owner.Node from XmlTreeOperations and wraps their
			/// enumerator in Entity.Enumerator, so foreach yields Entity objects, not raw nodes.
			/// </summary>
			public System.Collections.IEnumerator GetEnumerator()
			{
				return new Entity.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			#endregion
			
			#region Meta
			/// <summary>
			/// Returns a new element metadata object around the same MemberInfo on each read.
			/// </summary>
			public Altova.Xml.Meta.Element Info
			{
				get
				{
					return new Altova.Xml.Meta.Element(info);
				}
			}
			#endregion
		}
		#endregion
		
		#region Incoterm2
		/// <summary>
		/// Accessor for the Incoterm2 child elements.
		/// </summary>
		public MemberElement_Incoterm2 Incoterm2;
		/// <summary>
		/// Child element accessor whose items are wrapped as IncotermType. It is built like
		/// Company's, with only the wrapper type and member info different.
		/// </summary>
		public class MemberElement_Incoterm2 : System.Collections.IEnumerable
		{
			#region Internal data
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberElement_Incoterm2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			#endregion
			
			#region Element accessors & factories
			public IncotermType this[int i]
			{
				get
				{
					return At(i);
				}
			}
			
			/// <summary>
			/// Every access builds a new IncotermType around the node the owner returns. Keep the
			/// returned object if several fields of one item are to be set.
			/// </summary>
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
			
			/// <summary>
			/// Appends a new Incoterm2 element to owner.Node and wraps it as IncotermType.
			/// </summary>
			public IncotermType Append()
			{
				return new IncotermType(owner.CreateElement(info));
			}
			#endregion
			
			#region Count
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
			#endregion
			
			#region Remove
			public void Remove()
			{
				owner.RemoveElement(info);
			}
			
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}
			#endregion
			
			#region Enumerator
			/// <summary>
			/// foreach over this accessor yields IncotermType wrappers through
			/// IncotermType.Enumerator.
			/// </summary>
			public System.Collections.IEnumerator GetEnumerator()
			{
				return new IncotermType.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			#endregion
			
			#region Meta
			public Altova.Xml.Meta.Element Info
			{
				get
				{
					return new Altova.Xml.Meta.Element(info);
				}
			}
			#endregion
		}
		#endregion
		
		#region Currency2
		/// <summary>
		/// Accessor for the Currency2 child elements.
		/// </summary>
		public MemberElement_Currency2 Currency2;
		/// <summary>
		/// Child element accessor whose items are wrapped as Currency. The field name ends in 2
		/// while the wrapped type does not, so look up items by this field and handle them as
		/// Currency.
		/// </summary>
		public class MemberElement_Currency2 : System.Collections.IEnumerable
		{
			#region Internal data
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberElement_Currency2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			#endregion
			
			#region Element accessors & factories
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
			/// Creates a Currency2 element through the owner and returns the Currency wrapper for
			/// it.
			/// </summary>
			public Currency Append()
			{
				return new Currency(owner.CreateElement(info));
			}
			#endregion
			
			#region Count
			public bool Exists
			{
				get
				{
					return Count > 0;
				}
			}
			
			/// <summary>
			/// Recounted by the owner on each call. Code that loops with an index while appending
			/// or removing should read Count again, not keep an old value.
			/// </summary>
			public int Count
			{
				get
				{
					return owner.CountElement(info);
				}
			}
			#endregion
			
			#region Remove
			public void Remove()
			{
				owner.RemoveElement(info);
			}
			
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}
			#endregion
			
			#region Enumerator
			/// <summary>
			/// Enumerates through Currency.Enumerator, so each item is produced as a Currency
			/// wrapper.
			/// </summary>
			public System.Collections.IEnumerator GetEnumerator()
			{
				return new Currency.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			#endregion
			
			#region Meta
			public Altova.Xml.Meta.Element Info
			{
				get
				{
					return new Altova.Xml.Meta.Element(info);
				}
			}
			#endregion
		}
		#endregion
		
		#region Buyer
		/// <summary>
		/// Accessor for the Buyer child elements.
		/// </summary>
		public MemberElement_Buyer Buyer;
		/// <summary>
		/// Child element accessor whose items are wrapped as User. AuthorizedBy uses the same item
		/// type but a separate member info, so buyers and authorizers never mix.
		/// </summary>
		public class MemberElement_Buyer : System.Collections.IEnumerable
		{
			#region Internal data
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberElement_Buyer(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			#endregion
			
			#region Element accessors & factories
			public User this[int i]
			{
				get
				{
					return At(i);
				}
			}
			
			/// <summary>
			/// Builds a new User around the node at the given index on each call.
			/// </summary>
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
			
			/// <summary>
			/// Adds a Buyer element under owner.Node and returns it as User.
			/// </summary>
			public User Append()
			{
				return new User(owner.CreateElement(info));
			}
			#endregion
			
			#region Count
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
			#endregion
			
			#region Remove
			public void Remove()
			{
				owner.RemoveElement(info);
			}
			
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}
			#endregion
			
			#region Enumerator
			/// <summary>
			/// foreach yields User wrappers through User.Enumerator.
			/// </summary>
			public System.Collections.IEnumerator GetEnumerator()
			{
				return new User.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			#endregion
			
			#region Meta
			public Altova.Xml.Meta.Element Info
			{
				get
				{
					return new Altova.Xml.Meta.Element(info);
				}
			}
			#endregion
		}
		#endregion
		
		#region DestinationLocation
		/// <summary>
		/// Accessor for the DestinationLocation child elements.
		/// </summary>
		public MemberElement_DestinationLocation DestinationLocation;
		/// <summary>
		/// Child element accessor whose items are wrapped as CompanyLocation, like CustomerLocation
		/// and SupplierLocation. Which of the three a node belongs to is set by info, not by the
		/// item type.
		/// </summary>
		public class MemberElement_DestinationLocation : System.Collections.IEnumerable
		{
			#region Internal data
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberElement_DestinationLocation(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			#endregion
			
			#region Element accessors & factories
			public CompanyLocation this[int i]
			{
				get
				{
					return At(i);
				}
			}
			
			public CompanyLocation At(int index)
			{
				// The returned CompanyLocation is a new wrapper, but it works on the live child
				// node, so its changes go straight into the document.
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
			
			/// <summary>
			/// Appends a DestinationLocation element and wraps it as CompanyLocation.
			/// </summary>
			public CompanyLocation Append()
			{
				return new CompanyLocation(owner.CreateElement(info));
			}
			#endregion
			
			#region Count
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
			#endregion
			
			#region Remove
			/// <summary>
			/// Uses this accessor's own info, so only DestinationLocation children are affected,
			/// not the customer or supplier locations that share the item type.
			/// </summary>
			public void Remove()
			{
				owner.RemoveElement(info);
			}
			
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}
			#endregion
			
			#region Enumerator
			public System.Collections.IEnumerator GetEnumerator()
			{
				// Wraps the child enumerator in CompanyLocation.Enumerator so foreach yields
				// CompanyLocation objects.
				return new CompanyLocation.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			#endregion
			
			#region Meta
			public Altova.Xml.Meta.Element Info
			{
				get
				{
					return new Altova.Xml.Meta.Element(info);
				}
			}
			#endregion
		}
		#endregion
		
		#region CustomerLocation
		/// <summary>
		/// Accessor for the CustomerLocation child elements.
		/// </summary>
		public MemberElement_CustomerLocation CustomerLocation;
		/// <summary>
		/// Child element accessor with CompanyLocation items. It differs from DestinationLocation's
		/// only in the MemberInfo given by InstantiateMembers.
		/// </summary>
		public class MemberElement_CustomerLocation : System.Collections.IEnumerable
		{
			#region Internal data
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberElement_CustomerLocation(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			#endregion
			
			#region Element accessors & factories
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
				// Appends a CustomerLocation element. The element name comes from info, even
				// though the wrapper type is the shared CompanyLocation.
				return new CompanyLocation(owner.CreateElement(info));
			}
			#endregion
			
			#region Count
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
			#endregion
			
			#region Remove
			public void Remove()
			{
				owner.RemoveElement(info);
			}
			
			/// <summary>
			/// Removes the CustomerLocation child at the given index through the owner.
			/// </summary>
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}
			#endregion
			
			#region Enumerator
			public System.Collections.IEnumerator GetEnumerator()
			{
				// foreach yields CompanyLocation wrappers for customer location children only.
				return new CompanyLocation.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			#endregion
			
			#region Meta
			public Altova.Xml.Meta.Element Info
			{
				get
				{
					return new Altova.Xml.Meta.Element(info);
				}
			}
			#endregion
		}
		#endregion
		
		#region SupplierLocation
		/// <summary>
		/// Accessor for the SupplierLocation child elements.
		/// </summary>
		public MemberElement_SupplierLocation SupplierLocation;
		/// <summary>
		/// Child element accessor with CompanyLocation items, the third accessor that shares that
		/// type with its own member info.
		/// </summary>
		public class MemberElement_SupplierLocation : System.Collections.IEnumerable
		{
			#region Internal data
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberElement_SupplierLocation(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			#endregion
			
			#region Element accessors & factories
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
				// Appends a SupplierLocation element and returns it wrapped as CompanyLocation.
				return new CompanyLocation(owner.CreateElement(info));
			}
			#endregion
			
			#region Count
			public bool Exists
			{
				get
				{
					return Count > 0;
				}
			}
			
			/// <summary>
			/// Counts only children matching this accessor's info, so customer or destination
			/// locations are not included.
			/// </summary>
			public int Count
			{
				get
				{
					return owner.CountElement(info);
				}
			}
			#endregion
			
			#region Remove
			public void Remove()
			{
				owner.RemoveElement(info);
			}
			
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}
			#endregion
			
			#region Enumerator
			public System.Collections.IEnumerator GetEnumerator()
			{
				// foreach yields CompanyLocation wrappers for supplier location children.
				return new CompanyLocation.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			#endregion
			
			#region Meta
			public Altova.Xml.Meta.Element Info
			{
				get
				{
					return new Altova.Xml.Meta.Element(info);
				}
			}
			#endregion
		}
		#endregion
		
		#region CompanyLocation2
		/// <summary>
		/// Accessor for the CompanyLocation2 child elements.
		/// </summary>
		public MemberElement_CompanyLocation2 CompanyLocation2;
		/// <summary>
		/// Child element accessor whose items are wrapped as Location, not CompanyLocation. The
		/// field name alone could suggest otherwise, so rely on this type when handling items.
		/// </summary>
		public class MemberElement_CompanyLocation2 : System.Collections.IEnumerable
		{
			#region Internal data
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberElement_CompanyLocation2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			#endregion
			
			#region Element accessors & factories
			public Location this[int i]
			{
				get
				{
					return At(i);
				}
			}
			
			public Location At(int index)
			{
				// Builds a new Location wrapper around the node the owner returns for the index.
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
			
			/// <summary>
			/// Appends a CompanyLocation2 element to owner.Node and wraps it as Location.
			/// </summary>
			public Location Append()
			{
				return new Location(owner.CreateElement(info));
			}
			#endregion
			
			#region Count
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
			#endregion
			
			#region Remove
			public void Remove()
			{
				owner.RemoveElement(info);
			}
			
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}
			#endregion
			
			#region Enumerator
			public System.Collections.IEnumerator GetEnumerator()
			{
				// foreach yields Location wrappers through Location.Enumerator.
				return new Location.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			#endregion
			
			#region Meta
			public Altova.Xml.Meta.Element Info
			{
				get
				{
					return new Altova.Xml.Meta.Element(info);
				}
			}
			#endregion
		}
		#endregion
		
		#region Carrier
		/// <summary>
		/// Accessor for the Carrier child elements.
		/// </summary>
		public MemberElement_Carrier Carrier;
		/// <summary>
		/// Child element accessor whose items are wrapped as Entity, the same type used for
		/// Company. The two are kept apart only by their member info.
		/// </summary>
		public class MemberElement_Carrier : System.Collections.IEnumerable
		{
			#region Internal data
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberElement_Carrier(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			#endregion
			
			#region Element accessors & factories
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
			
			/// <summary>
			/// Appends a Carrier element and wraps it as Entity.
			/// </summary>
			public Entity Append()
			{
				return new Entity(owner.CreateElement(info));
			}
			#endregion
			
			#region Count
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
			#endregion
			
			#region Remove
			/// <summary>
			/// Removes Carrier children through RemoveElement under this accessor's info, which
			/// leaves the Company children alone.
			/// </summary>
			public void Remove()
			{
				owner.RemoveElement(info);
			}
			
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}
			#endregion
			
			#region Enumerator
			public System.Collections.IEnumerator GetEnumerator()
			{
				// foreach yields Entity wrappers for carrier children only.
				return new Entity.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			#endregion
			
			#region Meta
			public Altova.Xml.Meta.Element Info
			{
				get
				{
					return new Altova.Xml.Meta.Element(info);
				}
			}
			#endregion
		}
		#endregion
		
		#region AuthorizedBy
		/// <summary>
		/// Accessor for the AuthorizedBy child elements.
		/// </summary>
		public MemberElement_AuthorizedBy AuthorizedBy;
		/// <summary>
		/// Child element accessor whose items are wrapped as User, as Buyer's are. It sits beside
		/// the AuthorizedStatus, AuthorizedDate and AuthorizedReason members, but nothing here
		/// keeps them consistent.
		/// </summary>
		public class MemberElement_AuthorizedBy : System.Collections.IEnumerable
		{
			#region Internal data
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberElement_AuthorizedBy(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			#endregion
			
			#region Element accessors & factories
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
				// Appends an AuthorizedBy element and wraps it as User.
				return new User(owner.CreateElement(info));
			}
			#endregion
			
			#region Count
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
			#endregion
			
			#region Remove
			public void Remove()
			{
				owner.RemoveElement(info);
			}
			
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}
			#endregion
			
			#region Enumerator
			public System.Collections.IEnumerator GetEnumerator()
			{
				// foreach yields User wrappers for AuthorizedBy children.
				return new User.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			#endregion
			
			#region Meta
			public Altova.Xml.Meta.Element Info
			{
				get
				{
					return new Altova.Xml.Meta.Element(info);
				}
			}
			#endregion
		}
		#endregion
		
		#region AuthorizedReason
		/// <summary>
		/// Accessor for the AuthorizedReason child elements.
		/// </summary>
		public MemberElement_AuthorizedReason AuthorizedReason;
		/// <summary>
		/// Child element accessor whose items are wrapped as the schema string type from the nested
		/// xs namespace, so each reason is its own element, not an attribute value.
		/// </summary>
		public class MemberElement_AuthorizedReason : System.Collections.IEnumerable
		{
			#region Internal data
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberElement_AuthorizedReason(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			#endregion
			
			#region Element accessors & factories
			/// <summary>
			/// The item type is fully qualified to the nested xs namespace of this schema binding.
			/// </summary>
			public XmlV2Class.Yard_Reception_Item.xs.stringType this[int i]
			{
				get
				{
					return At(i);
				}
			}
			
			public XmlV2Class.Yard_Reception_Item.xs.stringType At(int index)
			{
				return new XmlV2Class.Yard_Reception_Item.xs.stringType(owner.GetElementAt(info, index));
			}
			
			public XmlV2Class.Yard_Reception_Item.xs.stringType First
			{
				get
				{
					return new XmlV2Class.Yard_Reception_Item.xs.stringType(owner.GetElementFirst(info));
				}
			}
			
			public XmlV2Class.Yard_Reception_Item.xs.stringType Last
			{
				get
				{
					return new XmlV2Class.Yard_Reception_Item.xs.stringType(owner.GetElementLast(info));
				}
			}
			
			public XmlV2Class.Yard_Reception_Item.xs.stringType Append()
			{
				// Appends an AuthorizedReason element and returns it as a stringType wrapper,
				// through which its text content is then set.
				return new XmlV2Class.Yard_Reception_Item.xs.stringType(owner.CreateElement(info));
			}
			#endregion
			
			#region Count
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
			#endregion
			
			#region Remove
			public void Remove()
			{
				owner.RemoveElement(info);
			}
			
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}
			#endregion
			
			#region Enumerator
			/// <summary>
			/// foreach yields stringType wrappers through the nested type's own Enumerator.
			/// </summary>
			public System.Collections.IEnumerator GetEnumerator()
			{
				return new XmlV2Class.Yard_Reception_Item.xs.stringType.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			#endregion
			
			#region Meta
			public Altova.Xml.Meta.Element Info
			{
				get
				{
					return new Altova.Xml.Meta.Element(info);
				}
			}
			#endregion
		}
		#endregion
		
		#region Contract2
		/// <summary>
		/// Accessor for the Contract2 child elements.
		/// </summary>
		public MemberElement_Contract2 Contract2;
		/// <summary>
		/// Child element accessor whose items are wrapped as Contract. As with Currency2, the field
		/// name carries a 2 that the item type does not.
		/// </summary>
		public class MemberElement_Contract2 : System.Collections.IEnumerable
		{
			#region Internal data
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberElement_Contract2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			#endregion
			
			#region Element accessors & factories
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
				// Appends a Contract2 element and returns the Contract wrapper for it.
				return new Contract(owner.CreateElement(info));
			}
			#endregion
			
			#region Count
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
			#endregion
			
			#region Remove
			public void Remove()
			{
				owner.RemoveElement(info);
			}
			
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}
			#endregion
			
			#region Enumerator
			public System.Collections.IEnumerator GetEnumerator()
			{
				// foreach yields Contract wrappers through Contract.Enumerator.
				return new Contract.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			#endregion
			
			#region Meta
			public Altova.Xml.Meta.Element Info
			{
				get
				{
					return new Altova.Xml.Meta.Element(info);
				}
			}
			#endregion
		}
		#endregion
		
		#region ReplacedBy
		/// <summary>
		/// Accessor for the ReplacedBy child elements.
		/// </summary>
		public MemberElement_ReplacedBy ReplacedBy;
		/// <summary>
		/// Child element accessor whose items are wrapped as PurchaseInvoice, the enclosing type,
		/// so the structure can nest: each item has its own ReplacedBy accessor for deeper levels.
		/// </summary>
		public class MemberElement_ReplacedBy : System.Collections.IEnumerable
		{
			#region Internal data
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberElement_ReplacedBy(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			#endregion
			
			#region Element accessors & factories
			public PurchaseInvoice this[int i]
			{
				get
				{
					return At(i);
				}
			}
			
			public PurchaseInvoice At(int index)
			{
				// Each call builds a full PurchaseInvoice, whose constructor creates every
				// accessor of the nested invoice, so the cost grows with the member count of the
				// type.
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
			
			public PurchaseInvoice Append()
			{
				// Appends an empty ReplacedBy element and returns it as a PurchaseInvoice whose
				// attributes and children can then be filled in.
				return new PurchaseInvoice(owner.CreateElement(info));
			}
			#endregion
			
			#region Count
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
			#endregion
			
			#region Remove
			public void Remove()
			{
				owner.RemoveElement(info);
			}
			
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}
			#endregion
			
			#region Enumerator
			public System.Collections.IEnumerator GetEnumerator()
			{
				// Uses PurchaseInvoice.Enumerator, declared near the top of this class, so foreach
				// yields nested invoice wrappers.
				return new PurchaseInvoice.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			#endregion
			
			#region Meta
			public Altova.Xml.Meta.Element Info
			{
				get
				{
					return new Altova.Xml.Meta.Element(info);
				}
			}
			#endregion
		}
		#endregion
		
		#region PaymentTerm
		/// <summary>
		/// Accessor for the PaymentTerm child elements.
		/// </summary>
		public MemberElement_PaymentTerm PaymentTerm;
		/// <summary>
		/// Child element accessor whose items are wrapped as Payment_Term. The underscore name is
		/// the item type's own.
		/// </summary>
		public class MemberElement_PaymentTerm : System.Collections.IEnumerable
		{
			#region Internal data
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberElement_PaymentTerm(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			#endregion
			
			#region Element accessors & factories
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
				// Appends a PaymentTerm element and wraps it as Payment_Term.
				return new Payment_Term(owner.CreateElement(info));
			}
			#endregion
			
			#region Count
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
			#endregion
			
			#region Remove
			public void Remove()
			{
				owner.RemoveElement(info);
			}
			
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}
			#endregion
			
			#region Enumerator
			public System.Collections.IEnumerator GetEnumerator()
			{
				// foreach yields Payment_Term wrappers through Payment_Term.Enumerator.
				return new Payment_Term.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			#endregion
			
			#region Meta
			public Altova.Xml.Meta.Element Info
			{
				get
				{
					return new Altova.Xml.Meta.Element(info);
				}
			}
			#endregion
		}
		#endregion
		
		#region Comments
		/// <summary>
		/// Accessor for the Comments child elements.
		/// </summary>
		public MemberElement_Comments Comments;
		/// <summary>
		/// Child element accessor whose items are the schema string type, the same as
		/// AuthorizedReason's, so each comment is a separate element.
		/// </summary>
		public class MemberElement_Comments : System.Collections.IEnumerable
		{
			#region Internal data
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberElement_Comments(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			#endregion
			
			#region Element accessors & factories
			public XmlV2Class.Yard_Reception_Item.xs.stringType this[int i]
			{
				get
				{
					return At(i);
				}
			}
			
			public XmlV2Class.Yard_Reception_Item.xs.stringType At(int index)
			{
				return new XmlV2Class.Yard_Reception_Item.xs.stringType(owner.GetElementAt(info, index));
			}
			
			public XmlV2Class.Yard_Reception_Item.xs.stringType First
			{
				get
				{
					return new XmlV2Class.Yard_Reception_Item.xs.stringType(owner.GetElementFirst(info));
				}
			}
			
			public XmlV2Class.Yard_Reception_Item.xs.stringType Last
			{
				get
				{
					return new XmlV2Class.Yard_Reception_Item.xs.stringType(owner.GetElementLast(info));
				}
			}
			
			public XmlV2Class.Yard_Reception_Item.xs.stringType Append()
			{
				// Appends one Comments element. Repeated calls add more elements, with no check
				// against any schema limit on the count.
				return new XmlV2Class.Yard_Reception_Item.xs.stringType(owner.CreateElement(info));
			}
			#endregion
			
			#region Count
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
			#endregion
			
			#region Remove
			public void Remove()
			{
				owner.RemoveElement(info);
			}
			
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}
			#endregion
			
			#region Enumerator
			public System.Collections.IEnumerator GetEnumerator()
			{
				// foreach yields stringType wrappers for comment children only.
				return new XmlV2Class.Yard_Reception_Item.xs.stringType.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			#endregion
			
			#region Meta
			public Altova.Xml.Meta.Element Info
			{
				get
				{
					return new Altova.Xml.Meta.Element(info);
				}
			}
			#endregion
		}
		#endregion
		
		#region MaterialItems
		/// <summary>
		/// Accessor for the MaterialItems child elements.
		/// </summary>
		public MemberElement_MaterialItems MaterialItems;
		/// <summary>
		/// Child element accessor whose items are wrapped as MaterialItemsType. It is kept apart
		/// from ServiceItems by member info and by item type.
		/// </summary>
		public class MemberElement_MaterialItems : System.Collections.IEnumerable
		{
			#region Internal data
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberElement_MaterialItems(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			#endregion
			
			#region Element accessors & factories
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
				// Appends a MaterialItems element and returns it as MaterialItemsType for filling
				// in.
				return new MaterialItemsType(owner.CreateElement(info));
			}
			#endregion
			
			#region Count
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
			#endregion
			
			#region Remove
			public void Remove()
			{
				owner.RemoveElement(info);
			}
			
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}
			#endregion
			
			#region Enumerator
			public System.Collections.IEnumerator GetEnumerator()
			{
				// foreach yields MaterialItemsType wrappers through that type's Enumerator.
				return new MaterialItemsType.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			#endregion
			
			#region Meta
			public Altova.Xml.Meta.Element Info
			{
				get
				{
					return new Altova.Xml.Meta.Element(info);
				}
			}
			#endregion
		}
		#endregion
		
		#region ServiceItems
		/// <summary>
		/// Accessor for the ServiceItems child elements.
		/// </summary>
		public MemberElement_ServiceItems ServiceItems;
		/// <summary>
		/// Child element accessor whose items are wrapped as ServiceItemsType, built like
		/// MaterialItems'.
		/// </summary>
		public class MemberElement_ServiceItems : System.Collections.IEnumerable
		{
			#region Internal data
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberElement_ServiceItems(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			#endregion
			
			#region Element accessors & factories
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
				// Appends a ServiceItems element and wraps it as ServiceItemsType.
				return new ServiceItemsType(owner.CreateElement(info));
			}
			#endregion
			
			#region Count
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
			#endregion
			
			#region Remove
			public void Remove()
			{
				owner.RemoveElement(info);
			}
			
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}
			#endregion
			
			#region Enumerator
			public System.Collections.IEnumerator GetEnumerator()
			{
				// foreach yields ServiceItemsType wrappers for service children only.
				return new ServiceItemsType.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			#endregion
			
			#region Meta
			public Altova.Xml.Meta.Element Info
			{
				get
				{
					return new Altova.Xml.Meta.Element(info);
				}
			}
			#endregion
		}
		#endregion
		
		#region File
		/// <summary>
		/// Accessor for the File child elements. Inside this class the name File refers to this
		/// field, not to System.IO.File, which is not imported here.
		/// </summary>
		public MemberElement_File File;
		/// <summary>
		/// Child element accessor whose items are wrapped as AttachedDocument, the last member
		/// InstantiateMembers binds.
		/// </summary>
		public class MemberElement_File : System.Collections.IEnumerable
		{
			#region Internal data
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;
			
			public MemberElement_File(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				this.owner = owner;
				this.info = info;
			}
			#endregion
			
			#region Element accessors & factories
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
			
			public AttachedDocument Append()
			{
				// Appends a File element and returns it as AttachedDocument.
				return new AttachedDocument(owner.CreateElement(info));
			}
			#endregion
			
			#region Count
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
			#endregion
			
			#region Remove
			public void Remove()
			{
				owner.RemoveElement(info);
			}
			
			public void RemoveAt(int index)
			{
				owner.RemoveElementAt(info, index);
			}
			#endregion
			
			#region Enumerator
			public System.Collections.IEnumerator GetEnumerator()
			{
				// foreach yields AttachedDocument wrappers through AttachedDocument.Enumerator.
				return new AttachedDocument.Enumerator(XmlTreeOperations.GetElements(owner.Node, info).GetEnumerator());
			}
			#endregion
			
			#region Meta
			public Altova.Xml.Meta.Element Info
			{
				get
				{
					return new Altova.Xml.Meta.Element(info);
				}
			}
			#endregion
		}
		#endregion
		#endregion
	}
}
