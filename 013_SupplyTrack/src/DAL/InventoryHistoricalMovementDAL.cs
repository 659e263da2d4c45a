/*
 * Points the generic DAL at the mapped statements for list select, single-object select and insert
 * of InventoryHistoricalMovement; no update or delete statement names are set here.
 */
using SupplyTrack.Objects;
using IBatisNet.DataMapper;

namespace SupplyTrack.DAL
{
    public class InventoryHistoricalMovementDAL : GenericDAL<InventoryHistoricalMovement, int, InventoryHistoricalMovementFinder>
    {
        public InventoryHistoricalMovementDAL()
            : base()
        {
            selectString = "SelectInventoryHistoricalMovement";
            selectObjectString = "SelectObjectInventoryHistoricalMovement";
            insertString = "InsertObjectInventoryHistoricalMovement";

        }


    }
}
