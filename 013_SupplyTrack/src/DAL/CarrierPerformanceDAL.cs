/*
 * Data access for carrier performance that names only the select statement and leaves the other
 * statement names untouched.
 */
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;

namespace SupplyTrack.DAL
{
    public class CarrierPerformanceDAL : GenericDAL<CarrierPerformance, int, CarrierPerformanceFinder>
    {
        public CarrierPerformanceDAL()
            : base()
        {
            selectString = "SelectCarrierPerformance";
        }
    }
}
