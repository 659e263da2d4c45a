/*
 * Business-layer class for GALDARIOStatusSAT that looks up one record for an IdPrepedimento by
 * delegating to a newly created GALDARIOStatusSATDAL, letting any error reach the caller.
 */
using SupplyTrack.DAL;
using SupplyTrack.Objects;

namespace SupplyTrack.BLL
{
    public class GALDARIOStatusSATBLL : GenericBLL<GALDARIOStatusSAT, GALDARIOStatusSATDAL, int, GALDARIOStatusSAT>
    {
        public GALDARIOStatusSATBLL(LoginInfo li) : base(li) { }

        public GALDARIOStatusSAT ConsultarNumOperacionXPedimento(int IdPrepedimento)
        {
            GALDARIOStatusSATDAL ISDAL = new GALDARIOStatusSATDAL();
            return ISDAL.ConsultarNumOperacionXPedimento(IdPrepedimento);
        }
    }
}
