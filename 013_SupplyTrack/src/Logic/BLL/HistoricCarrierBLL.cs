/*
 * Declares only a constructor passing the login to GenericBLL, so every HistoricCarrier operation
 * is the base's, through HistoricCarrierDAL.
 */
#region Using

using SupplyTrack.DAL;
using SupplyTrack.Objects;

#endregion

namespace SupplyTrack.BLL
{
    public class HistoricCarrierBLL :
        GenericBLL<HistoricCarrier, HistoricCarrierDAL, int, HistoricCarrier>
    {
        public HistoricCarrierBLL(LoginInfo li) : base(li)
        {
            
        }
    }
}
