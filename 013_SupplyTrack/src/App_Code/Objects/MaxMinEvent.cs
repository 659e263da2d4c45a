/*
 * Declares three serializable Generic-derived data classes. MaxMinEvent carries a SupplyTrackTable
 * attribute naming ST_MaxMinEvent, and InventoryHistoricalMovement one naming
 * ST_InventoryHistoricalMovement; InventoryDashboard has none. Most getters normalize on read
 * while the fields keep the raw values: an id of zero or below reads as -1, a null string reads as
 * empty, and a MaxMinEvent quantity of zero or below reads as 0. In MaxMinEvent, a null date reads
 * as DateTime.MinValue and an assigned MinValue is stored as null. FullDescription builds a short
 * label from the normalized id, date and required quantity.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using IBatisNet.DataMapper.Configuration;

namespace SupplyTrack.Objects
{
    [Serializable]
    [SupplyTrackTable("ST_MaxMinEvent")]
    public class MaxMinEvent : Generic
    {
        /// <summary>
        /// Actor, like the other members declared at the end of the class, is a pass-through with
        /// no null or sign normalization; its field starts as an empty string.
        /// </summary>
        public string Actor
        {
            get { return this.actor; }
            set { this.actor = value; }
        }
        #region Properties.
        /// <summary>
        /// The company id defaults to 0, but the getter maps 0 to -1, so it reads -1 until a
        /// positive value is set.
        /// </summary>
        protected int idCompany;
        protected int idMaxMinEvent = -1;
		protected int idPartModel = -1;
        protected string partModelDescription;
        protected int idSupplierCustomer = -1;
        protected string supplierCustomerDescription;
        protected int idOriginLocation = -1;
        protected string originLocationDescription;
        protected int idDestinationLocation = -1;
        protected string destinationLocationDescription;
        /// <summary>
        /// The three nullable dates start as null and are read through getters that turn null into
        /// DateTime.MinValue.
        /// </summary>
        protected DateTime? date;
        protected DateTime? deliveryDate;
        protected decimal requiredQty;
        protected decimal confirmedQty = 0.0M;
        protected decimal packingLot = 0.0M;
        protected int idCUM = -1;
        protected string cUMDescription;
        protected int idPackage = -1;
        protected string packageDescription;
        protected decimal leadTime1;
        protected decimal leadTime2;
        protected decimal leadTime3;
        protected decimal totalLeadTime;
        protected DateTime? shippingDate;
        /// <summary>
        /// Status is the only nullable member returned as is, so a reader can get null here, unlike
        /// the date getters.
        /// </summary>
        protected char? status;
        protected int idTransportSupplier = -1;
        protected bool transportSupplierDefault;
        protected int idOrderDetail = -1;
        protected int idShippingSchedule = -1;
        protected int idRelMaxMinConfigLocation = -1;
        /// <summary>
        /// The carrier list starts empty, but its setter stores whatever it is given, including
        /// null.
        /// </summary>
        protected IList<Transportista> lstCarriers = new List<Transportista>();
        protected bool part;
        protected int idOrder = -1;
        protected string action;
        protected string remarks;
        /// <summary>
        /// The reception id defaults to 0, and its getter maps that to -1, as it does for the
        /// company id.
        /// </summary>
        protected int idReception;
        public int IdCompany
        {
            // Any stored value of zero or below reads as -1. For example, setting 0 or -5 returns
            // -1, while setting 12 returns 12; the field itself keeps the value that was set.
            get { return this.idCompany > 0 ? this.idCompany : -1; }
            set { this.idCompany = value; }
        }
        [KeyProperty]
        public int IdMaxMinEvent
        {
            // The identifier marked with KeyProperty reads -1 for both a fresh object and one set
            // to 0.
            get { return this.idMaxMinEvent > 0 ? this.idMaxMinEvent : -1; }
            set { this.idMaxMinEvent = value; }
        }                
		public int IdPartModel
		{
            get { return this.idPartModel > 0 ? this.idPartModel : -1; }
			set { this.idPartModel = value; }
		}                
		public string PartModelDescription
		{
            // A null description is stored as null but read back as an empty string, so every
            // string getter with this pattern never returns null.
            get { return this.partModelDescription != null ? this.partModelDescription : string.Empty; }
			set { this.partModelDescription = value; }
		}                
		public int IdSupplierCustomer
		{
            get { return this.idSupplierCustomer > 0 ? this.idSupplierCustomer : -1; }
			set { this.idSupplierCustomer = value; }
		}                
		public string SupplierCustomerDescription
		{
            get { return this.supplierCustomerDescription != null ? this.supplierCustomerDescription : string.Empty; }
			set { this.supplierCustomerDescription = value; }
		}                
		public int IdOriginLocation
		{
            get { return this.idOriginLocation > 0 ? this.idOriginLocation : -1; }
			set { this.idOriginLocation = value; }
		}                
		public string OriginLocationDescription
		{
            get { return this.originLocationDescription != null ? this.originLocationDescription : string.Empty; }
			set { this.originLocationDescription = value; }
		}                
		public int IdDestinationLocation
		{
            get { return this.idDestinationLocation > 0 ? this.idDestinationLocation : -1; }
			set { this.idDestinationLocation = value; }
		}                
		public string DestinationLocationDescription
		{
            get { return this.destinationLocationDescription != null ? this.destinationLocationDescription : string.Empty; }
			set { this.destinationLocationDescription = value; }
		}                
		public DateTime? Date
		{
            // Because null is read as DateTime.MinValue, Date.HasValue is always true for a
            // reader. For example, a field holding null returns MinValue, and the setter turns
            // MinValue back into null, so the two forms round-trip.
            get { return this.date.HasValue ? this.date : DateTime.MinValue; }
            // Comparing a null DateTime? with MinValue yields false, so assigning null stores
            // null, and only an explicit MinValue is converted.
            set { this.date = value == DateTime.MinValue ? null : value; }
		}                
		public DateTime? DeliveryDate
		{
            get { return this.deliveryDate.HasValue ? this.deliveryDate : DateTime.MinValue; }
            set { this.deliveryDate = value == DateTime.MinValue ? null : value; }
		}                
		public decimal RequiredQty
		{
            // Zero and negative quantities read as 0.0M. For example, -3 returns 0, while 2.5
            // returns 2.5.
            get { return this.requiredQty > 0M ? this.requiredQty : 0.0M; }
			set { this.requiredQty = value; }
		}                
		public decimal ConfirmedQty
		{
            get { return this.confirmedQty > 0M ? this.confirmedQty : 0.0M; }
			set { this.confirmedQty = value; }
		}                
		public decimal PackingLot
		{
            get { return this.packingLot > 0M ? this.packingLot : 0.0M; }
			set { this.packingLot = value; }
		}                
		public int IdCUM
		{
            get { return this.idCUM > 0 ? this.idCUM : -1; }
			set { this.idCUM = value; }
		}                
		public string CUMDescription
		{
            get { return this.cUMDescription != null ? this.cUMDescription : string.Empty; }
			set { this.cUMDescription = value; }
		}                
		public int IdPackage
		{
            get { return this.idPackage > 0 ? this.idPackage : -1; }
			set { this.idPackage = value; }
		}                
		public string PackageDescription
		{
            get { return this.packageDescription != null ? this.packageDescription : string.Empty; }
			set { this.packageDescription = value; }
		}                
		public decimal LeadTime1
		{
            get { return this.leadTime1 > 0M ? this.leadTime1 : 0.0M; }
			set { this.leadTime1 = value; }
		}                
		public decimal LeadTime2
		{
            get { return this.leadTime2 > 0M ? this.leadTime2 : 0.0M; }
			set { this.leadTime2 = value; }
		}                
		public decimal LeadTime3
		{
            get { return this.leadTime3 > 0M ? this.leadTime3 : 0.0M; }
			set { this.leadTime3 = value; }
		}                
		/// <summary>
		/// The total lead time is its own stored field and is not derived from LeadTime1, LeadTime2
		/// and LeadTime3, so it changes only when it is set.
		/// </summary>
		public decimal TotalLeadTime
		{
            get { return this.totalLeadTime > 0M ? this.totalLeadTime : 0.0M; }
			set { this.totalLeadTime = value; }
		}                
		public DateTime? ShippingDate
		{
            get { return this.shippingDate.HasValue ? this.shippingDate : DateTime.MinValue; }
            set { this.shippingDate = value == DateTime.MinValue ? null : value; }
		}                
		public char? Status
		{
			get { return this.status; }
			set { this.status = value; }
		}                
		public int IdTransportSupplier
		{
            get { return this.idTransportSupplier > 0 ? this.idTransportSupplier : -1; }
			set { this.idTransportSupplier = value; }
		}                
		public int IdOrderDetail
		{
            get { return this.idOrderDetail > 0 ? this.idOrderDetail : -1; }
			set { this.idOrderDetail = value; }
		}                
		public int IdShippingSchedule
		{
            get { return this.idShippingSchedule > 0 ? this.idShippingSchedule : -1; }
			set { this.idShippingSchedule = value; }
		}                
		public int IdRelMaxMinConfigLocation
		{
            get { return this.idRelMaxMinConfigLocation > 0 ? this.idRelMaxMinConfigLocation : -1; }
			set { this.idRelMaxMinConfigLocation = value; }
		}                
		/// <summary>
		/// The default-supplier flag and Part are plain booleans with no normalization; both start
		/// false.
		/// </summary>
		public bool TransportSupplierDefault
		{
			get { return this.transportSupplierDefault; }
			set { this.transportSupplierDefault = value; }
		}     
        public IList<Transportista> LstCarriers
        {
            get { return this.lstCarriers; }
            set { this.lstCarriers = value; }
        }
        public bool Part
        {
            get { return this.part; }
            set { this.part = value; }
        }        
        public int IdOrder
        {
            get { return this.idOrder > 0 ? this.idOrder : -1; }
            set { this.idOrder = value; }
        }
        public string Action
        {
            get { return this.action != null ? this.action : string.Empty; }
            set { this.action = value; }
        }
        public string Remarks
        {
            get { return this.remarks != null ? this.remarks : string.Empty; }
            set { this.remarks = value; }
        }
        public string FullDescription
        {
            get
            {
                // Builds "id / date / quantity". Because the Date getter never yields null, only
                // the MinValue check blanks the middle part. For example, a new object with
                // RequiredQty 5 gives "-1 /  / 5.000". The date uses the DateFormat resource, and
                // "N3" prints three decimals with the current culture's separators.
                return this.IdMaxMinEvent.ToString() + " / " + (this.Date.HasValue && this.Date != DateTime.MinValue ? this.Date.Value.ToString(Resources.SupplyTrack.DateFormat) : string.Empty) + " / " + this.RequiredQty.ToString("N3");
            }
        }

        public int IdReception
        {
            get { return this.idReception > 0 ? this.idReception : -1; }
            set { this.idReception = value; }
        }
        /// <summary>
        /// Part model number, order number and carrier are pass-throughs, so a null assigned here
        /// is returned as null, unlike the normalized string getters above.
        /// </summary>
        public string PartModelNumber
        {
            get { return this.partModelNumber; }
            set { this.partModelNumber = value; }
        }

        public string OrderNumber
        {
            get { return this.orderNumber; }
            set { this.orderNumber = value; }
        }

        public string Carrier
        {
            get { return this.carrier; }
            set { this.carrier = value; }
        }
        /// <summary>
        /// AvailableQty and ReqQty return their stored values unchanged, negatives included, and
        /// ReqQty is a separate field from the one behind RequiredQty.
        /// </summary>
        public decimal AvailableQty
        {
            get { return this.availableQty; }
            set { this.availableQty = value; }
        }
        public decimal ReqQty
        {
            get { return this.reqQty; }
            set { this.reqQty = value; }
        }
        protected string partModelNumber = string.Empty;
        protected string orderNumber = string.Empty;
        protected string carrier = string.Empty;
        protected string actor = string.Empty;
        protected decimal availableQty = 0M;
        protected decimal reqQty = 0M;
        
        #endregion
    }
    /// <summary>
    /// Holds one stock figure for an inventory at a date. The key id and the inventory id read -1
    /// when zero or below, while Date and Stock are returned raw.
    /// </summary>
    [Serializable]
    [SupplyTrackTable("ST_InventoryHistoricalMovement")]
    public class InventoryHistoricalMovement : Generic
    {
        #region Properties.
        protected int idInventoryHistoricalMovement = -1;
		protected int idInventory = -1;
        /// <summary>
        /// default(DateTime) is DateTime.MinValue, and this date is not nullable, so an unset
        /// movement carries MinValue rather than null.
        /// </summary>
        protected DateTime date = default(DateTime);
		protected decimal stock = 0M;
		#endregion	

		#region Access methods.
        [KeyProperty]
		public int IdInventoryHistoricalMovement
		{
            get { return this.idInventoryHistoricalMovement > 0 ? this.idInventoryHistoricalMovement : -1; }
			set { this.idInventoryHistoricalMovement = value; }
		}				
		public int IdInventory
		{
            get { return this.idInventory > 0 ? this.idInventory : -1; }
			set { this.idInventory = value; }
		}				
		public DateTime Date
		{
			get { return this.date; }
			set { this.date = value; }
		}				
		public decimal Stock
		{
			get { return this.stock; }
			set { this.stock = value; }
		}
		#endregion
	}
    /// <summary>
    /// Carries inventory figures per location and part, with the maximum, minimum and safety levels
    /// and a WMS status. Id getters map zero or below to -1, while strings and decimals are passed
    /// through, so a null string set here reads back as null.
    /// </summary>
    [Serializable]
    public class InventoryDashboard : Generic
    {        
        public int IdSupplierCustomer
        {
            get { return this.idSupplierCustomer > 0 ? this.idSupplierCustomer : -1; }
            set { this.idSupplierCustomer = value; }
        }
        public int IdPartModel
        {
            get { return this.idPartModel > 0 ? this.idPartModel : -1; }
            set { this.idPartModel = value; }
        }        
        public string CUM
        {
            get { return this.cUM; }
            set { this.cUM = value; }
        }        
        public int IdCUM
        {
            get { return this.idCUM > 0 ? this.idCUM : -1; }
            set { this.idCUM = value; }
        }        
        public decimal Safety
        {
            get { return this.safety; }
            set { this.safety = value; }
        }        
        public decimal Minimum
        {
            get { return this.minimum; }
            set { this.minimum = value; }
        }        
        /// <summary>
        /// MaximumStock reads and writes the field named maximum.
        /// </summary>
        public decimal MaximumStock
        {
            get { return this.maximum; }
            set { this.maximum = value; }
        }        
        public int IdRelMaxMinConfigLocation
        {
            get { return this.idRelMaxMinConfigLocation > 0 ? this.idRelMaxMinConfigLocation : -1; }
            set { this.idRelMaxMinConfigLocation = value; }
        }        
        public string StatusWMS
        {
            get { return this.statusWMS; }
            set { this.statusWMS = value; }
        }        
        public int IdStatusWMS
        {
            get { return this.idStatusWMS > 0 ? this.idStatusWMS : -1; }
            set { this.idStatusWMS = value; }
        }        
        public decimal Stock
        {
            get { return this.stock; }
            set { this.stock = value; }
        }
        public int IdInventory
        {
            get { return this.idInventory > 0 ? this.idInventory : -1; }
            set { this.idInventory = value; }
        }
        public string LocationNumber
        {
            get { return this.locationNumber; }
            set { this.locationNumber = value; }
        }
        public string LocationDescription
        {
            get { return this.locationDescription; }
            set { this.locationDescription = value; }
        }
        public int IdLocation
        {
            get { return this.idLocation > 0 ? this.idLocation : -1; }
            set { this.idLocation = value; }
        }        
        protected int idLocation = -1;
        protected string locationNumber = string.Empty;
        protected string locationDescription = string.Empty;
        protected int idInventory = -1;
        protected decimal stock = 0.0M;
        protected int idStatusWMS = -1;
        protected string statusWMS = string.Empty;
        protected int idRelMaxMinConfigLocation = -1;
        protected decimal maximum = 0.0M;
        protected decimal minimum = 0.0M;
        protected decimal safety = 0.0M;
        protected int idCUM = -1;
        protected string cUM = string.Empty;
        protected int idPartModel = -1;
        protected int idSupplierCustomer = -1;
    }
}
