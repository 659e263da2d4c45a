/*
 * Holds one historical cost record of a part: the cost, a validity window given by two dates, the
 * supplier and currency ids, and two further decimal amounts for materials and added value. The
 * class is serializable and carries a table attribute naming GT_PartesCostosHistoricos, with
 * IdHistoricalCost marked as its key. Most id getters map any value of zero or below to -1. The
 * two date properties store null internally but read back DateTime.MinValue, so callers see -1 and
 * MinValue as the "not set" markers rather than zero or null.
 */
using System;
namespace SupplyTrack.Objects
{
	/// <summary>
	/// HistoricalCost type definition.
	/// </summary>
	[Serializable]
    [SupplyTrackTable("GT_PartesCostosHistoricos")]
	public class HistoricalCost:Generic
	{
		#region Variables
        /// <summary>
        /// -1 is the unset marker. Unlike the other id getters, IdHistoricalCost returns this field
        /// exactly as stored, so 0 or -5 would be read back unchanged.
        /// </summary>
        protected int idHistoricalCost = -1;
        protected int idPart = -1;
        protected decimal cost = 0;
        protected DateTime? initialDateExpiration = null;
        protected DateTime? endDateExpiration = null;
        protected int idSupplier = -1;
        protected int idCurrency = -1;
        protected decimal valueMaterials = 0;
        protected decimal valueAdded = 0;
		
		#endregion

		#region Properties
        [KeyProperty()]
        public int IdHistoricalCost
        {
            get
            {
                return idHistoricalCost;
            }
            set
            {
                idHistoricalCost = value;
            }
        }
        public int IdPart
        {
            get
            {
                // Any non-positive id reads as -1: setting 0 returns -1, and setting 7 returns 7.
                return idPart > 0 ? idPart:-1;
            }
            set
            {
                idPart = value;
            }
        }
        public decimal Cost
        {
            get
            {
                return cost;
            }
            set
            {
                cost = value;
            }
        }
        public DateTime? InitialDateExpiration
        {
            get
            {
                // A null field is reported as DateTime.MinValue, so this getter never returns
                // null.
                if (initialDateExpiration == null)
                    return new DateTime?(DateTime.MinValue);
                else
                    return initialDateExpiration;
            }
            set
            {
                // Assigning DateTime.MinValue stores null, which round-trips with the getter.
                // Assigning null also stores null, because null does not equal MinValue.
                if (value == DateTime.MinValue)
                    initialDateExpiration = null;
                else
                    initialDateExpiration = value;
            }
        }
        public DateTime? EndDateExpiration
        {
            get
            {
                // Same null and MinValue mapping as InitialDateExpiration, applied to the end of
                // the validity window.
                if (endDateExpiration == null)
                    return new DateTime?(DateTime.MinValue);
                else
                    return endDateExpiration;
            }
            set
            {
                if (value == DateTime.MinValue)
                    endDateExpiration = null;
                else
                    endDateExpiration = value;
            }
        }
        public int IdSupplier
        {
            get
            {
                // Same -1 mapping as IdPart, so an unassigned or zero supplier reads as -1.
                return idSupplier > 0 ? idSupplier:-1;
            }
            set
            {
                idSupplier = value;
            }
        }
        public int IdCurrency
        {
            get
            {
                return idCurrency > 0 ? idCurrency:-1;
            }
            set
            {
                idCurrency = value;
            }
        }
        public decimal ValueMaterials
        {
            get
            {
                return valueMaterials;
            }
            set
            {
                valueMaterials = value;
            }
        }
        public decimal ValueAdded
        {
            get
            {
                return valueAdded;
            }
            set
            {
                valueAdded = value;
            }
        }
		
		#endregion
	}
}
