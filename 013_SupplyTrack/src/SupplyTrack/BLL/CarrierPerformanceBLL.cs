/*
 * Business-layer entry point for carrier performance records; it adds no members of its own and
 * relies entirely on GenericBLL, with CarrierPerformanceFinder as the search type.
 */
#region

using System.Resources;
using MELTEMEX.SupplyTrack.Clases;
using SupplyTrack.DAL;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.Tools;

#endregion

namespace SupplyTrack.BLL
{
    public class CarrierPerformanceBLL : GenericBLL<CarrierPerformance, CarrierPerformanceDAL, int, CarrierPerformanceFinder>
    {
        public CarrierPerformanceBLL(LoginInfo li) : base(li)
        { }
    }
}
