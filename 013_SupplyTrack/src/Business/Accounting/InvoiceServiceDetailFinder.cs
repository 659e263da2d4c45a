/*
 * Carries lookup criteria for invoice service details: an invoice id, a detail id, a relation flag
 * and a culture code. Both ids default to -1.
 */
using System;


namespace SupplyTrack.Objects
{
    #region InvoiceServiceDetailFinder
    /// <summary>
    /// InvoiceServiceDetailFinder
    /// </summary>  
    public class InvoiceServiceDetailFinder
    {

        #region Definicion de propiedades
           private string culture = string.Empty;
           
           public string Culture
	        {
		        get{ return culture; }
		        // Keeps only the first two characters, so "en-US" becomes "en", while a
		        // one-character or empty value becomes empty.
		        set{ culture = value.Length > 1 ? value.Substring(0,2) : string.Empty; }
	        }
        private int idInvoice = -1;
        public int IdInvoice
        {
            get { return idInvoice; }
            set { idInvoice = value; }
        }
        private int idInvoiceServiceDetail = -1;
        public int IdInvoiceServiceDetail
        {
            get { return idInvoiceServiceDetail; }
            set { idInvoiceServiceDetail = value; }
        }
        /// <summary>
        /// Starts as false rather than null, so an unset finder still carries a definite value.
        /// </summary>
        private Nullable<bool> relatedInvoiceServiceDetail = false;
        public Nullable<bool> RelatedInvoiceServiceDetail
        {
            get { return relatedInvoiceServiceDetail; }
            set { relatedInvoiceServiceDetail = value; }
        }

	    #endregion	



    }
    #endregion
}
