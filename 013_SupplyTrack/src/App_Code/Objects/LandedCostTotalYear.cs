/*
 * Holds one row of landed-cost figures across a year: a description, twelve monthly decimals,
 * twelve matching decimals with a V suffix, and two averages, GralAvg and AvgV. Nothing here
 * computes a value, so every figure, both averages included, is whatever the caller assigns. The
 * fields are protected, so a subclass can read or set them without going through the properties.
 * [Serializable] lets instances pass through .NET runtime serialization.
 */
using System;
using System.Web;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;

namespace SupplyTrack.Objects
{
        /// <summary>
        /// Every field is a string or a decimal, both serializable, so the attribute covers the
        /// whole object without extra handling.
        /// </summary>
        [Serializable]
    public class LandedCostTotalYear
    {
        #region Variables
        /// <summary>
        /// Empty rather than null until assigned.
        /// </summary>
        protected string costDescription = string.Empty;
        /// <summary>
        /// Monthly values default to 0, so a month that was never assigned cannot be told apart
        /// from a month with a real zero.
        /// </summary>
        protected decimal jan = 0;
        protected decimal feb = 0;
        protected decimal mar = 0;
        protected decimal apr = 0;
        protected decimal may = 0;
        protected decimal jun = 0;
        protected decimal jul = 0;
        protected decimal aug = 0;
        protected decimal sep = 0;
        protected decimal oct = 0;
        protected decimal nov = 0;
        protected decimal dec = 0;
        /// <summary>
        /// The V series runs parallel to the monthly series, JanV beside Jan through DecV beside
        /// Dec; the class enforces no relation between a month and its V value.
        /// </summary>
        protected decimal janV=0;
        protected decimal febV=0;
        protected decimal marV = 0;
        protected decimal aprV = 0;
        protected decimal mayV =0;
        protected decimal junV=0;
        protected decimal julV=0;
        protected decimal augV=0;
        protected decimal sepV=0;
        protected decimal octV=0;
        protected decimal novV=0;
        protected decimal decV=0;
        /// <summary>
        /// Not derived from the months. With Jan = 10, Feb = 20 and every other month 0, GralAvg
        /// stays 0 until set, and changing Jan later leaves it unchanged.
        /// </summary>
        protected decimal gralAvg = 0;
        /// <summary>
        /// Likewise independent of the twelve V values and never recomputed.
        /// </summary>
        protected decimal avgV = 0;
        #endregion

        #region Propiedades
        public string CostDescription
        {
            get { return costDescription; }
            set { costDescription = value; }
        }

        public decimal Jan
        {
            get { return jan; }
            set { jan = value; }
        }

        public decimal Feb
        {
            get { return feb; }
            set { feb = value; }
        }

        public decimal Mar
        {
            get { return mar; }
            set { mar = value; }
        }

        public decimal Apr
        {
            get { return apr; }
            set { apr = value; }
        }

        public decimal May
        {
            get { return may; }
            set { may = value; }
        }

        public decimal Jun
        {
            get { return jun; }
            set { jun = value; }
        }

        public decimal Jul
        {
            get { return jul; }
            set { jul = value; }
        }

        public decimal Aug
        {
            get { return aug; }
            set { aug = value; }
        }

        public decimal Sep
        {
            get { return sep; }
            set { sep = value; }
        }

        public decimal Oct
        {
            get { return oct; }
            set { oct = value; }
        }

        public decimal Nov
        {
            get { return nov; }
            set { nov = value; }
        }

        public decimal Dec
        {
            get { return dec; }
            set { dec = value; }
        }

        public decimal JanV
        {
            get { return janV;}
            set{janV=value;}
        }

        public decimal FebV
        {
            get { return febV; }
            set { febV = value; }
        }

        public decimal MarV
        {
            get { return marV; }
            set { marV = value; }
        }

        public decimal AprV
        {
            get { return aprV; }
            set { aprV = value; }
        }

        public decimal MayV
        {
            get { return mayV; }
            set { mayV = value; }
        }

        public decimal JunV
        {
            get { return junV; }
            set { junV = value; }
        }

        public decimal JulV
        {
            get { return julV; }
            set { julV = value; }
        }

        public decimal AugV
        {
            get { return augV; }
            set { augV = value; }
        }

        public decimal SepV
        {
            get { return sepV; }
            set { sepV = value; }
        }

        public decimal OctV
        {
            get { return octV; }
            set { octV = value; }
        }

        public decimal NovV
        {
            get { return novV; }
            set { novV = value; }
        }

        public decimal DecV
        {
            get { return decV; }
            set { decV = value; }
        } 

        /// <summary>
        /// Setting this changes no monthly value, and setting a month does not change this.
        /// </summary>
        public decimal GralAvg
        {
            get { return gralAvg; }
            set { gralAvg = value; }
        }
        public decimal AvgV
        {
            get { return avgV; }
            set { avgV = value; }
        }

        #endregion
    }
}
