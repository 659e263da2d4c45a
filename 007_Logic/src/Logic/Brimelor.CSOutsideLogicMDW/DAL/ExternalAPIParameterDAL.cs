/*
 * Data access for ExternalAPIParameter records; the constructor sets only the select statement
 * name.
 */
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class ExternalAPIParameterDAL : GenericDAL<SupplyTrack.Objects.ExternalAPIParameter, int, SupplyTrack.Objects.ExternalAPIParameter>
    {
        public ExternalAPIParameterDAL()
        {
            selectString = "SelectExternalAPIParameter";
        }
    }
}
