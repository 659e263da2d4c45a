/*
 * Holds the input filters for a global landed cost accumulated search: a type code, a company id,
 * a date and a previous date. The properties pass values straight through. Unset values keep the
 * language defaults: '\0' for the type, 0 for the company and DateTime.MinValue for both dates.
 */
using System;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Objeto que para los filtros de entrada.
    /// </summary>
    public class GlobalLandedCostAccumulatedFinder : Generic
    {
        #region Properties.	
        protected char type;	
        /// <summary>
        /// Unlike the other finders in this code, the company id has no -1 default, so an unset
        /// company reads as 0.
        /// </summary>
        protected int idCompany;
        protected DateTime date;
        protected DateTime datePrev;
        #endregion

        #region Access methods.
        public char Type
        {
            get { return this.type; }
            set { this.type = value; }
        }
        public int IdCompany
        {
            get { return this.idCompany; }
            set { this.idCompany = value; }
        }
        public DateTime Date {
            get { return this.date; }
            set { this.date = value;}
        }
        public DateTime DatePrev
        {
            get { return this.datePrev; }
            set { this.datePrev = value; }
        }
        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public GlobalLandedCostAccumulatedFinder()
        {

        }
    }
}
