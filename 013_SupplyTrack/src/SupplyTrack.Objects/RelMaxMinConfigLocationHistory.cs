/*
 * Records a snapshot of a max-min configuration location, copying its quantities, times,
 * consumption figures, ids and descriptions into a separate object that has its own key and a
 * date. The copying constructor takes its values from a RelMaxMinConfigLocation. The parameterless
 * constructor leaves every field at its default. Neither constructor fills the history key or the
 * date, so both must be set afterwards. Some getters map values: IdCUM, IdPackage and
 * IdPreviousLocation return -1 for anything at or below zero, the two descriptions return an empty
 * string for null, and Date swaps null and DateTime.MinValue.
 */
using System;
using Brimelor.Shared;

namespace SupplyTrack.Objects {
    /// <summary>
    /// Marked serializable, tied to the table name ST_RelMaxMinConfigLocationHistory, and given
    /// GenerateLogAction with false.
    /// </summary>
    [Serializable]
    [SupplyTrackTable("ST_RelMaxMinConfigLocationHistory")]
    [GenerateLogAction(false)]
    public class RelMaxMinConfigLocationHistory : Generic {
        /// <summary>
        /// Leaves all fields at their defaults: ids -1, decimals 0, and descriptions and date null.
        /// </summary>
        public RelMaxMinConfigLocationHistory() {
        }

        /// <summary>
        /// A null location is accepted and gives the same result as the parameterless constructor,
        /// without throwing.
        /// </summary>
        public RelMaxMinConfigLocationHistory(RelMaxMinConfigLocation location) {
            if (location != null) {
                // Each value is read through the source's public properties, so any mapping those
                // getters apply is what gets stored here.
                this.idRelMaxMinConfigLocation = location.IdRelMaxMinConfigLocation;
                this.idMaxMinConfig = location.IdMaxMinConfig;
                this.idLocation = location.IdLocation;
                this.quantity = location.Quantity;
                this.idCUM = location.IdCUM;
                this.idPackage = location.IdPackage;
                this.supplierCapacity = location.SupplierCapacity;
                this.dedicatedPercentage = location.DedicatedPercentage;
                this.leadTime1 = location.LeadTime1;
                this.transitTime = location.TransitTime;
                this.handlingTime = location.HandlingTime;
                this.totalLeadTime = location.TotalLeadTime;
                this.maximumQty = location.MaximumQty;
                this.minimumQty = location.MinimumQty;
                this.safetyQty = location.SafetyQty;
                this.maximumTime = location.MaximumTime;
                this.minimumTime = location.MinimumTime;
                this.safetyTime = location.SafetyTime;
                this.idPreviousLocation = location.IdPreviousLocation;
                this.minimumConsumptionQty = location.MinimumConsumptionQty;
                this.maximumConsumptionQty = location.MaximumConsumptionQty;
                this.averageConsumptionQty = location.AverageConsumptionQty;
                // Strings are copied by reference. Strings are immutable, so the snapshot keeps
                // its text even if the location is later given new descriptions.
                this.locationDescription = location.LocationDescription;
                this.previousLocationDescription = location.PreviousLocationDescription;
            }
        }

