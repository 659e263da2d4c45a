/*
 * Holds the filter values for looking up max-min events. Each property wraps a protected field
 * that starts at -1, null, false or an empty string, and nothing here runs a query. Most integer
 * id getters, plus PackingLot, turn any stored value at or below zero into -1, so 0 and -1 read
 * the same. IdCompany and IdInvoiceDetail return whatever was stored. The two date properties swap
 * null and DateTime.MinValue on both read and write, so a reader sees MinValue for an unset date
 * and never gets null.
 */
namespace SupplyTrack.Objects {
    using System;
    using Brimelor.Shared;

    public class MaxMinEventFinder {
        public bool NotRelated { get { return this.notRelated; } set { this.notRelated = value; } }
        public string PartNumber { get { return this.partNumber; } set { this.partNumber = value; } }
        public int IdInvoiceDetail { get { return this.idInvoiceDetail; } set { this.idInvoiceDetail = value; } }
        /// <summary>
        /// WithPendingQty and Received are nullable, so null is a third state besides true and
        /// false; nothing here maps it to either.
        /// </summary>
        public bool? WithPendingQty { get { return this.withPendingQty; } set { this.withPendingQty = value; } }
        /// <summary>
        /// LstIdMaxMinEvent is a plain string stored as given; nothing here splits or checks its
        /// contents.
        /// </summary>
        public string LstIdMaxMinEvent { get { return this.lstIdMaxMinEvent; } set { this.lstIdMaxMinEvent = value; } }
        public bool? Received { get { return this.received; } set { this.received = value; } }
        public int IdMaxMinEvent {
            // Example: setting IdMaxMinEvent to 0 or -7 stores that value, but the getter returns
            // -1; only positive ids pass through. The same rule holds for each normalized id
            // getter below.
            get { return this.idMaxMinEvent > 0 ? this.idMaxMinEvent : -1; }
            set { this.idMaxMinEvent = value; }
        }
        public int IdPartModel {
            get { return this.idPartModel > 0 ? this.idPartModel : -1; }
            set { this.idPartModel = value; }
        }
        public int IdSupplierCustomer {
            get { return this.idSupplierCustomer > 0 ? this.idSupplierCustomer : -1; }
            set { this.idSupplierCustomer = value; }
        }
        public int IdSupplierLocation {
            get { return this.idSupplierLocation > 0 ? this.idSupplierLocation : -1; }
            set { this.idSupplierLocation = value; }
        }
        public int IdCustomerLocation {
            get { return this.idCustomerLocation > 0 ? this.idCustomerLocation : -1; }
            set { this.idCustomerLocation = value; }
        }
        public int IdOriginLocation {
            get { return this.idOriginLocation > 0 ? this.idOriginLocation : -1; }
            set { this.idOriginLocation = value; }
        }
        public int IdDestinationLocation {
            get { return this.idDestinationLocation > 0 ? this.idDestinationLocation : -1; }
            set { this.idDestinationLocation = value; }
        }
        public DateTime? StartDate {
            // A null field reads back as DateTime.MinValue, so a caller checking for no start date
            // must compare with MinValue, not null. Writing MinValue stores null, which keeps the
            // two forms interchangeable.
            get { return this.startDate == null ? DateTime.MinValue : this.startDate; }
            set { this.startDate = value == DateTime.MinValue ? null : value; }
        }
        public DateTime? EndDate {
            get { return this.endDate == null ? DateTime.MinValue : this.endDate; }
            set { this.endDate = value == DateTime.MinValue ? null : value; }
        }
        public int PackingLot {
            get { return this.packingLot > 0 ? this.packingLot : -1; }
            set { this.packingLot = value; }
        }
        public int IdCUM {
            get { return this.idCUM > 0 ? this.idCUM : -1; }
            set { this.idCUM = value; }
        }
        public int IdPackage {
            get { return this.idPackage > 0 ? this.idPackage : -1; }
            set { this.idPackage = value; }
        }
        /// <summary>
        /// Status has no mapping: it starts null and returns whatever was set.
        /// </summary>
        public char? Status { get { return this.status; }
            set { this.status = value; }
        }
        public int IdTransportSupplier {
            get { return this.idTransportSupplier > 0 ? this.idTransportSupplier : -1; }
            set { this.idTransportSupplier = value; }
        }
        public int IdOrderDetail {
            get { return this.idOrderDetail > 0 ? this.idOrderDetail : -1; }
            set { this.idOrderDetail = value; }
        }
        public int IdShippingSchedule {
            get { return this.idShippingSchedule > 0 ? this.idShippingSchedule : -1; }
            set { this.idShippingSchedule = value; }
        }
        public int IdRelMaxMinConfigLocation {
            get { return this.idRelMaxMinConfigLocation > 0 ? this.idRelMaxMinConfigLocation : -1; }
            set { this.idRelMaxMinConfigLocation = value; }
        }
        /// <summary>
        /// Culture is stored exactly as given, unlike LandedCostFinder.Culture and
        /// MaxMinConfigFinder.Culture, which cut it to two characters.
        /// </summary>
        public string Culture { get { return this.culture; } set { this.culture = value; } }
        /// <summary>
        /// IdCompany returns the raw field, so a stored 0 comes back as 0 rather than -1.
        /// </summary>
        public int IdCompany { get { return this.idCompany; } set { this.idCompany = value; } }
        #region protected
        /// <summary>
        /// Fields start at -1, so an untouched finder already reads as unset through the
        /// normalizing getters.
        /// </summary>
        protected int idMaxMinEvent = -1;
        protected int idPartModel = -1;
        protected int idSupplierCustomer = -1;
        protected int idSupplierLocation = -1;
        protected int idCustomerLocation = -1;
        protected int idOriginLocation = -1;
        protected int idDestinationLocation = -1;
        protected DateTime? startDate = null;
        protected DateTime? endDate = null;
        protected int packingLot = -1;
        protected int idCUM = -1;
        protected int idPackage = -1;
        protected char? status;
        protected int idTransportSupplier = -1;
        protected int idOrderDetail = -1;
        protected int idShippingSchedule = -1;
        protected int idRelMaxMinConfigLocation = -1;
        protected string culture = String.Empty;
        protected bool? received = null;
        protected string lstIdMaxMinEvent = string.Empty;
        protected bool? withPendingQty = null;
        protected int idInvoiceDetail = -1;
        protected int idCompany = -1;
        protected string partNumber = string.Empty;
        protected bool notRelated = false;
        #endregion
    }
}
