/*
 * Serializable container built on the Generic base class that groups an invoice's header,
 * retention, detail and detail-tax rows with payment-form and retention catalog lists. Each list
 * field starts empty, and each setter turns a null argument into a new empty list, so callers can
 * iterate or Add through these properties without null checks. The setters keep the caller's list
 * itself rather than copying it, so later changes the caller makes show through here.
 */
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Marking the class Serializable lets runtime serialization include it, but that only succeeds
    /// if the element types of all six lists are serializable too.
    /// </summary>
    [Serializable()]
    public class CustomBrokerInvoice_OBRILIO : Generic
    {
        public List<CustomBrokerInvoiceHeader_OBRILIO> Headers
        {
            get { return headers; }
            set { headers = value ?? new List<CustomBrokerInvoiceHeader_OBRILIO>(); }
        }
        public List<CustomBrokerInvoiceRetention_OBRILIO> Retentions
        {
            get { return retentions; }
            set { retentions = value ?? new List<CustomBrokerInvoiceRetention_OBRILIO>(); }
        }
        public List<CustomBrokerInvoiceDetail_OBRILIO> Details
        {
            get { return details; }
            set { details = value ?? new List<CustomBrokerInvoiceDetail_OBRILIO>(); }
        }
        public List<CustomBrokerInvoiceDetailTax_OBRILIO> DetailsTaxes
        {
            get { return detailsTaxes; }
            set { detailsTaxes = value ?? new List<CustomBrokerInvoiceDetailTax_OBRILIO>(); }
        }
        public List<PaymentForm_OBRILIO> PaymentFormsCatalog
        {
            get { return paymentFormsCatalog; }
            set { paymentFormsCatalog = value ?? new List<PaymentForm_OBRILIO>(); }
        }
        public List<Retention_OBRILIO> RetentionsCatalog
        {
            get { return retentionsCatalog; }
            set { retentionsCatalog = value ?? new List<Retention_OBRILIO>(); }
        }

        protected List<CustomBrokerInvoiceHeader_OBRILIO> headers = new List<CustomBrokerInvoiceHeader_OBRILIO>();
        protected List<CustomBrokerInvoiceRetention_OBRILIO> retentions = new List<CustomBrokerInvoiceRetention_OBRILIO>();
        protected List<CustomBrokerInvoiceDetail_OBRILIO> details = new List<CustomBrokerInvoiceDetail_OBRILIO>();
        protected List<CustomBrokerInvoiceDetailTax_OBRILIO> detailsTaxes = new List<CustomBrokerInvoiceDetailTax_OBRILIO>();
        protected List<PaymentForm_OBRILIO> paymentFormsCatalog = new List<PaymentForm_OBRILIO>();
        protected List<Retention_OBRILIO> retentionsCatalog = new List<Retention_OBRILIO>();


        /// <summary>
        /// Parameterless constructor that does nothing more, because the field initializers already
        /// create the six empty lists.
        /// </summary>
        public CustomBrokerInvoice_OBRILIO()
        {
        }

    }
}
