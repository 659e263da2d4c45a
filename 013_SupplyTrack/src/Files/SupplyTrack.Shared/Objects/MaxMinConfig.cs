/*
 * Serializable record holding one max/min configuration: a supplier or customer, a part or model,
 * a CUM entry, an optional start and end date and a list of location links. Its getters normalize
 * stored values so callers never see nulls for strings or dates: non-positive ids read as -1, null
 * strings read as empty and null dates read as DateTime.MinValue. The date setters do the reverse,
 * so MinValue written in is stored as null and the two forms round-trip.
 */
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    [SupplyTrackTable("ST_MaxMinConfig")]
    public class MaxMinConfig : Generic
    {
        #region Propierties
        [KeyProperty]
        public int IdMaxMinConfig
        {
            get
            {
                // Any stored value of zero or below, including the default 0 of a new object,
                // reads back as -1; for example setting 0 and reading gives -1.
                return idMaxMinConfig > 0 ? idMaxMinConfig : -1;
            }
            set
            {
                idMaxMinConfig = value;
            }
        }
        public int IdSupplierCustomer
        {
            get
            {
                return idSupplierCustomer > 0 ? idSupplierCustomer : -1;
            }
            set
            {
                idSupplierCustomer = value;
            }
        }
        public string SupplierCustomerDescription
        {
            get
            {
                return supplierCustomerDescription == null ? string.Empty : supplierCustomerDescription;
            }
            set
            {
                supplierCustomerDescription = value;
            }
        }
        public DateTime? StartDate
        {
            get
            {
                // A null start date is reported as DateTime.MinValue, so the nullable result is
                // never null when read through this getter.
                return startDate.HasValue ? startDate : DateTime.MinValue;
            }
            set
            {
                // MinValue written here is stored as null, which the getter turns back into
                // MinValue; any other value, including null, is stored as given.
                if (value == DateTime.MinValue)
                    startDate = null;
                else
                    startDate = value;
            }
        }
        public DateTime? EndDate
        {
            get
            {
                return endDate.HasValue ? endDate : DateTime.MinValue;
            }
            set
            {
                if (value == DateTime.MinValue)
                    endDate = null;
                else
                    endDate = value;
            }
        }
        public int IdPartModel
        {
            get
            {
                return idPartModel > 0 ? idPartModel : -1;
            }
            set
            {
                idPartModel = value;
            }
        }
        public string DescParte
        {
            get
            {
                return descParte == null ? string.Empty : descParte;
            }
            set
            {
                descParte = value;
            }
        }
        public string CUM
        {
            get
            {
                return cum == null ? string.Empty : cum;
            }
            set
            {
                cum = value;
            }
        }
        public int IdCUM
        {
            get
            {
                return idCUM > 0 ? idCUM : -1;
            }
            set
            {
                idCUM = value;
            }
        }
        public bool IsPartSupplier
        {
            get
            {
                return isPartSupplier;
            }
            set
            {
                isPartSupplier = value;
            }
        }
        public IList<RelMaxMinConfigLocation> LstLocation
        {
            get
            {
                return lstLocation;
            }
            set
            {
                lstLocation = value;
            }
        }
        #endregion

        #region Attributes
        protected int idMaxMinConfig;
        protected int idSupplierCustomer;
        protected string supplierCustomerDescription;
        protected DateTime? startDate;
        protected DateTime? endDate;
        protected int idPartModel;
        protected string descParte;
        protected string cum;
        protected int idCUM;
        /// <summary>
        /// Starts as an empty list so a new configuration has no locations rather than a null
        /// collection; the setter can still replace it with null.
        /// </summary>
        protected IList<RelMaxMinConfigLocation> lstLocation = new List<RelMaxMinConfigLocation>();
        /// <summary>
        /// A new configuration counts as a part supplier until set otherwise.
        /// </summary>
        protected bool isPartSupplier = true;
        #endregion

    }
}
