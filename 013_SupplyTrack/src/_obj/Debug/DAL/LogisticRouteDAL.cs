/*
 * Data access for logistic routes with int ids; the constructor names select, single select,
 * insert, update and physical-delete statements, and no other member is added.
 */
namespace SupplyTrack.DAL
{
    public class LogisticRouteDAL : GenericDAL<Objects.LogisticRoute, int, SupplyTrack.Objects.LogisticRouteFinder>
    {
        public LogisticRouteDAL()
        {
            selectString = "SelectLogisticRoute";
            selectObjectString = "SelectObjectLogisticRoute";
            insertString = "InsertObjectLogisticRoute";
            updateString = "UpdateObjectLogisticRoute";
            physicalDeleteString = "PhysicalDeleteLogisticRoute";
        }
    }
}
