namespace XmlV2Class.Purchase_Invoice
{
	using System;
	using System.Collections;
	using System.Xml;
	using System.Collections.Generic;
	using Altova.Types;
	using Altova;
	
	
	public class PurchaseInvoice : Altova.Xml.TypeBase
	{
		/// <summary>The constructor can be used to create new XML elements. It is also used internally for creating XML element
		/// objects when existing element nodes are accessed.</summary>
		public PurchaseInvoice(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		/// <summary>Returns a Altova.Xml.Meta.ComplexType object describing the run-time type information of this object's static type.</summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Purchase_Invoice_TypeInfo.binder.Types[Purchase_Invoice_TypeInfo._altova_ti_altova_PurchaseInvoice]);
			}
		}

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
		public MemberAttribute_Notes Notes;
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

		private void instantiateMembers()
		{
			InvoiceNumber = new MemberAttribute_InvoiceNumber(this, Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_InvoiceNumber]);
			InvoiceDate = new MemberAttribute_InvoiceDate(this, Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_InvoiceDate]);
			Temporary = new MemberAttribute_Temporary(this, Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_Temporary]);
			InvoiceType2 = new MemberAttribute_InvoiceType2(this, Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_InvoiceType2]);
			Subtotal = new MemberAttribute_Subtotal(this, Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_Subtotal]);
			Total = new MemberAttribute_Total(this, Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_Total]);
			InvoiceStatus2 = new MemberAttribute_InvoiceStatus2(this, Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_InvoiceStatus2]);
			ControlNumber = new MemberAttribute_ControlNumber(this, Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_ControlNumber]);
			Serie = new MemberAttribute_Serie(this, Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_Serie]);
			eDocument = new MemberAttribute_eDocument(this, Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_eDocument]);
			TransitNumber = new MemberAttribute_TransitNumber(this, Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_TransitNumber]);
			Certificate = new MemberAttribute_Certificate(this, Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_Certificate]);
			ApprovalNumber = new MemberAttribute_ApprovalNumber(this, Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_ApprovalNumber]);
			ApprovalYear = new MemberAttribute_ApprovalYear(this, Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_ApprovalYear]);
			AuthorizedStatus = new MemberAttribute_AuthorizedStatus(this, Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_AuthorizedStatus]);
			AuthorizedDate = new MemberAttribute_AuthorizedDate(this, Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_AuthorizedDate]);
			AdvancePayment = new MemberAttribute_AdvancePayment(this, Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_AdvancePayment]);
			CurrencyConversion = new MemberAttribute_CurrencyConversion(this, Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_CurrencyConversion]);
			ExchangeRate = new MemberAttribute_ExchangeRate(this, Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_ExchangeRate]);
			EstimatePaymentDate = new MemberAttribute_EstimatePaymentDate(this, Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_EstimatePaymentDate]);
			PaymentDate = new MemberAttribute_PaymentDate(this, Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_PaymentDate]);
			Taxes = new MemberAttribute_Taxes(this, Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_Taxes]);
			Retentions = new MemberAttribute_Retentions(this, Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_Retentions]);
			Notes = new MemberAttribute_Notes(this, Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_Notes]);
			Company = new MemberElement_Company(this, Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_Company]);
			Incoterm2 = new MemberElement_Incoterm2(this, Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_Incoterm2]);
			Currency2 = new MemberElement_Currency2(this, Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_Currency2]);
			Buyer = new MemberElement_Buyer(this, Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_Buyer]);
			DestinationLocation = new MemberElement_DestinationLocation(this, Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_DestinationLocation]);
			CustomerLocation = new MemberElement_CustomerLocation(this, Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_CustomerLocation]);
			SupplierLocation = new MemberElement_SupplierLocation(this, Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_SupplierLocation]);
			CompanyLocation2 = new MemberElement_CompanyLocation2(this, Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_CompanyLocation2]);
			Carrier = new MemberElement_Carrier(this, Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_Carrier]);
			AuthorizedBy = new MemberElement_AuthorizedBy(this, Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_AuthorizedBy]);
			AuthorizedReason = new MemberElement_AuthorizedReason(this, Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_AuthorizedReason]);
			Contract2 = new MemberElement_Contract2(this, Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_Contract2]);
			ReplacedBy = new MemberElement_ReplacedBy(this, Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_ReplacedBy]);
			PaymentTerm = new MemberElement_PaymentTerm(this, Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_PaymentTerm]);
			Comments = new MemberElement_Comments(this, Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_Comments]);
			MaterialItems = new MemberElement_MaterialItems(this, Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_MaterialItems]);
			ServiceItems = new MemberElement_ServiceItems(this, Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_ServiceItems]);
			File = new MemberElement_File(this, Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_PurchaseInvoice_altova_File]);
		}

		public void SetXsiType()
		{
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("PurchaseInvoice", ""));
		}

		internal class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}

			public override object Current { get { return new PurchaseInvoice((XmlNode)InnerCurrent); } }
		}
		
		
		/// <summary>
		/// Represents attribute : InvoiceNumber in Purchase_Invoice/PurchaseInvoice.cs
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

			/// <summary>
			/// Returns the value of the attribute as System.String
			/// </summary>
			public string Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, this.info), this.info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, this.info, value); }
			}

			/// <summary>
			/// Returns true if the attribute exists in the instance XML document, false otherwise.
			/// </summary>
			public bool Exists() { return owner.GetAttribute(this.info) != null; }

			/// <summary>
			/// Removes the attribute from the instance XML document if exists
			/// </summary>
			public void Remove() { owner.RemoveAttribute(this.info); }

			/// <summary>
			/// Returns an Altova.Xml.Meta.Attribute object describing the attribute's type information
			/// </summary>
			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		} // End: XmlV2Class/Purchase_Invoice/PurchaseInvoice/MemberAttribute_InvoiceNumber
		
		
		public class MemberAttribute_InvoiceDate
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_InvoiceDate(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				 this.owner = owner;
				 this.info = info;
			}

			/// <summary>
			/// Returns the value of the attribute as Altova.Types.DateTime
			/// </summary>
			public Altova.Types.DateTime Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToDateTime(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, this.info), this.info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, this.info, value); }
			}

			/// <summary>
			/// Returns true if the attribute exists in the instance XML document, false otherwise.
			/// </summary>
			public bool Exists() { return owner.GetAttribute(this.info) != null; }

			/// <summary>
			/// Removes the attribute from the instance XML document if exists
			/// </summary>
			public void Remove() { owner.RemoveAttribute(this.info); }

			/// <summary>
			/// Returns an Altova.Xml.Meta.Attribute object describing the attribute's type information
			/// </summary>
			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		} // End: XmlV2Class/Purchase_Invoice/PurchaseInvoice/MemberAttribute_InvoiceDate
		
		
		public class MemberAttribute_Temporary
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Temporary(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				 this.owner = owner;
				 this.info = info;
			}

			/// <summary>
			/// Returns the value of the attribute as System.Boolean
			/// </summary>
			public bool Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToBool(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, this.info), this.info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, this.info, value); }
			}

			/// <summary>
			/// Returns true if the attribute exists in the instance XML document, false otherwise.
			/// </summary>
			public bool Exists() { return owner.GetAttribute(this.info) != null; }

			/// <summary>
			/// Removes the attribute from the instance XML document if exists
			/// </summary>
			public void Remove() { owner.RemoveAttribute(this.info); }

			/// <summary>
			/// Returns an Altova.Xml.Meta.Attribute object describing the attribute's type information
			/// </summary>
			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		} // End: XmlV2Class/Purchase_Invoice/PurchaseInvoice/MemberAttribute_Temporary
		
		
		public class MemberAttribute_InvoiceType2
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_InvoiceType2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				 this.owner = owner;
				 this.info = info;
			}

			/// <summary>
			/// Returns the value of the attribute as System.String
			/// </summary>
			public string Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, this.info), this.info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, this.info, value); }
			}

			/// <summary>
			/// Returns true if the attribute exists in the instance XML document, false otherwise.
			/// </summary>
			public bool Exists() { return owner.GetAttribute(this.info) != null; }

			/// <summary>
			/// Removes the attribute from the instance XML document if exists
			/// </summary>
			public void Remove() { owner.RemoveAttribute(this.info); }

			/// <summary>
			/// Returns an Altova.Xml.Meta.Attribute object describing the attribute's type information
			/// </summary>
			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
			
			public InvoiceType.EnumValues EnumerationValue
			{
				get { return (InvoiceType.EnumValues)Altova.Xml.TypeBase.GetEnumerationIndex(this.info, Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, this.info), this.info), 0, 8); }
				set { if (value >= 0 && (int)value < 8) Altova.Xml.XmlTreeOperations.SetValue(owner.Node, this.info, this.info.DataType.facets[(int)value].stringValue); else throw new System.IndexOutOfRangeException(); }
			}
			
		} // End: XmlV2Class/Purchase_Invoice/PurchaseInvoice/MemberAttribute_InvoiceType2
		
		
		public class MemberAttribute_Subtotal
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Subtotal(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				 this.owner = owner;
				 this.info = info;
			}

			/// <summary>
			/// Returns the value of the attribute as System.Decimal
			/// </summary>
			public decimal Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, this.info), this.info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, this.info, value); }
			}

			/// <summary>
			/// Returns true if the attribute exists in the instance XML document, false otherwise.
			/// </summary>
			public bool Exists() { return owner.GetAttribute(this.info) != null; }

			/// <summary>
			/// Removes the attribute from the instance XML document if exists
			/// </summary>
			public void Remove() { owner.RemoveAttribute(this.info); }

			/// <summary>
			/// Returns an Altova.Xml.Meta.Attribute object describing the attribute's type information
			/// </summary>
			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		} // End: XmlV2Class/Purchase_Invoice/PurchaseInvoice/MemberAttribute_Subtotal
		
		
		public class MemberAttribute_Total
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Total(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				 this.owner = owner;
				 this.info = info;
			}

			/// <summary>
			/// Returns the value of the attribute as System.Decimal
			/// </summary>
			public decimal Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, this.info), this.info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, this.info, value); }
			}

			/// <summary>
			/// Returns true if the attribute exists in the instance XML document, false otherwise.
			/// </summary>
			public bool Exists() { return owner.GetAttribute(this.info) != null; }

			/// <summary>
			/// Removes the attribute from the instance XML document if exists
			/// </summary>
			public void Remove() { owner.RemoveAttribute(this.info); }

			/// <summary>
			/// Returns an Altova.Xml.Meta.Attribute object describing the attribute's type information
			/// </summary>
			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		} // End: XmlV2Class/Purchase_Invoice/PurchaseInvoice/MemberAttribute_Total
		
		
		public class MemberAttribute_InvoiceStatus2
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_InvoiceStatus2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				 this.owner = owner;
				 this.info = info;
			}

			/// <summary>
			/// Returns the value of the attribute as System.String
			/// </summary>
			public string Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, this.info), this.info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, this.info, value); }
			}

			/// <summary>
			/// Returns true if the attribute exists in the instance XML document, false otherwise.
			/// </summary>
			public bool Exists() { return owner.GetAttribute(this.info) != null; }

			/// <summary>
			/// Removes the attribute from the instance XML document if exists
			/// </summary>
			public void Remove() { owner.RemoveAttribute(this.info); }

			/// <summary>
			/// Returns an Altova.Xml.Meta.Attribute object describing the attribute's type information
			/// </summary>
			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
			
			public InvoiceStatus.EnumValues EnumerationValue
			{
				get { return (InvoiceStatus.EnumValues)Altova.Xml.TypeBase.GetEnumerationIndex(this.info, Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, this.info), this.info), 0, 3); }
				set { if (value >= 0 && (int)value < 3) Altova.Xml.XmlTreeOperations.SetValue(owner.Node, this.info, this.info.DataType.facets[(int)value].stringValue); else throw new System.IndexOutOfRangeException(); }
			}
			
		} // End: XmlV2Class/Purchase_Invoice/PurchaseInvoice/MemberAttribute_InvoiceStatus2
		
		
		public class MemberAttribute_ControlNumber
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_ControlNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				 this.owner = owner;
				 this.info = info;
			}

			/// <summary>
			/// Returns the value of the attribute as System.String
			/// </summary>
			public string Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, this.info), this.info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, this.info, value); }
			}

			/// <summary>
			/// Returns true if the attribute exists in the instance XML document, false otherwise.
			/// </summary>
			public bool Exists() { return owner.GetAttribute(this.info) != null; }

			/// <summary>
			/// Removes the attribute from the instance XML document if exists
			/// </summary>
			public void Remove() { owner.RemoveAttribute(this.info); }

			/// <summary>
			/// Returns an Altova.Xml.Meta.Attribute object describing the attribute's type information
			/// </summary>
			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		} // End: XmlV2Class/Purchase_Invoice/PurchaseInvoice/MemberAttribute_ControlNumber
		
		
		public class MemberAttribute_Serie
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Serie(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				 this.owner = owner;
				 this.info = info;
			}

			/// <summary>
			/// Returns the value of the attribute as System.String
			/// </summary>
			public string Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, this.info), this.info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, this.info, value); }
			}

			/// <summary>
			/// Returns true if the attribute exists in the instance XML document, false otherwise.
			/// </summary>
			public bool Exists() { return owner.GetAttribute(this.info) != null; }

			/// <summary>
			/// Removes the attribute from the instance XML document if exists
			/// </summary>
			public void Remove() { owner.RemoveAttribute(this.info); }

			/// <summary>
			/// Returns an Altova.Xml.Meta.Attribute object describing the attribute's type information
			/// </summary>
			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		} // End: XmlV2Class/Purchase_Invoice/PurchaseInvoice/MemberAttribute_Serie
		
		
		public class MemberAttribute_eDocument
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_eDocument(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				 this.owner = owner;
				 this.info = info;
			}

			/// <summary>
			/// Returns the value of the attribute as System.String
			/// </summary>
			public string Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, this.info), this.info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, this.info, value); }
			}

			/// <summary>
			/// Returns true if the attribute exists in the instance XML document, false otherwise.
			/// </summary>
			public bool Exists() { return owner.GetAttribute(this.info) != null; }

			/// <summary>
			/// Removes the attribute from the instance XML document if exists
			/// </summary>
			public void Remove() { owner.RemoveAttribute(this.info); }

			/// <summary>
			/// Returns an Altova.Xml.Meta.Attribute object describing the attribute's type information
			/// </summary>
			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		} // End: XmlV2Class/Purchase_Invoice/PurchaseInvoice/MemberAttribute_eDocument
		
		
		public class MemberAttribute_TransitNumber
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_TransitNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				 this.owner = owner;
				 this.info = info;
			}

			/// <summary>
			/// Returns the value of the attribute as System.String
			/// </summary>
			public string Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, this.info), this.info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, this.info, value); }
			}

			/// <summary>
			/// Returns true if the attribute exists in the instance XML document, false otherwise.
			/// </summary>
			public bool Exists() { return owner.GetAttribute(this.info) != null; }

			/// <summary>
			/// Removes the attribute from the instance XML document if exists
			/// </summary>
			public void Remove() { owner.RemoveAttribute(this.info); }

			/// <summary>
			/// Returns an Altova.Xml.Meta.Attribute object describing the attribute's type information
			/// </summary>
			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		} // End: XmlV2Class/Purchase_Invoice/PurchaseInvoice/MemberAttribute_TransitNumber
		
		
		public class MemberAttribute_Certificate
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Certificate(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				 this.owner = owner;
				 this.info = info;
			}

			/// <summary>
			/// Returns the value of the attribute as System.Byte[]
			/// </summary>
			public byte[] Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToBinary(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, this.info), this.info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, this.info, value); }
			}

			/// <summary>
			/// Returns true if the attribute exists in the instance XML document, false otherwise.
			/// </summary>
			public bool Exists() { return owner.GetAttribute(this.info) != null; }

			/// <summary>
			/// Removes the attribute from the instance XML document if exists
			/// </summary>
			public void Remove() { owner.RemoveAttribute(this.info); }

			/// <summary>
			/// Returns an Altova.Xml.Meta.Attribute object describing the attribute's type information
			/// </summary>
			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		} // End: XmlV2Class/Purchase_Invoice/PurchaseInvoice/MemberAttribute_Certificate
		
		
		public class MemberAttribute_ApprovalNumber
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_ApprovalNumber(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				 this.owner = owner;
				 this.info = info;
			}

			/// <summary>
			/// Returns the value of the attribute as System.String
			/// </summary>
			public string Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, this.info), this.info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, this.info, value); }
			}

			/// <summary>
			/// Returns true if the attribute exists in the instance XML document, false otherwise.
			/// </summary>
			public bool Exists() { return owner.GetAttribute(this.info) != null; }

			/// <summary>
			/// Removes the attribute from the instance XML document if exists
			/// </summary>
			public void Remove() { owner.RemoveAttribute(this.info); }

			/// <summary>
			/// Returns an Altova.Xml.Meta.Attribute object describing the attribute's type information
			/// </summary>
			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		} // End: XmlV2Class/Purchase_Invoice/PurchaseInvoice/MemberAttribute_ApprovalNumber
		
		
		public class MemberAttribute_ApprovalYear
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_ApprovalYear(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				 this.owner = owner;
				 this.info = info;
			}

			/// <summary>
			/// Returns the value of the attribute as System.Decimal
			/// </summary>
			public decimal Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, this.info), this.info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, this.info, value); }
			}

			/// <summary>
			/// Returns true if the attribute exists in the instance XML document, false otherwise.
			/// </summary>
			public bool Exists() { return owner.GetAttribute(this.info) != null; }

			/// <summary>
			/// Removes the attribute from the instance XML document if exists
			/// </summary>
			public void Remove() { owner.RemoveAttribute(this.info); }

			/// <summary>
			/// Returns an Altova.Xml.Meta.Attribute object describing the attribute's type information
			/// </summary>
			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		} // End: XmlV2Class/Purchase_Invoice/PurchaseInvoice/MemberAttribute_ApprovalYear
		
		
		public class MemberAttribute_AuthorizedStatus
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_AuthorizedStatus(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				 this.owner = owner;
				 this.info = info;
			}

			/// <summary>
			/// Returns the value of the attribute as System.String
			/// </summary>
			public string Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, this.info), this.info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, this.info, value); }
			}

			/// <summary>
			/// Returns true if the attribute exists in the instance XML document, false otherwise.
			/// </summary>
			public bool Exists() { return owner.GetAttribute(this.info) != null; }

			/// <summary>
			/// Removes the attribute from the instance XML document if exists
			/// </summary>
			public void Remove() { owner.RemoveAttribute(this.info); }

			/// <summary>
			/// Returns an Altova.Xml.Meta.Attribute object describing the attribute's type information
			/// </summary>
			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
			
			public InvoiceAuthorizationStatus.EnumValues EnumerationValue
			{
				get { return (InvoiceAuthorizationStatus.EnumValues)Altova.Xml.TypeBase.GetEnumerationIndex(this.info, Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, this.info), this.info), 0, 3); }
				set { if (value >= 0 && (int)value < 3) Altova.Xml.XmlTreeOperations.SetValue(owner.Node, this.info, this.info.DataType.facets[(int)value].stringValue); else throw new System.IndexOutOfRangeException(); }
			}
			
		} // End: XmlV2Class/Purchase_Invoice/PurchaseInvoice/MemberAttribute_AuthorizedStatus
		
		
		public class MemberAttribute_AuthorizedDate
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_AuthorizedDate(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				 this.owner = owner;
				 this.info = info;
			}

			/// <summary>
			/// Returns the value of the attribute as Altova.Types.DateTime
			/// </summary>
			public Altova.Types.DateTime Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToDateTime(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, this.info), this.info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, this.info, value); }
			}

			/// <summary>
			/// Returns true if the attribute exists in the instance XML document, false otherwise.
			/// </summary>
			public bool Exists() { return owner.GetAttribute(this.info) != null; }

			/// <summary>
			/// Removes the attribute from the instance XML document if exists
			/// </summary>
			public void Remove() { owner.RemoveAttribute(this.info); }

			/// <summary>
			/// Returns an Altova.Xml.Meta.Attribute object describing the attribute's type information
			/// </summary>
			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		} // End: XmlV2Class/Purchase_Invoice/PurchaseInvoice/MemberAttribute_AuthorizedDate
		
		
		public class MemberAttribute_AdvancePayment
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_AdvancePayment(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				 this.owner = owner;
				 this.info = info;
			}

			/// <summary>
			/// Returns the value of the attribute as System.Decimal
			/// </summary>
			public decimal Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, this.info), this.info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, this.info, value); }
			}

			/// <summary>
			/// Returns true if the attribute exists in the instance XML document, false otherwise.
			/// </summary>
			public bool Exists() { return owner.GetAttribute(this.info) != null; }

			/// <summary>
			/// Removes the attribute from the instance XML document if exists
			/// </summary>
			public void Remove() { owner.RemoveAttribute(this.info); }

			/// <summary>
			/// Returns an Altova.Xml.Meta.Attribute object describing the attribute's type information
			/// </summary>
			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		} // End: XmlV2Class/Purchase_Invoice/PurchaseInvoice/MemberAttribute_AdvancePayment
		
		
		public class MemberAttribute_CurrencyConversion
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_CurrencyConversion(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				 this.owner = owner;
				 this.info = info;
			}

			/// <summary>
			/// Returns the value of the attribute as System.Decimal
			/// </summary>
			public decimal Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, this.info), this.info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, this.info, value); }
			}

			/// <summary>
			/// Returns true if the attribute exists in the instance XML document, false otherwise.
			/// </summary>
			public bool Exists() { return owner.GetAttribute(this.info) != null; }

			/// <summary>
			/// Removes the attribute from the instance XML document if exists
			/// </summary>
			public void Remove() { owner.RemoveAttribute(this.info); }

			/// <summary>
			/// Returns an Altova.Xml.Meta.Attribute object describing the attribute's type information
			/// </summary>
			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		} // End: XmlV2Class/Purchase_Invoice/PurchaseInvoice/MemberAttribute_CurrencyConversion
		
		
		public class MemberAttribute_ExchangeRate
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_ExchangeRate(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				 this.owner = owner;
				 this.info = info;
			}

			/// <summary>
			/// Returns the value of the attribute as System.Decimal
			/// </summary>
			public decimal Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, this.info), this.info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, this.info, value); }
			}

			/// <summary>
			/// Returns true if the attribute exists in the instance XML document, false otherwise.
			/// </summary>
			public bool Exists() { return owner.GetAttribute(this.info) != null; }

			/// <summary>
			/// Removes the attribute from the instance XML document if exists
			/// </summary>
			public void Remove() { owner.RemoveAttribute(this.info); }

			/// <summary>
			/// Returns an Altova.Xml.Meta.Attribute object describing the attribute's type information
			/// </summary>
			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		} // End: XmlV2Class/Purchase_Invoice/PurchaseInvoice/MemberAttribute_ExchangeRate
		
		
		public class MemberAttribute_EstimatePaymentDate
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_EstimatePaymentDate(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				 this.owner = owner;
				 this.info = info;
			}

			/// <summary>
			/// Returns the value of the attribute as Altova.Types.DateTime
			/// </summary>
			public Altova.Types.DateTime Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToDateTime(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, this.info), this.info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, this.info, value); }
			}

			/// <summary>
			/// Returns true if the attribute exists in the instance XML document, false otherwise.
			/// </summary>
			public bool Exists() { return owner.GetAttribute(this.info) != null; }

			/// <summary>
			/// Removes the attribute from the instance XML document if exists
			/// </summary>
			public void Remove() { owner.RemoveAttribute(this.info); }

			/// <summary>
			/// Returns an Altova.Xml.Meta.Attribute object describing the attribute's type information
			/// </summary>
			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		} // End: XmlV2Class/Purchase_Invoice/PurchaseInvoice/MemberAttribute_EstimatePaymentDate
		
		
		public class MemberAttribute_PaymentDate
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_PaymentDate(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				 this.owner = owner;
				 this.info = info;
			}

			/// <summary>
			/// Returns the value of the attribute as Altova.Types.DateTime
			/// </summary>
			public Altova.Types.DateTime Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToDateTime(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, this.info), this.info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, this.info, value); }
			}

			/// <summary>
			/// Returns true if the attribute exists in the instance XML document, false otherwise.
			/// </summary>
			public bool Exists() { return owner.GetAttribute(this.info) != null; }

			/// <summary>
			/// Removes the attribute from the instance XML document if exists
			/// </summary>
			public void Remove() { owner.RemoveAttribute(this.info); }

			/// <summary>
			/// Returns an Altova.Xml.Meta.Attribute object describing the attribute's type information
			/// </summary>
			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		} // End: XmlV2Class/Purchase_Invoice/PurchaseInvoice/MemberAttribute_PaymentDate
		
		
		public class MemberAttribute_Taxes
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Taxes(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				 this.owner = owner;
				 this.info = info;
			}

			/// <summary>
			/// Returns the value of the attribute as System.Decimal
			/// </summary>
			public decimal Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, this.info), this.info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, this.info, value); }
			}

			/// <summary>
			/// Returns true if the attribute exists in the instance XML document, false otherwise.
			/// </summary>
			public bool Exists() { return owner.GetAttribute(this.info) != null; }

			/// <summary>
			/// Removes the attribute from the instance XML document if exists
			/// </summary>
			public void Remove() { owner.RemoveAttribute(this.info); }

			/// <summary>
			/// Returns an Altova.Xml.Meta.Attribute object describing the attribute's type information
			/// </summary>
			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		} // End: XmlV2Class/Purchase_Invoice/PurchaseInvoice/MemberAttribute_Taxes
		
		
		public class MemberAttribute_Retentions
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Retentions(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				 this.owner = owner;
				 this.info = info;
			}

			/// <summary>
			/// Returns the value of the attribute as System.Decimal
			/// </summary>
			public decimal Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToDecimal(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, this.info), this.info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, this.info, value); }
			}

			/// <summary>
			/// Returns true if the attribute exists in the instance XML document, false otherwise.
			/// </summary>
			public bool Exists() { return owner.GetAttribute(this.info) != null; }

			/// <summary>
			/// Removes the attribute from the instance XML document if exists
			/// </summary>
			public void Remove() { owner.RemoveAttribute(this.info); }

			/// <summary>
			/// Returns an Altova.Xml.Meta.Attribute object describing the attribute's type information
			/// </summary>
			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		} // End: XmlV2Class/Purchase_Invoice/PurchaseInvoice/MemberAttribute_Retentions
		
		
		public class MemberAttribute_Notes
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberAttribute_Notes(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				 this.owner = owner;
				 this.info = info;
			}

			/// <summary>
			/// Returns the value of the attribute as System.String
			/// </summary>
			public string Value
			{
				get { return Altova.Xml.XmlTreeOperations.CastToString(Altova.Xml.XmlTreeOperations.FindAttribute(owner.Node, this.info), this.info); }
				set { Altova.Xml.XmlTreeOperations.SetValue(owner.Node, this.info, value); }
			}

			/// <summary>
			/// Returns true if the attribute exists in the instance XML document, false otherwise.
			/// </summary>
			public bool Exists() { return owner.GetAttribute(this.info) != null; }

			/// <summary>
			/// Removes the attribute from the instance XML document if exists
			/// </summary>
			public void Remove() { owner.RemoveAttribute(this.info); }

			/// <summary>
			/// Returns an Altova.Xml.Meta.Attribute object describing the attribute's type information
			/// </summary>
			public Altova.Xml.Meta.Attribute Info
			{
				get { return new Altova.Xml.Meta.Attribute(info); }
			}
		} // End: XmlV2Class/Purchase_Invoice/PurchaseInvoice/MemberAttribute_Notes
		
		
		/// <summary>
		/// Represents element : Company in Purchase_Invoice/PurchaseInvoice.cs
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

			public Entity this[int i] { get { return At(i); } }

			public Entity At(int index)
			{
				return new Entity(owner.GetElementAt(info, index));
			}

			public Entity First { get { return new Entity(owner.GetElementFirst(this.info)); } }
			public Entity Last { get { return new Entity(owner.GetElementLast(this.info)); } }

			public Entity Append()
			{
				return new Entity(owner.CreateElement(this.info));
			}

			public bool Exists { get { return Count > 0; } }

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
				return new Entity.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node,this.info).GetEnumerator());
			}

			/// <summary>
			/// Returns an Altova.Xml.Meta.Element object describing the element's type information
			/// </summary>
			public Altova.Xml.Meta.Element Info
			{
				get { return new Altova.Xml.Meta.Element(info); }
			}
		} // End: XmlV2Class/Purchase_Invoice/PurchaseInvoice/MemberElement_Company
		
		
		public class MemberElement_Incoterm2 : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberElement_Incoterm2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				 this.owner = owner;
				 this.info = info;
			}

			public IncotermType this[int i] { get { return At(i); } }

			public IncotermType At(int index)
			{
				return new IncotermType(owner.GetElementAt(info, index));
			}

			public IncotermType First { get { return new IncotermType(owner.GetElementFirst(this.info)); } }
			public IncotermType Last { get { return new IncotermType(owner.GetElementLast(this.info)); } }

			public IncotermType Append()
			{
				return new IncotermType(owner.CreateElement(this.info));
			}

			public bool Exists { get { return Count > 0; } }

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
				return new IncotermType.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node,this.info).GetEnumerator());
			}

			/// <summary>
			/// Returns an Altova.Xml.Meta.Element object describing the element's type information
			/// </summary>
			public Altova.Xml.Meta.Element Info
			{
				get { return new Altova.Xml.Meta.Element(info); }
			}
		} // End: XmlV2Class/Purchase_Invoice/PurchaseInvoice/MemberElement_Incoterm2
		
		
		public class MemberElement_Currency2 : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberElement_Currency2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				 this.owner = owner;
				 this.info = info;
			}

			public Currency this[int i] { get { return At(i); } }

			public Currency At(int index)
			{
				return new Currency(owner.GetElementAt(info, index));
			}

			public Currency First { get { return new Currency(owner.GetElementFirst(this.info)); } }
			public Currency Last { get { return new Currency(owner.GetElementLast(this.info)); } }

			public Currency Append()
			{
				return new Currency(owner.CreateElement(this.info));
			}

			public bool Exists { get { return Count > 0; } }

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
				return new Currency.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node,this.info).GetEnumerator());
			}

			/// <summary>
			/// Returns an Altova.Xml.Meta.Element object describing the element's type information
			/// </summary>
			public Altova.Xml.Meta.Element Info
			{
				get { return new Altova.Xml.Meta.Element(info); }
			}
		} // End: XmlV2Class/Purchase_Invoice/PurchaseInvoice/MemberElement_Currency2
		
		
		public class MemberElement_Buyer : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberElement_Buyer(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				 this.owner = owner;
				 this.info = info;
			}

			public User this[int i] { get { return At(i); } }

			public User At(int index)
			{
				return new User(owner.GetElementAt(info, index));
			}

			public User First { get { return new User(owner.GetElementFirst(this.info)); } }
			public User Last { get { return new User(owner.GetElementLast(this.info)); } }

			public User Append()
			{
				return new User(owner.CreateElement(this.info));
			}

			public bool Exists { get { return Count > 0; } }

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
				return new User.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node,this.info).GetEnumerator());
			}

			/// <summary>
			/// Returns an Altova.Xml.Meta.Element object describing the element's type information
			/// </summary>
			public Altova.Xml.Meta.Element Info
			{
				get { return new Altova.Xml.Meta.Element(info); }
			}
		} // End: XmlV2Class/Purchase_Invoice/PurchaseInvoice/MemberElement_Buyer
		
		
		public class MemberElement_DestinationLocation : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberElement_DestinationLocation(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				 this.owner = owner;
				 this.info = info;
			}

			public CompanyLocation this[int i] { get { return At(i); } }

			public CompanyLocation At(int index)
			{
				return new CompanyLocation(owner.GetElementAt(info, index));
			}

			public CompanyLocation First { get { return new CompanyLocation(owner.GetElementFirst(this.info)); } }
			public CompanyLocation Last { get { return new CompanyLocation(owner.GetElementLast(this.info)); } }

			public CompanyLocation Append()
			{
				return new CompanyLocation(owner.CreateElement(this.info));
			}

			public bool Exists { get { return Count > 0; } }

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
				return new CompanyLocation.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node,this.info).GetEnumerator());
			}

			/// <summary>
			/// Returns an Altova.Xml.Meta.Element object describing the element's type information
			/// </summary>
			public Altova.Xml.Meta.Element Info
			{
				get { return new Altova.Xml.Meta.Element(info); }
			}
		} // End: XmlV2Class/Purchase_Invoice/PurchaseInvoice/MemberElement_DestinationLocation
		
		
		public class MemberElement_CustomerLocation : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberElement_CustomerLocation(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				 this.owner = owner;
				 this.info = info;
			}

			public CompanyLocation this[int i] { get { return At(i); } }

			public CompanyLocation At(int index)
			{
				return new CompanyLocation(owner.GetElementAt(info, index));
			}

			public CompanyLocation First { get { return new CompanyLocation(owner.GetElementFirst(this.info)); } }
			public CompanyLocation Last { get { return new CompanyLocation(owner.GetElementLast(this.info)); } }

			public CompanyLocation Append()
			{
				return new CompanyLocation(owner.CreateElement(this.info));
			}

			public bool Exists { get { return Count > 0; } }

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
				return new CompanyLocation.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node,this.info).GetEnumerator());
			}

			/// <summary>
			/// Returns an Altova.Xml.Meta.Element object describing the element's type information
			/// </summary>
			public Altova.Xml.Meta.Element Info
			{
				get { return new Altova.Xml.Meta.Element(info); }
			}
		} // End: XmlV2Class/Purchase_Invoice/PurchaseInvoice/MemberElement_CustomerLocation
		
		
		public class MemberElement_SupplierLocation : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberElement_SupplierLocation(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				 this.owner = owner;
				 this.info = info;
			}

			public CompanyLocation this[int i] { get { return At(i); } }

			public CompanyLocation At(int index)
			{
				return new CompanyLocation(owner.GetElementAt(info, index));
			}

			public CompanyLocation First { get { return new CompanyLocation(owner.GetElementFirst(this.info)); } }
			public CompanyLocation Last { get { return new CompanyLocation(owner.GetElementLast(this.info)); } }

			public CompanyLocation Append()
			{
				return new CompanyLocation(owner.CreateElement(this.info));
			}

			public bool Exists { get { return Count > 0; } }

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
				return new CompanyLocation.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node,this.info).GetEnumerator());
			}

			/// <summary>
			/// Returns an Altova.Xml.Meta.Element object describing the element's type information
			/// </summary>
			public Altova.Xml.Meta.Element Info
			{
				get { return new Altova.Xml.Meta.Element(info); }
			}
		} // End: XmlV2Class/Purchase_Invoice/PurchaseInvoice/MemberElement_SupplierLocation
		
		
		public class MemberElement_CompanyLocation2 : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberElement_CompanyLocation2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				 this.owner = owner;
				 this.info = info;
			}

			public Location this[int i] { get { return At(i); } }

			public Location At(int index)
			{
				return new Location(owner.GetElementAt(info, index));
			}

			public Location First { get { return new Location(owner.GetElementFirst(this.info)); } }
			public Location Last { get { return new Location(owner.GetElementLast(this.info)); } }

			public Location Append()
			{
				return new Location(owner.CreateElement(this.info));
			}

			public bool Exists { get { return Count > 0; } }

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
				return new Location.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node,this.info).GetEnumerator());
			}

			/// <summary>
			/// Returns an Altova.Xml.Meta.Element object describing the element's type information
			/// </summary>
			public Altova.Xml.Meta.Element Info
			{
				get { return new Altova.Xml.Meta.Element(info); }
			}
		} // End: XmlV2Class/Purchase_Invoice/PurchaseInvoice/MemberElement_CompanyLocation2
		
		
		public class MemberElement_Carrier : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberElement_Carrier(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				 this.owner = owner;
				 this.info = info;
			}

			public Entity this[int i] { get { return At(i); } }

			public Entity At(int index)
			{
				return new Entity(owner.GetElementAt(info, index));
			}

			public Entity First { get { return new Entity(owner.GetElementFirst(this.info)); } }
			public Entity Last { get { return new Entity(owner.GetElementLast(this.info)); } }

			public Entity Append()
			{
				return new Entity(owner.CreateElement(this.info));
			}

			public bool Exists { get { return Count > 0; } }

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
				return new Entity.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node,this.info).GetEnumerator());
			}

			/// <summary>
			/// Returns an Altova.Xml.Meta.Element object describing the element's type information
			/// </summary>
			public Altova.Xml.Meta.Element Info
			{
				get { return new Altova.Xml.Meta.Element(info); }
			}
		} // End: XmlV2Class/Purchase_Invoice/PurchaseInvoice/MemberElement_Carrier
		
		
		public class MemberElement_AuthorizedBy : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberElement_AuthorizedBy(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				 this.owner = owner;
				 this.info = info;
			}

			public User this[int i] { get { return At(i); } }

			public User At(int index)
			{
				return new User(owner.GetElementAt(info, index));
			}

			public User First { get { return new User(owner.GetElementFirst(this.info)); } }
			public User Last { get { return new User(owner.GetElementLast(this.info)); } }

			public User Append()
			{
				return new User(owner.CreateElement(this.info));
			}

			public bool Exists { get { return Count > 0; } }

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
				return new User.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node,this.info).GetEnumerator());
			}

			/// <summary>
			/// Returns an Altova.Xml.Meta.Element object describing the element's type information
			/// </summary>
			public Altova.Xml.Meta.Element Info
			{
				get { return new Altova.Xml.Meta.Element(info); }
			}
		} // End: XmlV2Class/Purchase_Invoice/PurchaseInvoice/MemberElement_AuthorizedBy
		
		
		public class MemberElement_AuthorizedReason : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberElement_AuthorizedReason(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				 this.owner = owner;
				 this.info = info;
			}

			public XmlV2Class.Purchase_Invoice.xs.stringType this[int i] { get { return At(i); } }

			public XmlV2Class.Purchase_Invoice.xs.stringType At(int index)
			{
				return new XmlV2Class.Purchase_Invoice.xs.stringType(owner.GetElementAt(info, index));
			}

			public XmlV2Class.Purchase_Invoice.xs.stringType First { get { return new XmlV2Class.Purchase_Invoice.xs.stringType(owner.GetElementFirst(this.info)); } }
			public XmlV2Class.Purchase_Invoice.xs.stringType Last { get { return new XmlV2Class.Purchase_Invoice.xs.stringType(owner.GetElementLast(this.info)); } }

			public XmlV2Class.Purchase_Invoice.xs.stringType Append()
			{
				return new XmlV2Class.Purchase_Invoice.xs.stringType(owner.CreateElement(this.info));
			}

			public bool Exists { get { return Count > 0; } }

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
				return new XmlV2Class.Purchase_Invoice.xs.stringType.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node,this.info).GetEnumerator());
			}

			/// <summary>
			/// Returns an Altova.Xml.Meta.Element object describing the element's type information
			/// </summary>
			public Altova.Xml.Meta.Element Info
			{
				get { return new Altova.Xml.Meta.Element(info); }
			}
		} // End: XmlV2Class/Purchase_Invoice/PurchaseInvoice/MemberElement_AuthorizedReason
		
		
		public class MemberElement_Contract2 : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberElement_Contract2(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				 this.owner = owner;
				 this.info = info;
			}

			public Contract this[int i] { get { return At(i); } }

			public Contract At(int index)
			{
				return new Contract(owner.GetElementAt(info, index));
			}

			public Contract First { get { return new Contract(owner.GetElementFirst(this.info)); } }
			public Contract Last { get { return new Contract(owner.GetElementLast(this.info)); } }

			public Contract Append()
			{
				return new Contract(owner.CreateElement(this.info));
			}

			public bool Exists { get { return Count > 0; } }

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
				return new Contract.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node,this.info).GetEnumerator());
			}

			/// <summary>
			/// Returns an Altova.Xml.Meta.Element object describing the element's type information
			/// </summary>
			public Altova.Xml.Meta.Element Info
			{
				get { return new Altova.Xml.Meta.Element(info); }
			}
		} // End: XmlV2Class/Purchase_Invoice/PurchaseInvoice/MemberElement_Contract2
		
		
		public class MemberElement_ReplacedBy : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberElement_ReplacedBy(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				 this.owner = owner;
				 this.info = info;
			}

			public PurchaseInvoice this[int i] { get { return At(i); } }

			public PurchaseInvoice At(int index)
			{
				return new PurchaseInvoice(owner.GetElementAt(info, index));
			}

			public PurchaseInvoice First { get { return new PurchaseInvoice(owner.GetElementFirst(this.info)); } }
			public PurchaseInvoice Last { get { return new PurchaseInvoice(owner.GetElementLast(this.info)); } }

			public PurchaseInvoice Append()
			{
				return new PurchaseInvoice(owner.CreateElement(this.info));
			}

			public bool Exists { get { return Count > 0; } }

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
				return new PurchaseInvoice.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node,this.info).GetEnumerator());
			}

			/// <summary>
			/// Returns an Altova.Xml.Meta.Element object describing the element's type information
			/// </summary>
			public Altova.Xml.Meta.Element Info
			{
				get { return new Altova.Xml.Meta.Element(info); }
			}
		} // End: XmlV2Class/Purchase_Invoice/PurchaseInvoice/MemberElement_ReplacedBy
		
		
		public class MemberElement_PaymentTerm : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberElement_PaymentTerm(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				 this.owner = owner;
				 this.info = info;
			}

			public Payment_Term this[int i] { get { return At(i); } }

			public Payment_Term At(int index)
			{
				return new Payment_Term(owner.GetElementAt(info, index));
			}

			public Payment_Term First { get { return new Payment_Term(owner.GetElementFirst(this.info)); } }
			public Payment_Term Last { get { return new Payment_Term(owner.GetElementLast(this.info)); } }

			public Payment_Term Append()
			{
				return new Payment_Term(owner.CreateElement(this.info));
			}

			public bool Exists { get { return Count > 0; } }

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
				return new Payment_Term.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node,this.info).GetEnumerator());
			}

			/// <summary>
			/// Returns an Altova.Xml.Meta.Element object describing the element's type information
			/// </summary>
			public Altova.Xml.Meta.Element Info
			{
				get { return new Altova.Xml.Meta.Element(info); }
			}
		} // End: XmlV2Class/Purchase_Invoice/PurchaseInvoice/MemberElement_PaymentTerm
		
		
		public class MemberElement_Comments : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberElement_Comments(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				 this.owner = owner;
				 this.info = info;
			}

			public XmlV2Class.Purchase_Invoice.xs.stringType this[int i] { get { return At(i); } }

			public XmlV2Class.Purchase_Invoice.xs.stringType At(int index)
			{
				return new XmlV2Class.Purchase_Invoice.xs.stringType(owner.GetElementAt(info, index));
			}

			public XmlV2Class.Purchase_Invoice.xs.stringType First { get { return new XmlV2Class.Purchase_Invoice.xs.stringType(owner.GetElementFirst(this.info)); } }
			public XmlV2Class.Purchase_Invoice.xs.stringType Last { get { return new XmlV2Class.Purchase_Invoice.xs.stringType(owner.GetElementLast(this.info)); } }

			public XmlV2Class.Purchase_Invoice.xs.stringType Append()
			{
				return new XmlV2Class.Purchase_Invoice.xs.stringType(owner.CreateElement(this.info));
			}

			public bool Exists { get { return Count > 0; } }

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
				return new XmlV2Class.Purchase_Invoice.xs.stringType.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node,this.info).GetEnumerator());
			}

			/// <summary>
			/// Returns an Altova.Xml.Meta.Element object describing the element's type information
			/// </summary>
			public Altova.Xml.Meta.Element Info
			{
				get { return new Altova.Xml.Meta.Element(info); }
			}
		} // End: XmlV2Class/Purchase_Invoice/PurchaseInvoice/MemberElement_Comments
		
		
		public class MemberElement_MaterialItems : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberElement_MaterialItems(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				 this.owner = owner;
				 this.info = info;
			}

			public MaterialItemsType this[int i] { get { return At(i); } }

			public MaterialItemsType At(int index)
			{
				return new MaterialItemsType(owner.GetElementAt(info, index));
			}

			public MaterialItemsType First { get { return new MaterialItemsType(owner.GetElementFirst(this.info)); } }
			public MaterialItemsType Last { get { return new MaterialItemsType(owner.GetElementLast(this.info)); } }

			public MaterialItemsType Append()
			{
				return new MaterialItemsType(owner.CreateElement(this.info));
			}

			public bool Exists { get { return Count > 0; } }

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
				return new MaterialItemsType.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node,this.info).GetEnumerator());
			}

			/// <summary>
			/// Returns an Altova.Xml.Meta.Element object describing the element's type information
			/// </summary>
			public Altova.Xml.Meta.Element Info
			{
				get { return new Altova.Xml.Meta.Element(info); }
			}
		} // End: XmlV2Class/Purchase_Invoice/PurchaseInvoice/MemberElement_MaterialItems
		
		
		public class MemberElement_ServiceItems : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberElement_ServiceItems(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				 this.owner = owner;
				 this.info = info;
			}

			public ServiceItemsType this[int i] { get { return At(i); } }

			public ServiceItemsType At(int index)
			{
				return new ServiceItemsType(owner.GetElementAt(info, index));
			}

			public ServiceItemsType First { get { return new ServiceItemsType(owner.GetElementFirst(this.info)); } }
			public ServiceItemsType Last { get { return new ServiceItemsType(owner.GetElementLast(this.info)); } }

			public ServiceItemsType Append()
			{
				return new ServiceItemsType(owner.CreateElement(this.info));
			}

			public bool Exists { get { return Count > 0; } }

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
				return new ServiceItemsType.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node,this.info).GetEnumerator());
			}

			/// <summary>
			/// Returns an Altova.Xml.Meta.Element object describing the element's type information
			/// </summary>
			public Altova.Xml.Meta.Element Info
			{
				get { return new Altova.Xml.Meta.Element(info); }
			}
		} // End: XmlV2Class/Purchase_Invoice/PurchaseInvoice/MemberElement_ServiceItems
		
		
		public class MemberElement_File : System.Collections.IEnumerable
		{
			private Altova.Xml.TypeBase owner;
			private Altova.TypeInfo.MemberInfo info;

			public MemberElement_File(Altova.Xml.TypeBase owner, Altova.TypeInfo.MemberInfo info)
			{
				 this.owner = owner;
				 this.info = info;
			}

			public AttachedDocument this[int i] { get { return At(i); } }

			public AttachedDocument At(int index)
			{
				return new AttachedDocument(owner.GetElementAt(info, index));
			}

			public AttachedDocument First { get { return new AttachedDocument(owner.GetElementFirst(this.info)); } }
			public AttachedDocument Last { get { return new AttachedDocument(owner.GetElementLast(this.info)); } }

			public AttachedDocument Append()
			{
				return new AttachedDocument(owner.CreateElement(this.info));
			}

			public bool Exists { get { return Count > 0; } }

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
				return new AttachedDocument.Enumerator(Altova.Xml.XmlTreeOperations.GetElements(owner.Node,this.info).GetEnumerator());
			}

			/// <summary>
			/// Returns an Altova.Xml.Meta.Element object describing the element's type information
			/// </summary>
			public Altova.Xml.Meta.Element Info
			{
				get { return new Altova.Xml.Meta.Element(info); }
			}
		} // End: XmlV2Class/Purchase_Invoice/PurchaseInvoice/MemberElement_File
		
	} // End: XmlV2Class/Purchase_Invoice/PurchaseInvoice
	
} // End: XmlV2Class/Purchase_Invoice
