/*
 * Holds search criteria for YMS reception queries. These are ids for location, company, reception,
 * supplier, customer, packing, carrier, shipper, equipment type and part model; text keys such as
 * equipment, invoice, order, packing, reception and release numbers; two date ranges; an invoice
 * date; culture and login; and three tri-state flags. Every member is a field-backed property with
 * no checks across fields, so nothing here makes a start date precede its end date or makes an id
 * positive. Left untouched, ids are -1, text is empty, and dates and nullable flags are null.
 */
using System;

namespace SupplyTrack.Objects
{
    public class YMSReceptionFinder
    {
        /// <summary>
        /// Ids default to -1. Unlike the detail objects, these getters return whatever was stored,
        /// so 0 reads back as 0.
        /// </summary>
        protected int idYMSLocation=-1;
        protected string culture = string.Empty;
        protected Nullable<DateTime> initialDate = null;
        protected Nullable<DateTime> endDate = null;
        protected int idLocation = -1;
        protected int idCompany = -1;
        protected int idYMSReception = -1;
        protected int idSupplier = -1;
        protected int idCustomer = -1;
        /// <summary>
        /// An int kept alongside the packingNumber string below; each is set on its own.
        /// </summary>
        protected int idPackingNumber = -1;
        protected string equipmentNumber = string.Empty;
        protected string invoiceNumber = string.Empty;
        protected string orderNumber = string.Empty;
        /// <summary>
        /// Plain bool, so it is always either true or false, whereas the flags further down can
        /// also be null.
        /// </summary>
        protected bool locationManager = false;
        protected string login = string.Empty;
        
        protected string packingNumber = string.Empty;
        protected string receptionNumber = string.Empty;
        protected int idPackingListDetail = -1;

        protected int idEquipmentType = -1;
        protected string origin = string.Empty;
        protected Nullable<DateTime> initialShipmentDate = null;
        protected Nullable<DateTime> endShipmentDate = null;
        protected int idShipper = -1;
        protected int idCarrier = -1;
        protected string receiver = string.Empty;

        protected string releaseNumber = string.Empty;

        protected int idPartModel = -1;

        /// <summary>
        /// Nullable&lt;bool&gt; gives three states: null, true and false. The property returns null
        /// as stored, with no mapping to false.
        /// </summary>
        protected Nullable<bool> lastDelivery = null;

        protected Nullable<bool> withMaxMinEvent = null;

        protected Nullable<bool> withoutWMS = null;

        protected string serieInvoice = string.Empty;
        protected Nullable<DateTime> invoiceDate = null;

        #region Propiedades

        public Nullable<bool> WithoutWMS
        {
            get { return withoutWMS; }
            set { withoutWMS = value; }
        }


        public Nullable<bool> WithMaxMinEvent
        {
            get { return withMaxMinEvent; }
            set { withMaxMinEvent = value; }
        }

        public int IdPartModel
        {
            get { return idPartModel; }
            set { idPartModel = value; }
        }

        public Nullable<bool> LastDelivery
        {
            get { return lastDelivery; }
            set { lastDelivery = value; }
        }

        public string Receiver
        {
            get { return receiver; }
            set { receiver = value; }
        }

        public int IdCarrier
        {
            get { return idCarrier; }
            set { idCarrier = value; }
        }

        public int IdShipper
        {
            get { return idShipper; }
            set { idShipper = value; }
        }

        public Nullable<DateTime> EndShipmentDate
        {
            get
            {
                // An unset end shipment date reads as DateTime.MinValue, never null, so a caller
                // checks for MinValue.
                if (!endShipmentDate.HasValue)
                    return DateTime.MinValue;
                else
                    return endShipmentDate;
            }
            set
            {
                // Assigning MinValue or null clears the field. Null compared with MinValue is
                // false under lifted comparison, so the else branch stores the null; any other
                // date is stored.
                if (value == DateTime.MinValue)
                    endShipmentDate = null;
                else
                    endShipmentDate = value;
            }
        }

