/*
 * Extends DMaterial with substitute and unit ids and three quantities. Each percentage override
 * divides one quantity by the sum that GetTotalQuantity returns.
 */
namespace SupplyTrack.Objects.Discharge
{
    public class DSubstitute : DMaterial
    {
        public int IdSubstitute;
        public int IdUnit;
        public double RequiredQuantity;
        public double ScrapQuantity;
        public double WasteQuantity;

        /// <summary>
        /// Returns a fraction, not a value times 100. With Required 6, Scrap 3 and Waste 1 the
        /// total is 10, which gives 0.6.
        /// </summary>
        public override double GetPercentageRequired()
        {
            double t = GetTotalQuantity();
            // A total of zero or less returns 0 instead of NaN or Infinity from the division.
            if (t > 0)
            {
                return RequiredQuantity / t;
            }
            return 0d;
        }
        public override double GetPercentageScrap()
        {
            double t = GetTotalQuantity();
            if (t > 0)
            {
                return ScrapQuantity / t;
            }
            return 0d;
        }
        public override double GetPercentageWaste()
        {
            double t = GetTotalQuantity();
            if (t > 0)
            {
                return WasteQuantity / t;
            }
            return 0d;
        }
        public override double GetTotalQuantity()
        {
            return RequiredQuantity + ScrapQuantity + WasteQuantity;
        }

        /// <summary>
        /// Lists the ids and the three quantities in a brace-delimited key:value form for display
        /// or logging.
        /// </summary>
        public override string ToString()
        {
            return "{IdMaterial:" + IdMaterial + ",IdSubstitute:" + IdSubstitute + ",RequiredQuantity:" + RequiredQuantity + ",ScrapQuantity:" + ScrapQuantity + ",WasteQuantity:" + WasteQuantity + "}";
        }
    }
}
