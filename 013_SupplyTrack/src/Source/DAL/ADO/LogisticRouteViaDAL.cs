/*
 * Data access for logistic route vias. The constructor only names the mapped statements that the
 * generic select, single-object select, insert, update and physical delete use; there are no extra
 * methods.
 */
using IBatisNet.DataMapper;
namespace SupplyTrack.DAL
{
    public class LogisticRouteViaDAL: GenericDAL<SupplyTrack.Objects.LogisticRouteVia, int, SupplyTrack.Objects.LogisticRouteViaFinder>
    {
        public LogisticRouteViaDAL()
        {
            selectString = "SelectLogisticRouteVia";
            selectObjectString = "SelectObjectLogisticRouteVia";
            insertString = "InsertObjectLogisticRouteVia";
            updateString = "UpdateObjectLogisticRouteVia";
            physicalDeleteString = "PhysicalDeleteLogisticRouteVia";
        }

       
    }
}
