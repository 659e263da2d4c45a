/*
 * Holds the values of one order header record as a serializable property bag on Generic, covering
 * supplier, buyer, locations, currency, dates and spot-buy details. Every property is a direct
 * pass-through to a protected field with no validation, conversion or link between properties.
 * Field initializers set strings to empty, dates to null and the spot-buy flag to false.
 * PaymentType is the one string that starts as null.
 */
using System;
using IBatisNet.DataMapper;
using System.Resources;

namespace SupplyTrack.Objects
{
    #region Description
    /// <summary>
    /// Representa el objeto de la tabla "OrderHeader" en la base de datos.
    /// </summary> 
    /// <remarks>
    /// Para mas informacion, consulte el diagrama de base de datos en la siguiente ruta:
    /// 
    /// ..\Documentación\Diagrama de Base de Datos\Diagrama.
    /// 
    /// </remarks>
    #endregion

    [Serializable]
    public class Preorder : Generic
    {
        public string CompanyNumber
        {
            get { return this.companyNumber ; }
            set { this.companyNumber = value; }
        }

        /// <summary>
        /// TemporaryOrderNumber is a plain string with no format or uniqueness check here.
        /// </summary>
        public string TemporaryOrderNumber
        {
            get { return this.temporaryOrderNumber; }
            set { this.temporaryOrderNumber = value; }
        }

        /// <summary>
        /// SupplierNumber and SupplierLocationNumber are stored separately, and nothing checks that
        /// the location belongs to the supplier.
        /// </summary>
        public string SupplierNumber
        {
            get { return this.supplierNumber; }
            set { this.supplierNumber = value; }
        }

        public string SupplierLocationNumber
        {
            get { return this.supplierLocationNumber; }
            set { this.supplierLocationNumber = value; }
        }

        /// <summary>
        /// RecipientLocationNumber's field is declared apart from the other location fields below
        /// but behaves the same way: it is empty by default and stored as set.
        /// </summary>
        public string RecipientLocationNumber
        {
            get { return this.recipientLocationNumber; }
            set { this.recipientLocationNumber = value; }
        }

        public string BuyerUserName
        {
            get { return this.buyerUserName; }
            set { this.buyerUserName = value; }
        }

        /// <summary>
        /// These dates pass null through in both directions, unlike IssuesInvoiceOBJ.FechaFactura,
        /// which swaps null for DateTime.MinValue. Callers here must check HasValue before reading
        /// Value.
        /// </summary>
        public Nullable<DateTime> StartDate
        {
            get { return this.startDate; }
            set { this.startDate = value; }
        }

        /// <summary>
        /// No order is enforced between StartDate and EndDate, so an end date before the start date
        /// is stored as set.
        /// </summary>
        public Nullable<DateTime> EndDate
        {
            get { return this.endDate; }
            set { this.endDate = value; }
        }

        public Nullable<DateTime> CreationDate
        {
            get { return this.creationDate; }
            set { this.creationDate = value; }
        }

        public Nullable<DateTime> DeliveryDate
        {
            get { return this.deliveryDate; }
            set { this.deliveryDate = value; }
        }

        public string Currency
        {
            get { return this.currency; }
            set { this.currency = value; }
        }
        /// <summary>
        /// A new instance returns null here, not an empty string, so any string operation on it
        /// needs a null check first.
        /// </summary>
        public string PaymentType
        {
            get { return this.paymentType; }
            set { this.paymentType = value; }
        }

        /// <summary>
        /// CompanyLocationNumber and CompanyLocationDescription are independent, so changing the
        /// number does not refresh the description.
        /// </summary>
        public string CompanyLocationNumber
        {
            get { return this.companyLocationNumber; }
            set { this.companyLocationNumber = value; }
        }
        public string CompanyLocationDescription
        {
            get { return this.companyLocationDescription; }
            set { this.companyLocationDescription = value; }
        }

        public string Incoterm
        {
            get { return this.incoterm; }
            set { this.incoterm = value; }
        }

        public string RequisitionNumber
        {
            get { return this.requisitionNumber; }
            set { this.requisitionNumber = value; }
        }

        public string Area
        {
            get { return this.area; }
            set { this.area = value; }
        }

        public string PetitionerCode
        {
            get { return this.petitionerCode; }
            set { this.petitionerCode = value; }
        }

        public Nullable<DateTime> RevisionDate
        {
            get { return this.revisionDate; }
            set { this.revisionDate = value; }
        }

        public Nullable<DateTime> PrintingDate
        {
            get { return this.printingDate; }
            set { this.printingDate = value; }
        }

        /// <summary>
        /// SpotBuy and SpotBuyCause are not linked. Setting the flag to false leaves any cause text
        /// in place, and a true flag with an empty cause is accepted.
        /// </summary>
        public bool SpotBuy
        {
            get { return this.spotBuy; }
            set { this.spotBuy = value; }
        }


        public string SpotBuyCause
        {
            get { return this.spotBuyCause; }
            set { this.spotBuyCause = value; }
        }


        /// <summary>
        /// ReleaseDate starts null like the other dates and is not tied to RevisionDate or
        /// PrintingDate.
        /// </summary>
        public Nullable<DateTime> ReleaseDate
        {
            get { return this.releaseDate; }
            set { this.releaseDate = value; }
        }

        public string Classification
        {
            get { return this.classification; }
            set { this.classification = value; }
        }

        public string LineNumber
        {
            get { return this.lineNumber; }
            set { this.lineNumber = value; }
        }

        public string WarehouseNumber
        {
            get { return this.warehouseNumber; }
            set { this.warehouseNumber = value; }
        }

        /// <summary>
        /// As with every string field here, a null assigned through the setter is stored as null
        /// and replaces the empty default.
        /// </summary>
        public string SubLedgerAccount
        {
            get { return this.subLedgerAccount; }
            set { this.subLedgerAccount = value; }
        }

        #region Variables Protegidas
        /// <summary>
        /// This is the protected storage behind the properties above, so derived classes can set
        /// these fields directly without going through the setters.
        /// </summary>
        protected string companyNumber = String.Empty;
        protected string temporaryOrderNumber = String.Empty;
        protected string supplierNumber = String.Empty;
        protected string supplierLocationNumber = String.Empty;
        protected string buyerUserName = String.Empty;
        protected Nullable<DateTime> startDate = null;
        protected Nullable<DateTime> endDate = null;
        protected Nullable<DateTime> creationDate = null;
        protected Nullable<DateTime> deliveryDate = null;
        protected string currency = String.Empty;
        protected string paymentType = null;
        protected string companyLocationNumber = String.Empty;
        protected string companyLocationDescription = String.Empty;
        protected string recipientLocationNumber = String.Empty;
        protected string incoterm = String.Empty;
        protected string requisitionNumber = String.Empty;
        protected string area = String.Empty;
        protected string petitionerCode = String.Empty;
        protected Nullable<DateTime> revisionDate = null;
        protected Nullable<DateTime> printingDate = null;
        protected bool spotBuy = false;
        protected string spotBuyCause = String.Empty;
        protected Nullable<DateTime> releaseDate = null;
        protected string classification =String.Empty;
        protected string lineNumber = String.Empty;
        protected string warehouseNumber = String.Empty;
        protected string subLedgerAccount = String.Empty;
#endregion
     }
   
}
