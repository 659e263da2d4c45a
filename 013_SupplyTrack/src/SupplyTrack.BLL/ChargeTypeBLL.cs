/*
 * Business-layer class for ChargeType records, built on GenericBLL; its one lookup creates a new
 * ChargeTypeDAL on each call and returns that DAL's SelectChargeTypeById result unchanged.
 */
using SupplyTrack.DAL;
using SupplyTrack.Objects;

namespace SupplyTrack.BLL
{
    public class ChargeTypeBLL : GenericBLL<ChargeType, ChargeTypeDAL, int, ChargeType>
    {
        public ChargeTypeBLL(LoginInfo li) : base(li)
        {
        }

        /// <summary>
        /// Consulta el tipo de cargo
        /// </summary>
        public ChargeType SelectChargeTypeById(ChargeType parameter)
        {
            ChargeTypeDAL dal = new ChargeTypeDAL();
            return dal.SelectChargeTypeById(parameter);
        }
    }
}
