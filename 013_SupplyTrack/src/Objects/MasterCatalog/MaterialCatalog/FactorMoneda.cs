/*
 * Holds one currency factor row tied by the SupplyTrackTable attribute to the name
 * "GT_FactorMoneda". Field and property names swap case: the capitalised names are the protected
 * fields and the lower-case names are the public properties. The id getters turn any value of 0 or
 * below into -1. The date properties map between a stored null and DateTime.MinValue in both
 * directions.
 */
using System;

namespace SupplyTrack.Objects
{
    [SupplyTrackTable("GT_FactorMoneda")]
    public class FactorMoneda
    {
        protected int IdFactorMoneda = -1;
        /// <summary>
        /// Nullable flag that stays null until set.
        /// </summary>
        public Nullable<bool> Current { get; set; }
        protected int IdMoneda = -1;
        /// <summary>
        /// Starts at zero.
        /// </summary>
        protected decimal Factor = decimal.Parse("0.00000");
        protected DateTime? fechaInicial = null;
        protected DateTime? fechaFinal = null;

        [KeyProperty]
        public int idFactorMoneda
        {
            // Any id of 0 or below reads back as -1; setting 0 stores 0, but the getter returns
            // -1.
            get { return IdFactorMoneda > 0 ? IdFactorMoneda : -1; }
            set { this.IdFactorMoneda = value; }
        }

        public int idMoneda
        {
            get { return IdMoneda > 0 ? IdMoneda : -1; }
            set { IdMoneda = value; }
        }

        public decimal factor
        {
            get { return Factor; }
            set { Factor = value; }
        }

        public DateTime? FechaInicial
        {
            // A stored null is returned as DateTime.MinValue rather than null, so callers always
            // get a value.
            get { return !fechaInicial.HasValue || string.IsNullOrEmpty(fechaInicial.ToString()) ? DateTime.MinValue : fechaInicial; }
            // Setting DateTime.MinValue stores null, so MinValue and null round-trip to each
            // other; the same applies to FechaFinal.
            set { fechaInicial = (value == DateTime.MinValue) ? null : value; }
        }

        public DateTime? FechaFinal
        {
            get { return !fechaFinal.HasValue || string.IsNullOrEmpty(fechaFinal.ToString()) ? DateTime.MinValue : fechaFinal; }
            set { fechaFinal = (value == DateTime.MinValue) ? null : value; }
        }
    }
}
