/*
 * Lists treaties for a country by passing a Treaty object as the parameter of one mapped
 * statement.
 */
using System.Collections.Generic;
using System.Web;

using IBatisNet.DataMapper;

using SupplyTrack.Exceptions;

namespace SupplyTrack.DAL
{
    public class TreatyDAL : GenericDAL<SupplyTrack.Objects.Treaty, int, SupplyTrack.Objects.Treaty>
    {
        public TreatyDAL() 
        {
        }

        public IList<Objects.Treaty> SelectTreatyByCountry(Objects.Treaty obj)
        {
            // The inherited mapper field is set on first use and reused afterwards.
            if (mapper == null) mapper = Mapper.Instance();
            try
            {
                IList<Objects.Treaty> list = mapper.QueryForList<Objects.Treaty>("SelectTreatyByCountry", obj);
                return list;
            }
            catch (SupplyTrackException ex)
            {
                // Only a SupplyTrackException reaches this rethrow; other exception types
                // propagate without being caught here.
                throw ex;
            }
        }
    }
}
