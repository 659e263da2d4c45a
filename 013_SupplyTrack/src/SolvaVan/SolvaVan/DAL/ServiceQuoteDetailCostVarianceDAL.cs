/*
 * Data access for ServiceQuoteDetailCostVariance records. The constructor names the select,
 * object-select, insert and update statements in inherited fields. The delete method obtains the
 * shared mapper on first use and runs its named delete statement with the given record.
 */
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class ServiceQuoteDetailCostVarianceDAL : GenericDAL<ServiceQuoteDetailCostVariance, int, ServiceQuoteDetailCostVariance>
    {
        public ServiceQuoteDetailCostVarianceDAL()
        {
            selectString = "SelectServiceQuoteDetailCostVariance";
            selectObjectString = "SelectObjectServiceQuoteDetailCostVariance";
            insertString = "InsertObjectServiceQuoteDetailCostVariance";
            updateString = "UpdateObjectServiceQuoteDetailCostVariance";
        }

        public void  DeleteServiceQuoteDetailCostVariance(ServiceQuoteDetailCostVariance param)
    {
        if(mapper == null)
        mapper = Mapper.Instance();
        mapper.Delete("DeleteServiceQuoteDetailCostVariance", param);
    }
    }
}
