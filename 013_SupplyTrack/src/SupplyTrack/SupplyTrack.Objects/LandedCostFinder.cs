/*
 * Carries the filter for a landed-cost lookup: an invoice id, a calculation-method text, a
 * by-concept flag and a culture code cut to its first two characters.
 */
namespace SupplyTrack.Objects {
    using Brimelor.Shared;

	public class LandedCostFinder {
		#region protected members
        protected int idInvoice = -1;
        protected string calculationMethod = string.Empty;
        protected string culture = "";
        protected bool byConcept = false;
		#endregion
        #region properties
        public bool ByConcept { get { return this.byConcept; } set { this.byConcept = value; } }
        public int IdInvoice { get { return this.idInvoice; } set { this.idInvoice = value; } }
        public string CalculationMethod { get { return this.calculationMethod; } set { this.calculationMethod = value; } }
        /// <summary>
        /// Keeps only the first two characters: "es-MX" becomes "es", and a one-character or empty
        /// value becomes empty. A null value throws NullReferenceException when value.Length is
        /// read.
        /// </summary>
        public string Culture { get { return this.culture; } set { this.culture = value.Length > 1 ? value.Substring(0, 2) : string.Empty; } }
        #endregion
    }
}