        /// <summary>
        /// Together with EndShipmentDate forms a shipment date range. The two are set
        /// independently, and one end can be left open as MinValue.
        /// </summary>
        public Nullable<DateTime> InitialShipmentDate
        {
            get
            {
                if (!initialShipmentDate.HasValue)
                    return DateTime.MinValue;
                else
                    return initialShipmentDate;
            }
            set
            {
                if (value == DateTime.MinValue)
                    initialShipmentDate = null;
                else
                    initialShipmentDate = value;
            }
        }

        public string Origin
        {
            get { return origin; }
            set { origin = value; }
        }

        public int IdEquipmentType
        {
            get { return idEquipmentType; }
            set { idEquipmentType = value; }
        }

        public int IdYMSLocation
        {
            get { return idYMSLocation; }
            set { idYMSLocation = value; }
        }

        /// <summary>
        /// Culture is free text here; nothing checks that it names a valid culture.
        /// </summary>
        public string Culture
        {
            get { return culture; }
            set { culture = value; }
        }



        /// <summary>
        /// InitialDate and EndDate use the same null/MinValue mapping as the shipment dates. For
        /// example, setting InitialDate to MinValue and then reading it gives MinValue, while the
        /// field holds null.
        /// </summary>
        public Nullable<DateTime> InitialDate
        {
            get {
                if (!initialDate.HasValue)
                    return DateTime.MinValue;
                else
                    return initialDate; 
            }
            set {
                if (value == DateTime.MinValue)
                    initialDate = null;
                else
                    initialDate = value; 
            }
        }

        public Nullable<DateTime> EndDate
        {
            get
            {
                if (!endDate.HasValue)
                    return DateTime.MinValue;
                else
                    return endDate; 
            }
            set
            {
                if (value == DateTime.MinValue)
                    endDate = null;
                else
                    endDate = value; 
            }
        }

        public int IdLocation
        {
            get { return idLocation; }
            set { idLocation = value; }
        }

        public int IdCompany
        {
            get { return idCompany; }
            set { idCompany = value; }
        }

        public int IdYMSReception
        {
            get { return idYMSReception; }
            set { idYMSReception = value; }
        }

        public int IdSupplier
        {
            get { return idSupplier; }
            set { idSupplier = value; }
        }

        public int IdCustomer
        {
            get { return idCustomer; }
            set { idCustomer = value; }
        }



        public int IdPackingNumber
        {
            get { return idPackingNumber; }
            set { idPackingNumber = value; }
        }

        public string EquipmentNumber
        {
            get { return equipmentNumber; }
            set { equipmentNumber = value; }
        }

        public string InvoiceNumber
        {
            get { return invoiceNumber; }
            set { invoiceNumber = value; }
        }

        public string OrderNumber
        {
            get { return orderNumber; }
            set { orderNumber = value; }
        }

        public bool LocationManager
        {
            get { return locationManager; }
            set { locationManager = value; }
        }

        public string Login
        {
            get { return login; }
            set { login = value; }
        }



        public string PackingNumber
        {
            get { return packingNumber; }
            set { packingNumber = value; }
        }

        /// <summary>
        /// ReceptionNumber is text while IdYMSReception is the numeric id; both can be set at once,
        /// and this class does not reconcile them.
        /// </summary>
        public string ReceptionNumber
        {
            get { return receptionNumber; }
            set { receptionNumber = value; }
        }

        public int IdPackingListDetail
        {

            get { return idPackingListDetail; }
            set { idPackingListDetail = value; }
        }

        public string ReleaseNumber
        {
            get { return releaseNumber; }
            set { releaseNumber = value; }
        }

        public string SerieInvoice
        {
            get { return serieInvoice; }
            set { serieInvoice = value; }
        }

        /// <summary>
        /// Unlike the other four date properties, InvoiceDate passes values straight through: null
        /// reads back as null, and DateTime.MinValue is stored as MinValue rather than cleared.
        /// </summary>
        public Nullable<DateTime> InvoiceDate
        {
            get { return invoiceDate; }
            set { invoiceDate = value; }
        }

        #endregion
    }


}
