/*
 * Carries one service quote as a serializable object built on Generic: header ids and names, date
 * ranges, optional authorization and close dates, and the list of ServiceQuoteDetail lines. Every
 * property is a direct get/set over a protected field, so values come only from the field
 * initializers or from callers. Unset ids read -1, text reads string.Empty, and optional dates and
 * Currently read null. Date, DateStart and DateEnd read the local date at the moment of
 * construction.
 */
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// This class is used when a new service quote is made.
    /// </summary>
    [Serializable]
    [SupplyTrackTableAttribute("ST_ServiceQuote")]
    public class ServiceQuote : Generic
    {
        #region Constructors
        /// <summary>
        /// The body is empty because every default comes from the field initializers, which run
        /// before it on each construction.
        /// </summary>
        public ServiceQuote()
        {
            
        }
        #endregion Constructors

        #region Methods and properties

        /// <summary>
        /// Starts at -1 like the other ids; its field is declared at the end of the field list, but
        /// that position does not affect its value.
        /// </summary>
        public Int32 IdOrder
        {
            get { return this.idOrder; }
            set { this.idOrder = value; }
        }
        
        //This Id is for currency.
        public Int32 IdCurrency
        {
            get { return idCurrency; }
            set { idCurrency = value; }
        }

        public Int32 IdQuote
        {
            get { return idQuote; }
            set { idQuote = value; }
        }
        public Int32 IdCompany
        {
            get { return idCompany; }
            set { idCompany = value; }
        }
        public Int32 IdSupplier
        {
            get { return idSupplier; }
            set { idSupplier = value; }
        }

        public Int32 LocationSupplier
        {
            get { return locationSupplier; }
            set { locationSupplier = value; }
        }

        /// <summary>
        /// Not nullable, so it never reads as unset. A quote created at 15:30 on a given day reads
        /// that day at 00:00, because the initializer uses DateTime.Today and not DateTime.Now.
        /// </summary>
        public DateTime Date
        {
            get { return date; }
            set { date = value; }
        }
        public Int32 Customer
        {
            get { return customer; }
            set { customer = value; }
        }

        public Int32 LocationCustomer
        {
            get { return locationCustomer; }
            set { locationCustomer = value; }
        }

        /// <summary>
        /// Nullable and null until a caller assigns a value, so HasValue tells whether an
        /// authorization date was recorded.
        /// </summary>
        public DateTime? DateAuthorized
        {
            get { return dateAuthorized; }
            set { dateAuthorized = value; }
        }

        /// <summary>
        /// DateStart and DateEnd both default to the same day, so a new quote has a zero-length
        /// range, and nothing checks that DateStart comes before DateEnd.
        /// </summary>
        public DateTime DateStart
        {
            get { return dateStart; }
            set { dateStart = value; }
        }
        public DateTime DateEnd
        {
            get { return dateEnd; }
            set { dateEnd = value; }
        }
        
        /// <summary>
        /// Starts as an empty List, so reading it on a new quote never returns null. The setter
        /// replaces it with the caller's list reference, and a null assigned here is returned as
        /// is.
        /// </summary>
        public IList<Objects.ServiceQuoteDetail> ListQuoteDetail
        {
            get { return listQuoteDetail; }
            set { listQuoteDetail = value; }
        }

        

        public String CompanyName
        {
            get { return companyName; }
            set { companyName = value; }
        }

        public String SupplierName
        {
            get { return supplierName; }
            set { supplierName = value; }
        }

        public String CustomerName
        {
            get { return customerName; }
            set { customerName = value; }
        }

        public String SupplierLocation
        {
            get { return supplierLocation; }
            set { supplierLocation = value; }
        }

        public String CustomerLocation
        {
            get { return customerLocation; }
            set { customerLocation = value; }
        }

        public String QuoteNumber
        {
            get { return quoteNumber; }
            set { quoteNumber = value; }
        }

        public String NumeroEntidad
        {
            get { return numeroEntidad; }
            set { numeroEntidad = value; }
        }



        public DateTime? DateClose
        {
            get { return dateClose; }
            set { dateClose = value; }
        }

        public string SupplierQuoteNumber
        {
            get { return supplierQuoteNumber; }
            set { supplierQuoteNumber = value; }
        }

        public DateTime? SupplierQuoteDate
        {
            get { return supplierQuoteDate; }
            set { supplierQuoteDate = value; }
        }

        /// <summary>
        /// Has three states: null when never set, true or false.
        /// </summary>
        public bool? Currently
        {
            get { return currently; }
            set { currently = value; }
        }

        public String Comments
        {
            get { return comments; }
            set { comments = value; }
        }

        public String Buyer
        {
            get { return buyer; }
            set { buyer = value; }
        }

        public Int32 LocationCompany
        {
            get { return locationCompany; }
            set { locationCompany = value; }
        }

        private DateTime lastTransference;
        /// <summary>
        /// Declared new, so it hides any LastTransference in Generic, and a Generic-typed reference
        /// reaches that member instead. lastTransference has no initializer, so it reads
        /// DateTime.MinValue until set.
        /// </summary>
        public new DateTime LastTransference
        {
            get => lastTransference; 
            set => lastTransference = value;
        }

        #endregion Methods and properties

        #region Fields
        /// <summary>
        /// Each instance gets its own defaults, including its own new List for the details, which
        /// is not shared between quotes.
        /// </summary>
        protected Int32 idQuote = -1;
        protected Int32 idCompany = -1;
        protected Int32 idSupplier = -1;
        protected Int32 locationSupplier = -1;
        protected DateTime date = DateTime.Today;
        protected Int32 customer = -1;
        protected Int32 locationCustomer = -1;
        protected DateTime? dateAuthorized = null;
        protected DateTime dateStart = DateTime.Today;
        protected DateTime dateEnd = DateTime.Today;
        protected IList<ServiceQuoteDetail> listQuoteDetail = new List<ServiceQuoteDetail>();
        protected String companyName = String.Empty;
        protected String supplierName = String.Empty;
        protected String customerName = String.Empty;
        protected String supplierLocation = String.Empty;
        protected String customerLocation = String.Empty;
        protected String quoteNumber = String.Empty;
        protected String numeroEntidad = String.Empty;
        protected Int32 idCurrency = -1;
        protected Int32 idOrder = -1;
        protected DateTime? dateClose = null;
        protected string supplierQuoteNumber = String.Empty;
        protected DateTime? supplierQuoteDate = null;
        protected bool? currently = null;
        protected String comments = String.Empty;
        protected String buyer = String.Empty;
        protected Int32 locationCompany = -1;
        #endregion Fields
    }
}
