/*
 * Data access for tracking. It sets the inherited insert statement name and adds lookups of a
 * transport company, a company's carriers and tracking rows, each setting mapper from
 * Mapper.Instance() when it is null.
 */
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// Summary description for TrackingDAL.
    /// </summary>
    public class TrackingDAL : GenericDAL<Tracking, int, TrackingFinder>
    {
        public TrackingDAL()
        {
            insertString = "InsertObjectTracking";
        }

        public Tracking SelectTransportCompany(Tracking param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<Tracking>("SelectTransportCompany", param);
        }
        public IList<Tracking> SelectCarriers(int idCompany)
        {
            if (mapper == null) mapper = Mapper.Instance();
            // Passes idCompany as a bare int parameter, not wrapped in an object.
            return mapper.QueryForList<Tracking>("SelectCarriers", idCompany);
        }
        public IList<Tracking> SelectTracking(TrackingFinder finder)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForList<Tracking>("SelectObjectTracking", finder);
        }
    }
}
