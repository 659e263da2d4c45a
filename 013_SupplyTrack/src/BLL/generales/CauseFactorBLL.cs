/*
 * Business logic for CauseFactor, which uses the entity type itself as its search filter.
 */
using System.Data.Sql;
using SupplyTrack.Objects;
using SupplyTrack.DAL;

namespace SupplyTrack.BLL
{
    public class CauseFactorBLL : GenericBLL<CauseFactor, CauseFactorDAL, int, CauseFactor>
    {

        public CauseFactorBLL(LoginInfo li) : base(li) { }
    }

}