        [KeyProperty()]
        public int IdRelMaxMinConfigLocationHistory {
            get { return this.idRelMaxMinConfigLocationHistory; }
            set { this.idRelMaxMinConfigLocationHistory = value; }
        }
        /// <summary>
        /// IdRelMaxMinConfigLocation, IdMaxMinConfig and IdLocation return the raw field, so a
        /// stored 0 reads as 0 here, unlike IdCUM below.
        /// </summary>
        public int IdRelMaxMinConfigLocation {
            get { return this.idRelMaxMinConfigLocation; }
            set { this.idRelMaxMinConfigLocation = value; }
        }
        public int IdMaxMinConfig {
            get { return this.idMaxMinConfig; }
            set { this.idMaxMinConfig = value; }
        }
        public int IdLocation {
            get { return this.idLocation; }
            set { this.idLocation = value; }
        }
        public decimal Quantity {
            get { return this.quantity; }
            set { this.quantity = value; }
        }
        public int IdCUM {
            // Example: a copied IdCUM of 0 is stored as 0 but read back as -1.
            get { return this.idCUM > 0 ? this.idCUM : -1; }
            set { this.idCUM = value; }
        }
        public int IdPackage {
            get { return this.idPackage > 0 ? this.idPackage : -1; }
            set { this.idPackage = value; }
        }
        public decimal SupplierCapacity {
            get { return this.supplierCapacity; }
            set { this.supplierCapacity = value; }
        }
        public decimal DedicatedPercentage {
            get { return this.dedicatedPercentage; }
            set { this.dedicatedPercentage = value; }
        }
        public decimal TransitTime {
            get { return this.transitTime; }
            set { this.transitTime = value; }
        }
        public decimal HandlingTime {
            get { return this.handlingTime; }
            set { this.handlingTime = value; }
        }
        public decimal TotalLeadTime {
            get { return this.totalLeadTime; }
            set { this.totalLeadTime = value; }
        }
        public decimal MaximumQty {
            get { return this.maximumQty; }
            set { this.maximumQty = value; }
        }
        public decimal MinimumQty {
            get { return this.minimumQty; }
            set { this.minimumQty = value; }
        }
        public decimal SafetyQty {
            get { return this.safetyQty; }
            set { this.safetyQty = value; }
        }
        public decimal MaximumTime {
            get { return this.maximumTime; }
            set { this.maximumTime = value; }
        }
        public decimal MinimumTime {
            get { return this.minimumTime; }
            set { this.minimumTime = value; }
        }
        public decimal SafetyTime {
            get { return this.safetyTime; }
            set { this.safetyTime = value; }
        }
        public int IdPreviousLocation {
            get { return this.idPreviousLocation > 0 ? this.idPreviousLocation : -1; }
            set { this.idPreviousLocation = value; }
        }
        public decimal LeadTime1 {
            get { return this.leadTime1; }
            set { this.leadTime1 = value; }
        }
        public decimal MinimumConsumptionQty {
            get { return this.minimumConsumptionQty; }
            set { this.minimumConsumptionQty = value; }
        }
        public decimal MaximumConsumptionQty {
            get { return this.maximumConsumptionQty; }
            set { this.maximumConsumptionQty = value; }
        }
        public decimal AverageConsumptionQty {
            get { return this.averageConsumptionQty; }
            set { this.averageConsumptionQty = value; }
        }
        public string LocationDescription {
            // The field starts null, so an instance made by the parameterless constructor reads an
            // empty string here rather than null.
            get { return this.locationDescription == null ? string.Empty : this.locationDescription; }
            set { this.locationDescription = value; }
        }
        public string PreviousLocationDescription {
            get { return this.previousLocationDescription == null ? string.Empty : this.previousLocationDescription; }
            set { this.previousLocationDescription = value; }
        }
        public DateTime? Date {
            // An unset date reads as DateTime.MinValue. Assigning MinValue stores null, so either
            // form leaves the same field value.
            get { return this.date == null ? DateTime.MinValue : this.date; }
            set { this.date = value == DateTime.MinValue ? null : value; }
        }

        protected string locationDescription;
        protected string previousLocationDescription;
        protected DateTime? date;
        protected int idRelMaxMinConfigLocationHistory = -1;
        protected int idRelMaxMinConfigLocation = -1;
        protected int idMaxMinConfig = -1;
        protected int idLocation = -1;
        /// <summary>
        /// Decimal fields start at zero, which the copying constructor overwrites only when a
        /// location is given.
        /// </summary>
        protected decimal quantity = (decimal)0.0;
        protected int idCUM = -1;
        protected int idPackage = -1;
        protected decimal supplierCapacity = (decimal)0.0;
        protected decimal dedicatedPercentage = (decimal)0.0;
        protected decimal leadTime1 = (decimal)0.0;
        protected decimal transitTime = (decimal)0.0;
        protected decimal handlingTime = (decimal)0.0;
        protected decimal totalLeadTime = (decimal)0.0;
        protected decimal maximumQty = (decimal)0.0;
        protected decimal minimumQty = (decimal)0.0;
        protected decimal safetyQty = (decimal)0.0;
        protected decimal maximumTime = (decimal)0.0;
        protected decimal minimumTime = (decimal)0.0;
        protected decimal safetyTime = (decimal)0.0;
        protected int idPreviousLocation = -1;
        protected decimal minimumConsumptionQty = (decimal)0.0;
        protected decimal maximumConsumptionQty = (decimal)0.0;
        protected decimal averageConsumptionQty = (decimal)0.0;
    }
}
