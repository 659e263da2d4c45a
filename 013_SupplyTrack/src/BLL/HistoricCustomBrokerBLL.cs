/*
 * Gives HistoricCustomBroker records the inherited generic business operations, filtering searches
 * by the entity type itself.
 */
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;
using SupplyTrack.DAL;


namespace SupplyTrack.BLL
{
    public class HistoricCustomBrokerBLL : GenericBLL<HistoricCustomBroker, HistoricCustomBrokerDAL, int, HistoricCustomBroker>
    {
        public HistoricCustomBrokerBLL(LoginInfo li)
            : base(li)
        {

        }

    }
}
