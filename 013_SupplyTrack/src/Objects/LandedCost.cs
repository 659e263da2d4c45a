/*
 * Holds one landed-cost row as a Generic entity. It carries a service, a document with its number
 * and name, cost figures by weight and by price, a value with an accumulated value, origin charge
 * data, supplier, invoice and payment type, plus a list of DocumentoTransporte. Every member is a
 * plain property over a field with no calculation. AccumulatedValue and the cost figures hold
 * whatever the caller assigns.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Summary description for LandedCost.
    /// </summary>
    public class LandedCost : Generic
    {
        public int IdService
        {
            get { return idService; }
            set { idService = value; }
        }

        public string ServiceName
        {
            get { return serviceName; }
            set { serviceName = value; }
        }

        public bool AuditSCM
        {
            get { return auditSCM; }
            set { auditSCM = value; }
        }

        /// <summary>
        /// Starts as an empty List rather than null, so callers can add to it or iterate without a
        /// null check. The setter accepts any IList, including null.
        /// </summary>
        public IList<DocumentoTransporte> LstBL
        {
            get { return lstBL; }
            set { lstBL = value; }
        }

        public int IdDocument
        {
            get { return idDocument; }
            set { idDocument = value; }
        }
        public string Number
        {
            get { return number; }
            set { number = value; }
        }
        public string DocumentName
        {
            get { return documentName; }
            set { documentName = value; }
        }
        public decimal CostByWeight
        {
            get { return costByWeight; }
            set { costByWeight = value; }
        }
        public decimal CostByPrice
        {
            get { return costByPrice; }
            set { costByPrice = value; }
        }
        /// <summary>
        /// Backed by value_ because, inside the setter, the name value already refers to the
        /// incoming argument.
        /// </summary>
        public decimal Value
        {
            get { return value_; }
            set { value_ = value; }
        }
        public decimal AccumulatedValue
        {
            get { return accumulatedValue; }
            set { accumulatedValue = value; }
        }
        public string Participant
        {
            get { return participant; }
            set { participant = value; }
        }
        public int OriginCharge
        {
            get { return originCharge; }
            set { originCharge = value; }
        }
        public decimal AmountByOrigin
        {
            get { return amountByOrigin; }
            set { amountByOrigin = value; }
        }

        public string Supplier
        {
            get { return supplier; }
            set { supplier = value; }
        }

        public int IdInvoice
        {
            get { return idInvoice; }
            set { idInvoice = value; }
        }

        public string InvoiceNumber
        {
            get { return invoiceNumber; }
            set { invoiceNumber = value; }
        }

        public string PaymentType
        {
            get { return paymentType; }
            set { paymentType = value; }
        }

        /// <summary>
        /// Ids default to -1 and amounts to 0; the getters return these as stored, with no folding
        /// of non-positive ids.
        /// </summary>
        protected int idDocument = -1;
        protected string number = String.Empty;
        protected string documentName = String.Empty;
        protected decimal costByWeight = 0;
        protected decimal costByPrice = 0;
        protected decimal value_ = 0;
        protected decimal accumulatedValue = 0;
        /// <summary>
        /// The only string field with no initializer, so Participant returns null, not an empty
        /// string, until it is set.
        /// </summary>
        protected string participant;
        protected int originCharge = -1;
        protected decimal amountByOrigin = 0;
        protected string supplier = String.Empty;
        protected int idInvoice = -1;
        protected string invoiceNumber = String.Empty;
        protected string paymentType = String.Empty;
        /// <summary>
        /// Private rather than protected, so derived types reach it only through AuditSCM.
        /// </summary>
        private bool auditSCM = false;
        protected IList<DocumentoTransporte> lstBL = new List<DocumentoTransporte>();
        protected string serviceName = String.Empty ;
        protected int idService = -1;

        public LandedCost()
		{
		}
    }       
}
