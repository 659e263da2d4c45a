/*
 * Holds the filter for max-min configuration lookups. Its ids read -1 when at or below zero, the
 * optional start and end dates read DateTime.MinValue when unset, and it also carries a date-range
 * flag and a two-letter culture.
 */
namespace SupplyTrack.Objects {
    using System;
    using Brimelor.Shared;

    public class MaxMinConfigFinder {
        #region protected members
        protected int idMaxMinConfig = -1;
        protected int idSupplierCustomer = -1;
        protected DateTime? startDate;
        protected DateTime? endDate;
        protected int idPartModel = -1;
        protected bool daterange = false;
        protected string culture = string.Empty;
        #endregion
        #region properties
        public int IdMaxMinConfig {
            get { return this.idMaxMinConfig > 0 ? this.idMaxMinConfig : -1; }
            set { this.idMaxMinConfig = value; }
        }
        public int IdSupplierCustomer {
            get { return this.idSupplierCustomer > 0 ? this.idSupplierCustomer : -1; }
            set { this.idSupplierCustomer = value; }
        }

        public DateTime? StartDate {
            get { return this.startDate == null ? DateTime.MinValue : this.startDate; }
            // Assigning DateTime.MinValue stores null, so either form leaves the date unset.
            set { this.startDate = value == DateTime.MinValue ? null : value; }
        }

        public DateTime? EndDate {
            get { return this.endDate == null ? DateTime.MinValue : this.endDate; }
            set { this.endDate = value == DateTime.MinValue ? null : value; }
        }

        public int IdPartModel {
            get { return this.idPartModel > 0 ? this.idPartModel : -1; }
            set { this.idPartModel = value; }
        }
        /// <summary>
        /// Rango reads and writes the field daterange, which starts false.
        /// </summary>
        public bool Rango { get { return this.daterange; } set { this.daterange = value; } }
        /// <summary>
        /// Same truncation as LandedCostFinder: "en-US" gives "en", one character gives empty, and
        /// null throws.
        /// </summary>
        public string Culture { get { return this.culture; } set { this.culture = value.Length > 1 ? value.Substring(0, 2) : string.Empty; } }
        #endregion
    }
}
