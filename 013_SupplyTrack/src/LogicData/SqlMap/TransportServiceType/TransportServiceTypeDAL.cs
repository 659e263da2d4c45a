/*
 * Data access for transport service types; it only sets the inherited select statement name and
 * adds no methods.
 */
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// Summary description for TransportServiceTypeDAL.
    /// </summary>
    public class TransportServiceTypeDAL : GenericDAL<TransportServiceType, int, TransportServiceType>
    {
        public TransportServiceTypeDAL()
        {
            selectString = "SelectTransportServiceType";
        }
    }
}
