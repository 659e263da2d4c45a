/*
 * Holds a serializable Generic record for one SCM invoice set against a list of
 * DocumentoTransporte entries. It carries the invoice number, date, totals, tax, a difference
 * figure, BL totals, a status indicator, remarks, supplier, exchange rate and related documents.
 * Nothing is computed here: Difference, BLTotal and the other figures hold whatever the caller
 * assigns. Only IdSCMInvoice and SCMDate translate values in their accessors.
 */
using System;
using System.Collections.Generic;
using SupplyTrack.DAL;
using SupplyTrack.Misc;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class SCMInvoiceBL : Generic
    {
        #region Properties

        public int IdSCMInvoice
        {
            // Any stored value of 0 or below reads back as -1. For example, setting 0 returns -1.
            get { return idSCMInvoice > 0 ? idSCMInvoice : -1; }
            set { idSCMInvoice = value; }
        }

        public string SCMInvoiceNumber
        {
            get { return sCMInvoiceNumber; }
            set { sCMInvoiceNumber = value; }
        }

        public DateTime? SCMDate
        {
            // Never returns null despite the nullable type: an empty field is reported as
            // DateTime.MinValue, so callers compare against MinValue instead of checking HasValue.
            get { if (!sCMDate.HasValue) return DateTime.MinValue; else return sCMDate; }
            set
            {
                // Reverses the getter's mapping: assigning DateTime.MinValue stores null, and so
                // does assigning null. Writing back the MinValue that the getter produced
                // therefore keeps the field empty.
                sCMDate = ((value == DateTime.MinValue) ? null : value);
            }
        }

        public decimal BLTotal 
        {
            get { return bLTotal; }
            set { bLTotal = value; }
        }

        public decimal Difference
        {
            get { return difference; }
            set { difference = value; }
        }

        public decimal SCMTotal 
        {
            get { return sCMTotal; }
            set { sCMTotal = value; }
        }

        public decimal SCMTax 
        {
            get { return sCMTax; }
            set { sCMTax = value; }
        }

        public string StatusIndicator 
        {
            get { return statusIndicator; }
            set { statusIndicator = value; }
        }
        
        public IList<DocumentoTransporte> LstBL 
        {
            get { return lstBL; }
            set { lstBL = value; }
        }

        public string Remarks 
        {
            get { return remarks; }
            set { remarks = value; }
        }

        public decimal BLEstimatedTotal
        {
            get { return bLEstimatedTotal; }
            set { bLEstimatedTotal = value; }
        }

        public bool ExtraCharges
        {
            get { return extraCharges; }
            set { extraCharges = value; }
        }

        public string Supplier
        {
            get { return supplier; }
            set { supplier = value; }
        }

        public IList<SCMRelatedDocument> LstSCMRelatedDocument
        {
            get { return lstSCMRelatedDocument; }
            set { lstSCMRelatedDocument = value; }
        }

        public decimal SCMExchangeRate
        {
            get { return sCMExchangeRate; }
            set { sCMExchangeRate = value; }
        }
        #endregion

        protected int idSCMInvoice = -1;
        protected string sCMInvoiceNumber = String.Empty;
        protected DateTime? sCMDate = null;
        protected decimal bLTotal = 0;
        protected decimal difference = 0;
        protected decimal sCMTotal = 0;
        protected decimal sCMTax = 0;
        protected string statusIndicator = String.Empty;
        /// <summary>
        /// Both lists start empty rather than null, so they can be iterated straight away.
        /// </summary>
        protected IList<DocumentoTransporte> lstBL = new List<DocumentoTransporte>();
        protected string remarks = String.Empty;
        protected decimal bLEstimatedTotal = 0;
        protected bool extraCharges = false;
        protected string supplier = String.Empty;
        protected IList<SCMRelatedDocument> lstSCMRelatedDocument = new List<SCMRelatedDocument>();
        /// <summary>
        /// Defaults to 1, unlike the other decimals here, which start at 0.
        /// </summary>
        protected decimal sCMExchangeRate = 1;

        public SCMInvoiceBL() { }
    }
}
