/*
 * Maps ConsumptionOrderDetail persistence onto the inherited GenericDAL operations, and adds no
 * methods of its own. The constructor only fills the inherited statement-name fields, including a
 * physical-delete name.
 */
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// Provide the methods to manage the ConsumptionOrderDetail entity persistence
    /// </summary>
    public class ConsumptionOrderDetailDAL : GenericDAL<ConsumptionOrderDetail,
                                                int,
                                                ConsumptionOrderDetailFinder>
    {
        public ConsumptionOrderDetailDAL()
            : base()
        {
            //Define SqlMaps
            insertString = "InsertConsumptionOrderDetail";
            selectString = "SelectConsumptionOrderDetail";
            selectObjectString = "SelectConsumptionOrderDetailById";
            updateString = "UpdateConsumptionOrderDetail";
            // Only these five names are set here, so any other inherited statement field keeps the
            // base constructor's value.
            physicalDeleteObjectString = "physicalDeleteConsumptionOrderDetail";
        }
    }
}
