/*
 * Data access for HistoricCustomBroker records keyed by int, whose constructor sets only the
 * inherited insert statement name.
 */
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;

namespace SupplyTrack.DAL
{
    public class HistoricCustomBrokerDAL : GenericDAL<HistoricCustomBroker, int, HistoricCustomBroker>
    {
        #region Constructor
        public HistoricCustomBrokerDAL()
        {
            insertString = "InsertHistoricCustomBroker";
        }
        #endregion
    }
}
