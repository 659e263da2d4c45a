/*
 * Material quantities for a part model, extending Generic, where the only derived value is the
 * total of the three stored quantities.
 */
namespace SupplyTrack.Objects
{
    public class MaterialSpecification : Generic
    {
        int idpartmodel = 0;
        decimal requiredQty = 0;
        decimal wasteQty = 0;
        decimal scrapQty = 0;

        public int IdPartModel
        {
            get { return this.idpartmodel; }
            set { this.idpartmodel = value; }
        }
        public decimal RequiredQty
        {
            get { return this.requiredQty; }
            set { this.requiredQty = value; }
        }
        public decimal WasteQty
        {
            get { return this.wasteQty; }
            set { this.wasteQty = value; }
        }
        public decimal ScrapQty
        {
            get { return this.scrapQty; }
            set { this.scrapQty = value; }
        }

        /// <summary>
        /// TotalQty is recomputed on every read and never stored. For RequiredQty 10, ScrapQty 0.5
        /// and WasteQty 1.5 it returns 12.0, and with the defaults it returns 0.
        /// </summary>
        public decimal TotalQty
        {
            get { return SumQty(); }
        }

        private decimal SumQty()
        {
            return this.RequiredQty + this.ScrapQty + this.WasteQty;
        }
    }
}
