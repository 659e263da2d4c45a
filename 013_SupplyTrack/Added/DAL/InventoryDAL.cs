// Written for the build: data access of Inventory (its statements in the Inventory SqlMap), with the members its callers use.
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// Runs the Inventory SqlMap queries, each filtered by an InventoryFinder. InventoryFinder is
    /// also the third generic argument, unlike the sibling classes that repeat the entity type
    /// there. Every custom method returns a list mapped to Inventory, which is empty when nothing
    /// matches.
    /// </summary>
    public class InventoryDAL : GenericDAL<Inventory, int, InventoryFinder>
    {
        public InventoryDAL()
        {
            // The statement ids are stored in inherited fields; the three query methods below
            // don't read them.
            selectString = "SelectInventory";
            selectObjectString = "SelectObjectInventory";
            insertString = "InsertObjectInventory";
            updateString = "UpdateObjectInventory";
            physicalDeleteString = "PhysicalDeleteInventory";
        }

        public IList<Inventory> SelectInventoryLevel(InventoryFinder param)
        {
            return Map.QueryForList<Inventory>("SelectInventoryLevel", param);
        }

        public IList<Inventory> SelectLocationInventory(InventoryFinder param)
        {
            return Map.QueryForList<Inventory>("SelectLocationInventory", param);
        }

        public IList<Inventory> SelectPartsXActorInventoryLevelNotification(InventoryFinder param)
        {
            return Map.QueryForList<Inventory>("SelectPartsXActorInventoryLevelNotification", param);
        }
    }
}
