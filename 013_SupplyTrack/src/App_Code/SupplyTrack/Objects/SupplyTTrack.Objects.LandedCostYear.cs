/*
 * Holds one row of landed cost figures, identified by a cost description, a year, a month and an
 * UmpName string, with current and previous amounts, totals, and per-part and per-annex values. It
 * has no logic: each property only reads and writes its protected field, and no figure is computed
 * from another. CostXPart, CostXAnnex and PerXAnnex therefore hold only what the caller stored,
 * even after TotalCost or TotalPart change.
 */
using System;
namespace SupplyTrack.Objects
{
    [Serializable]
    public class LandedCostYear
    {
        protected string costDescription = string.Empty;
        public string CostDescription
        {
            get { return costDescription; }
            set { costDescription = value; }
        }
        /// <summary>
        /// Year and Month start at -1, which is outside any real year or month, so an unfilled row
        /// can be told apart. Nothing here rejects other out-of-range values such as a month of 13.
        /// </summary>
        protected int year = -1;
        public int Year
        {
            get { return year; }
            set { year = value; }
        }
        protected int month = -1;
        public int Month
        {
            get { return month; }
            set { month = value; }
        }
        protected decimal current = new decimal(0);
        public decimal Current
        {
            get { return current; }
            set { current = value; }
        }
        protected decimal previous = new decimal(0);
        public decimal Previous
        {
            get { return previous; }
            set { previous = value; }
        }
        protected decimal totalCost = new decimal(0);
        public decimal TotalCost
        {
            get { return totalCost; }
            set { totalCost = value; }
        }
        protected decimal totalPart = new decimal(0);
        public decimal TotalPart
        {
            get { return totalPart; }
            set { totalPart = value; }
        }
        protected string umpName = string.Empty;
        public string UmpName
        {
            get { return umpName; }
            set { umpName = value; }
        }
        protected decimal costXPart = new decimal(0);
        public decimal CostXPart
        {
            get { return costXPart; }
            set { costXPart = value; }
        }
        protected decimal costXAnnex = new decimal(0);
        public decimal CostXAnnex
        {
            get { return costXAnnex; }
            set { costXAnnex = value; }
        }
        protected decimal perXAnnex = new decimal(0);
        public decimal PerXAnnex
        {
            get { return perXAnnex; }
            set { perXAnnex = value; }
        }
    }
}
