/*
 * Adds nothing to GenericBLL; all DischargeTypeModel behavior comes from the base class.
 */
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using System.Data.SqlClient;

namespace SupplyTrack.BLL
{
    public class DischargeTypeBLL : GenericBLL<DischargeTypeModel, DischargeTypeDAL, int, DischargeTypeModel>
    {
        public DischargeTypeBLL(LoginInfo li) : base(li) { }
    }
}
