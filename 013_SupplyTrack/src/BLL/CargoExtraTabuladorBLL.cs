/*
 * Provides business-layer operations for CargoExtraTabulador records by inheriting GenericBLL,
 * keyed by int and searched with CargoExtraFinder.
 */
using SupplyTrack.Objects;
using SupplyTrack.DAL;

namespace SupplyTrack.BLL
{
    public class CargoExtraTabuladorBLL : GenericBLL<CargoExtraTabulador, CargoExtraTabuladorDAL, int, CargoExtraFinder>
    {
        public CargoExtraTabuladorBLL(LoginInfo info)
            : base(info)
        {
        }
    }
}
