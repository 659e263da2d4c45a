/*
 * Carries one reception detail record for web service exchange as a plain serializable object
 * built on Generic and tagged with the table name ST_ReceptionDetail through
 * SupplyTrackTableAttribute. Each property reads and writes its own protected field with no checks
 * or conversion, so a value that is set comes back unchanged. Field initializers give a new
 * instance empty strings, zero decimals and false flags. Nothing in the class ties one property to
 * another.
 */
using System;

namespace SupplyTrack.Objects
{ 
    /// <summary>
    /// Clase Objeto para Web Services de Detalle de Recepción.# 11/Dic/2014 
    /// </summary>
    [Serializable]
    [SupplyTrackTableAttribute("ST_ReceptionDetail")]
    public class ReceptionDetailWebService : Generic
    {
        /// <summary>
        /// String setters accept null as given. The empty-string defaults only hold until a caller
        /// assigns null, after which the getter returns null.
        /// </summary>
        public string CompanyNumber
        {
            get { return this.companyNumber; }
            set { this.companyNumber = value; }
        }

        public string StatusWMS
        {
            get { return this.statusWMS; }
            set { this.statusWMS = value; }
        }

        public string ReceptionNumber
        {
            get { return this.receptionNumber; }
            set { this.receptionNumber = value; }
        }

        /// <summary>
        /// No decimal property here has a range check, so a negative quantity is stored and
        /// returned as set.
        /// </summary>
        public decimal CUMQuantity
        {
            get { return this.cUMQuantity; }
            set { this.cUMQuantity = value; }
        }

        /// <summary>
        /// Difference is stored, not computed: it is not derived from CUMQuantity,
        /// JustifiedQuantity or any other quantity here, so whoever fills the object must keep it
        /// consistent.
        /// </summary>
        public decimal Difference
        {
            get { return this.difference; }
            set { this.difference = value; }
        }

        /// <summary>
        /// WithoutInspection and WithoutPackage are independent flags that start false. Setting one
        /// has no effect on the quantities or on the other flag.
        /// </summary>
        public bool WithoutInspection
        {
            get { return this.withoutInspection; }
            set { this.withoutInspection = value; }
        }

        public string InvoiceNumber
        {
            get { return this.invoiceNumber; }
            set { this.invoiceNumber = value; }
        }

        public string PartModelNumber
        {
            get { return this.partModelNumber; }
            set { this.partModelNumber = value; }
        }
        public decimal JustifiedQuantity
        {
            get { return this.justifiedQuantity; }
            set { this.justifiedQuantity = value; }
        }
        public bool WithoutPackage
        {
            get { return this.withoutPackage; }
            set { this.withoutPackage = value; }
        }
        
        public string YMSLocationNumber
        {
            get { return this.yMSLocationNumber; }
            set { this.yMSLocationNumber = value; }
        }
        public string WMSLocationNumber
        {
            get { return this.wMSLocationNumber; }
            set { this.wMSLocationNumber = value; }
        }
        public decimal QuantityImpoExpo
        {
            get { return this.quantityImpoExpo; }
            set { this.quantityImpoExpo = value; }
        }
        public decimal QuantityWithoutStorage
        {
            get { return this.quantityWithoutStorage; }
            set { this.quantityWithoutStorage = value; }
        }
        public decimal PackedQuantity
        {
            get { return this.packedQuantity; }
            set { this.packedQuantity = value; }
        }
        public string TrackingNumber
        {
            get { return this.trackingNumber; }
            set { this.trackingNumber = value; }
        }
        public string EquipmentNumber
        {
            get { return this.equipmentNumber; }
            set { this.equipmentNumber = value; }
        }
        public string OrderNumber
        {
            get { return this.orderNumber; }
            set { this.orderNumber = value; }
        }
        public string ReleaseNumber
        {
            get { return this.releaseNumber; }
            set { this.releaseNumber = value; }
        }
        #region Variables Protegidas

        /// <summary>
        /// These fields are protected, so derived classes can read and write the storage directly
        /// and bypass the properties.
        /// </summary>
        protected string companyNumber = String.Empty;
        protected string receptionNumber = String.Empty;
        protected decimal cUMQuantity = 0m;
        protected string statusWMS = String.Empty;
        protected decimal difference = 0m;
        protected bool withoutInspection = false;
        protected decimal justifiedQuantity = 0m;
        protected bool withoutPackage = false;
        protected string yMSLocationNumber = String.Empty;
        protected string wMSLocationNumber = String.Empty;
        protected decimal quantityImpoExpo = 0m;
        protected decimal quantityWithoutStorage = 0m;
        protected decimal packedQuantity = 0m;
        protected string trackingNumber = String.Empty;
        protected string equipmentNumber = String.Empty;
        protected string orderNumber = String.Empty;
        protected string invoiceNumber = String.Empty;
        protected string releaseNumber = String.Empty;
        protected string partModelNumber = String.Empty;
        #endregion


#region Constructors
        /// <summary>
        /// Takes no arguments and does no work, so callers create an empty instance and fill it
        /// through the property setters.
        /// </summary>
        public ReceptionDetailWebService() { }
#endregion

    }
}
