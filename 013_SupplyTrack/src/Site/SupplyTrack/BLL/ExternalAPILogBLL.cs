/*
 * Gives ExternalAPILog records GenericBLL's shared operations, keyed by int and filtered by the
 * entity itself, adding no logic.
 */
using Brimelor.Shared;
using Brimelor.Shared.Enums;
using System.Web;
using SupplyTrack.Objects;
using SupplyTrack.DAL;

namespace SupplyTrack.BLL
{
    public class ExternalAPILogBLL : GenericBLL<ExternalAPILog, ExternalAPILogDAL, int, ExternalAPILog>
    {
        public ExternalAPILogBLL(LoginInfo li)
            : base(li)
        { }
    }
}
