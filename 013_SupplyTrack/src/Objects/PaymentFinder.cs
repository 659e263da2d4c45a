/*
 * Holds search criteria for payments, invoices, conciliation files and suppliers as plain get/set
 * properties over protected fields. The constructor gives every field a starting value, and the
 * value depends on the field: int.MinValue for two ids, -1 for the other ids and the amount,
 * DateTime.MinValue for Date, empty strings, null for every nullable date, and 0 or false for the
 * rest. Code that tests whether a criterion was given has to compare against that field's own
 * starting value.
 */
using System;
using SupplyTrack.Exceptions;

namespace SupplyTrack.Objects
{
	/// <summary>
    /// Payment Finder Path: Objects/PaymentFinder.cs
	/// </summary>
	public class PaymentFinder
	{
		#region Properties

		protected int idPayment;
		public int IdPayment
		{
			get { return idPayment; }
			set { idPayment = value; }
		}

		protected string referenceNumber;
		public string ReferenceNumber
		{
			get { return referenceNumber; }
			set { referenceNumber = value; }
		}

		/// <summary>
		/// Starts at -1.0m, so a zero amount can be told apart from an unset one.
		/// </summary>
		protected decimal amount;
		public decimal Amount
		{
			get { return amount; }
			set { amount = value; }
		}

		protected DateTime date;
		public DateTime Date
		{
			get { return date; }
			set { date = value; }
		}

		protected int idPaymentConciliationFile;
		public int IdPaymentConciliationFile
		{
			get { return idPaymentConciliationFile; }
			set { idPaymentConciliationFile = value; }
		}

		protected int idPaymentDocumentType;
		public int IdPaymentDocumentType
		{
			get { return idPaymentDocumentType; }
			set { idPaymentDocumentType = value; }
		}

		protected string acronym;
		public string Acronym
		{
			get { return acronym; }
			set { acronym = value; }
		}

		/// <summary>
		/// Starts false, which cannot be told apart from an explicit false.
		/// </summary>
		protected bool active;
		public bool Active
		{
			get { return active; }
			set { active = value; }
		}

		/// <summary>
		/// IdInvoice and StrIdInvoice are independent fields; setting one leaves the other
		/// unchanged.
		/// </summary>
		protected int idInvoice;
		public int IdInvoice
		{
			get { return idInvoice; }
			set { idInvoice = value; }
		}

		protected string strIdInvoice;
		public string StrIdInvoice {
			get { return strIdInvoice; }
			set { strIdInvoice = value; }
		}

		protected string culture;
		public string Culture
		{
			get { return culture; }
			set { culture = value; }
		}

		protected string invoiceSerie;
		public string InvoiceSerie
		{
			get { return invoiceSerie; }
			set { invoiceSerie = value; }
		}

		protected string invoiceNumber;
		public string InvoiceNumber
		{
			get { return invoiceNumber; }
			set { invoiceNumber = value; }
		}

		/// <summary>
		/// Each date filter comes as a From/To pair of nullable values, and either bound can stay
		/// null on its own.
		/// </summary>
		protected DateTime? invoiceDateFrom;
		public DateTime? InvoiceDateFrom
		{
			get { return invoiceDateFrom; }
			set { invoiceDateFrom = value; }
		}

		protected DateTime? invoiceDateTo;
		public DateTime? InvoiceDateTo
		{
			get { return invoiceDateTo; }
			set { invoiceDateTo = value; }
		}

		protected DateTime? paymentDateFrom;
		public DateTime? PaymentDateFrom
		{
			get { return paymentDateFrom; }
			set { paymentDateFrom = value; }
		}

		protected DateTime? paymentDateTo;
		public DateTime? PaymentDateTo
		{
			get { return paymentDateTo; }
			set { paymentDateTo = value; }
		}

		protected DateTime? paymentSupplierDateFrom;
		public DateTime? PaymentSupplierDateFrom
		{
			get { return paymentSupplierDateFrom; }
			set { paymentSupplierDateFrom = value; }
		}

		protected DateTime? paymentSupplierDateTo;
		public DateTime? PaymentSupplierDateTo
		{
			get { return paymentSupplierDateTo; }
			set { paymentSupplierDateTo = value; }
		}

		protected DateTime? uploadFileDate;
		public DateTime? UploadFileDate
		{
			get { return uploadFileDate; }
			set { uploadFileDate = value; }
		}

		protected int idSupplier;
		public int IdSupplier
		{
			get { return idSupplier; }
			set { idSupplier = value; }
		}

		protected int paymentDifferencesType;
		public int PaymentDifferencesType
		{
			get { return paymentDifferencesType; }
			set { paymentDifferencesType = value; }
		}

		protected int cutomerSupplierPayment;
		public int CutomerSupplierPayment
		{
			get { return cutomerSupplierPayment; }
			set { cutomerSupplierPayment = value; }
		}
		#endregion

		/// <summary>
		/// Constructor del buscador de pagos que inicializa los criterios con valores por defecto
		/// </summary>
		public PaymentFinder()
		{
			// int.MinValue here and for idPaymentDocumentType, while idPaymentConciliationFile,
			// idInvoice and idSupplier get -1, so each id has its own unset marker.
			idPayment = int.MinValue;
			referenceNumber = string.Empty;
			amount = -1.0m;
			// DateTime.MinValue matches the default that a DateTime field would have anyway.
			date = DateTime.MinValue;
			idPaymentConciliationFile = -1;
			idPaymentDocumentType = int.MinValue;
			acronym = string.Empty;
			active = false;
			idInvoice = -1;
			strIdInvoice = string.Empty;
			culture = string.Empty;
			invoiceSerie = string.Empty;
			invoiceNumber = string.Empty;
			invoiceDateFrom = null;
			invoiceDateTo = null;
			paymentDateFrom = null;
			paymentDateTo = null;
			paymentSupplierDateFrom = null;
			paymentSupplierDateTo = null;
			uploadFileDate = null;
			idSupplier = -1;
			// These two start at 0, not -1, so 0 is their unset value.
			paymentDifferencesType = 0;
			cutomerSupplierPayment = 0;
		}
	}
}
