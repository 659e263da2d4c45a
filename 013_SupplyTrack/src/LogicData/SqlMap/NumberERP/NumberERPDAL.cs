/*
 * Data access for ERP numbers. The constructor sets the inherited by-id select statement name.
 * Three lookups each return a single NumberERP for the finder, through the general, by-company or
 * by-location statement, and each sets mapper from Mapper.Instance() when it is null.
 */
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// Summary description for NumberERPDAL.
    /// </summary>
    public class NumberERPDAL : GenericDAL<NumberERP, int, NumberERPFinder>
    {
        public NumberERPDAL()
        {
            selectObjectString = "SelectNumberERPObjectByID";
        }

        public NumberERP SelectNumberERP(NumberERPFinder param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<NumberERP>("SelectNumberERP", param);
        }
        public NumberERP SelectNumberERPByCompany(NumberERPFinder param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<NumberERP>("SelectNumberERPByCompany", param);
        }
        public NumberERP SelectNumberERPByLocation(NumberERPFinder param)
        {
            if (mapper == null) mapper = Mapper.Instance();
            return mapper.QueryForObject<NumberERP>("SelectNumberERPByLocation", param);
        }
    }
}
