/*
 * Collects the criteria for querying historical inventory movements as settable properties with no
 * checks or conversions. Each id starts at -1, both dates start null and both flags start false,
 * so only the values a caller assigns differ from those defaults.
 */
namespace SupplyTrack.Objects
{
    using System;

    public class InventoryHistoricalMovementFinder
    {
        protected int idInventoryHistoricalMovement = -1;
        protected int idInventory = -1;
        protected int idSupplierCustomer = -1;
        protected int idPartModel = -1;
        protected int idLocation = -1;
        protected int idStatusWMS = -1;
        protected int idCUM = -1;
        /// <summary>
        /// Has no initializer, so like endDate it is null until set; the getter returns null as-is
        /// rather than substituting DateTime.MinValue.
        /// </summary>
        protected DateTime? date;
        protected bool includeCurrentInventory = false;
        protected DateTime? endDate;
        /// <summary>
        /// Stored independently of Date and EndDate; setting either date does not change this flag.
        /// </summary>
        protected bool dateRange = false;

        protected int idStoreHouse = -1;

        #region Properties

        public int IdSupplierCustomer
        {
            get { return idSupplierCustomer; }
            set { idSupplierCustomer = value; }
        }

        public int IdPartModel
        {
            get { return idPartModel; }
            set { idPartModel = value; }
        }

        public int IdLocation
        {
            get { return idLocation; }
            set { idLocation = value; }
        }

        public int IdStatusWMS
        {
            get { return idStatusWMS; }
            set { idStatusWMS = value; }
        }

        public int IdCUM
        {
            get { return idCUM; }
            set { idCUM = value; }
        }

        public int IdInventoryHistoricalMovement
        {
            get { return idInventoryHistoricalMovement; }
            set { idInventoryHistoricalMovement = value; }
        }

        public int IdInventory
        {
            get { return idInventory; }
            set { idInventory = value; }
        }

        public DateTime? Date
        {
            get { return date; }
            set { date = value; }
        }

        public bool IncludeCurrentInventory
        {
            get { return includeCurrentInventory; }
            set { includeCurrentInventory = value; }
        }

        public DateTime? EndDate
        {
            get { return endDate; }
            set { endDate = value; }
        }

        public bool DateRange
        {
            get { return dateRange; }
            set { dateRange = value; }
        }

        public int IdStoreHouse
        {
            get { return idStoreHouse; }
            set { idStoreHouse = value; }
        }
        #endregion
    }
}
