/*
 * Carries three filter values: a part id and a supplier id, both defaulting to -1, and a nullable
 * Max flag defaulting to null.
 */
namespace SupplyTrack.Objects
{
    public class HistoricalCostFinder
    {

        #region Properties
        public bool? Max { get => max; set => max = value; }
        public int IdPart { get => idPart; set => idPart = value; }
        public int IdSupplier { get => idSupplier; set => idSupplier = value; }

        protected int idPart = -1;
        protected int idSupplier = -1;
        protected bool? max = null;
        #endregion
    }
}
