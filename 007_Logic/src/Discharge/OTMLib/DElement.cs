/*
 * Holds the required, scrap and waste quantities of one element of a material and reports each one
 * as a fraction of their sum. Each percentage method calls GetTotalQuantity and returns 0 when the
 * total isn't positive, which avoids dividing by zero.
 */
using SupplyTrack.Objects.Discharge;

namespace SupplyTrack.Objects.Discharge
{
    public class DElement : DMaterial
    {
        public int IdElement;
        public int IdUnit;
        public double RequiredQuantity;
        public double ScrapQuantity;
        public double WasteQuantity;
        public int IdCountryOfOriginERP;

        public override double GetPercentageRequired()
        {
            double total = GetTotalQuantity();
            if (total > 0)
            {
                // The result is a fraction, not a value out of 100: required 8, scrap 1 and waste
                // 1 give a total of 10 and 0.8 here.
                return RequiredQuantity / total;
            }

            return 0;
        }

        public override double GetPercentageScrap()
        {
            double total = GetTotalQuantity();
            if (total > 0)
            {
                return ScrapQuantity / total;
            }

            return 0;
        }

        public override double GetPercentageWaste()
        {
            double total = GetTotalQuantity();
            if (total > 0)
            {
                return WasteQuantity / total;
            }

            return 0;
        }

        public override double GetTotalQuantity()
        {
            return RequiredQuantity + ScrapQuantity + WasteQuantity;
        }

        public override string ToString()
        {
            // IdUnit and IdCountryOfOriginERP are left out of this text.
            return "{IdMaterial:" + IdMaterial + ",IdElement:" + IdElement + ",RequiredQuantity:" + RequiredQuantity + ",ScrapQuantity:" + ScrapQuantity + ",WasteQuantity:" + WasteQuantity + "}";
        }
    }
}
