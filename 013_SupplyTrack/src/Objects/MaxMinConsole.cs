/*
 * Holds one row of max/min inventory data for a part at a location: stock, transit, confirmed,
 * required, received and shipped quantities, plus last-shipment, WMS and YMS references. Most
 * members are plain fields behind get/set properties, and the rest are derived on each read. The
 * three Status* properties compare pairs of quantities and return 1 when equal, 0 when short and 2
 * when over. TotalWithoutConf sums on-hand quantities and Total scales the maximum.
 * IdLastMaxMinEvent and LstNextShipments normalize what they return, so callers need not test for
 * zero or null.
 */
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Summary description for MaxMinConsole.
    /// </summary>
    [Serializable()]
    public class MaxMinConsole : Generic
    {
        protected int idLocation = -1;
        protected string location = String.Empty;
        protected string partModelNumber = String.Empty;
        protected string partModelDescription = String.Empty;
        protected int idPartModel = -1;
        protected int idSupplierCustomer = -1;
        protected string supplierCustomer = String.Empty;
        protected bool? isPart = null;
        /// <summary>
        /// Quantities start at 0 and ids at -1. The nullable bool and dates start null, so an unset
        /// value differs from false or a real date.
        /// </summary>
        protected decimal minimumQty = 0.0M;
        protected decimal maximumQty = 0.0M;
        protected decimal stockQty = 0.0M;
        protected decimal safetyQty = 0.0M;
        protected decimal lastLocationStockQty = 0.0M;
        protected decimal transitQty = 0.0M;
        protected decimal requiredQty = 0.0M;
        protected decimal packageQty = 0.0M;
        protected decimal confirmedQty = 0.0M;
        protected decimal lastShipmentQty = 0.0M;
        protected DateTime? lastShipmentDate = null;
        protected string lastShipmentInvoice = String.Empty;
        protected string lastShipmentBL = String.Empty;
        protected int idLastShipmentInvoice = -1;
        protected int idLastShipmentBL = -1;
        protected int idYMS = -1;
        protected int idWMS = -1;
        protected string wMSNumber = String.Empty;
        protected DateTime? wMSDate = null;
        protected decimal receivedQty = 0.0M;
        protected decimal yMSInv = 0.0M;
        protected DateTime? yMSDate = null;
        protected decimal total = 0.0M;
        protected int idRelMaxMinConfigLocation = -1;
        protected int status = -1;
        protected int idLastMaxMinEvent = -1;
        /// <summary>
        /// Starts as an empty list, so next-shipment details can be added without a null check.
        /// </summary>
        protected IList<MaxMinConsoleShipmentDetail> lstNextShipments = new List<MaxMinConsoleShipmentDetail>();

        public int IdLastMaxMinEvent
        {
            // Any stored value of zero or less reads back as -1: 0 and -5 both give -1, while 12
            // gives 12. The raw value is still what gets stored.
            get { return idLastMaxMinEvent <= 0 ? -1 : idLastMaxMinEvent; }
            set { idLastMaxMinEvent = value; }
        }

        public IList<MaxMinConsoleShipmentDetail> LstNextShipments
        {
            // Never returns null: a null field is replaced by a new empty list on read, and
            // assigning null stores an empty list instead.
            get { return lstNextShipments ?? (lstNextShipments = new List<MaxMinConsoleShipmentDetail>()); }
            set { lstNextShipments = value ?? new List<MaxMinConsoleShipmentDetail>(); }
        }

        public int StatusConfirmed
        {
            // Compares confirmed against required. With 10 required, 8 confirmed gives 0, 10 gives
            // 1 and 12 gives 2. Decimal comparison is exact, so 9.999 against 10 counts as short.
            get { return ConfirmedQty == RequiredQty ? 1 : (ConfirmedQty < RequiredQty ? 0 : 2); }
        }

        public int StatusReceived
        {
            // The operands run the other way round from the other two: 0 means less was received
            // than shipped. A last shipment of 10 gives 0 with 7 received, 1 with 10 and 2 with
            // 12.
            get { return LastShipmentQty == ReceivedQty ? 1 : (LastShipmentQty > ReceivedQty ? 0 : 2); }
        }


        public int StatusShippment
        {
            // Uses the same scale for shipped against required: 6 shipped of 10 required gives 0,
            // 10 gives 1 and 15 gives 2.
            get { return LastShipmentQty == RequiredQty ? 1 : (LastShipmentQty < RequiredQty ? 0 : 2); }
        }

        public int Status
        {
            get { return status; }
            set { status = value; }
        }

        public  int IdRelMaxMinConfigLocation
        {
            get { return idRelMaxMinConfigLocation; }
            set { idRelMaxMinConfigLocation = value; }
        }

        public bool? IsPart
        {
            get { return isPart; }
            set { isPart = value; }
        }

        public string SupplierCustomer
        {
            get { return supplierCustomer; }
            set { supplierCustomer = value; }
        }

        public int IdSupplierCustomer
        {
            get { return idSupplierCustomer; }
            set { idSupplierCustomer = value; }
        }

        public int IdLocation
        {
            get { return idLocation; }
            set { idLocation = value; }
        }

        public decimal YMSInv
        {
            get { return yMSInv; }
            set { yMSInv = value; }
        }

        public decimal Total
        {
            // Reads as MaximumQty scaled by 1.25, so a maximum of 80 gives 100 and a maximum of 0
            // gives 0.
            get { return maximumQty * 1.25M; }
            set { total = value; }
        }

        public string WMSNumber
        {
            get { return wMSNumber; }
            set { wMSNumber = value; }
        }

        public DateTime? WMSDate
        {
            get { return wMSDate; }
            set { wMSDate = value; }
        }

        public decimal ReceivedQty
        {
            get { return receivedQty; }
            set { receivedQty = value; }
        }

        public int IdWMS
        {
            get { return idWMS; }
            set { idWMS = value; }
        }

        public DateTime? YMSDate
        {
            get { return yMSDate; }
            set { yMSDate = value; }
        }

        public int IdYMS
        {
            get { return idYMS; }
            set { idYMS = value; }
        }

        public int IdLastShipmentBL
        {
            get { return idLastShipmentBL; }
            set { idLastShipmentBL = value; }
        }

        public int IdLastShipmentInvoice
        {
            get { return idLastShipmentInvoice; }
            set { idLastShipmentInvoice = value; }
        }

        public string LastShipmentBL
        {
            get { return lastShipmentBL; }
            set { lastShipmentBL = value; }
        }

        public string LastShipmentInvoice
        {
            get { return lastShipmentInvoice; }
            set { lastShipmentInvoice = value; }
        }

        public decimal PackageQty
        {
            get { return packageQty; }
            set { packageQty = value; }
        }

        public decimal ConfirmedQty
        {
            get { return confirmedQty; }
            set { confirmedQty = value; }
        }

        public decimal LastShipmentQty
        {
            get { return lastShipmentQty; }
            set { lastShipmentQty = value; }
        }

        public DateTime? LastShipmentDate
        {
            get { return lastShipmentDate; }
            set { lastShipmentDate = value; }
        }
        
        public decimal RequiredQty
        {
            get { return requiredQty; }
            set { requiredQty = value; }
        }

        public decimal TransitQty
        {
            get { return transitQty; }
            set { transitQty = value; }
        }

        public decimal TotalWithoutConf
        {
            get
            {
                // Sums stock, transit and YMS inventory, leaving out confirmed quantity: 5 + 3 + 2
                // gives 10. All three default to 0, so unset parts add nothing.
                return (stockQty + transitQty + yMSInv);
            }
        }
        
        public decimal LastLocationStockQty
        {
            get { return lastLocationStockQty; }
            set { lastLocationStockQty = value; }
        }
        
        public decimal SafetyQty
        {
            get { return safetyQty; }
            set { safetyQty = value; }
        }

        public decimal StockQty
        {
            get { return stockQty; }
            set { stockQty = value; }            
        }

        public decimal MaximumQty
        {
            get { return maximumQty; }
            set { maximumQty = value; }
        }

        public decimal MinimumQty
        {
            get { return minimumQty; }
            set { minimumQty = value; }
        }

        public int IdPartModel
        {
            get { return idPartModel; }
            set { idPartModel = value; }
        }

        public string PartModelDescription
        {
            get { return partModelDescription; }
            set { partModelDescription = value; }
        }

        public string PartModelNumber
        {
            get { return partModelNumber; }
            set { partModelNumber = value; }
        }

        public string Location
        {
            get { return location; }
            set { location = value; }
        }
    }
}
