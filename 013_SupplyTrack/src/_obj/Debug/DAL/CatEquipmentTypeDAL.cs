/*
 * Catalog data access for equipment types with int ids, built on GenericCatalogDAL, with one extra
 * lookup by finder.
 */
namespace SupplyTrack.DAL
{
    public class CatEquipmentTypeDAL : GenericCatalogDAL<Objects.CatEquipmentType, int, SupplyTrack.Objects.CatalogFinder>
    {
        public CatEquipmentTypeDAL()
        {
            selectString = "SelectEquipmentType";
            selectObjectString = "SelectObjectEquipmentType";
            insertString = "InsertObjectEquipmentType";
            updateString = "UpdateObjectEquipmentType";
            logicalDeleteString = "LogicalDeleteObjectEquipmentType";
        }

        public Objects.CatEquipmentType SelectEquipmentById(Objects.CatalogFinder equipmentFinder)
        {            
            // Reads through base.Map, with no null check or Mapper.Instance() fallback of its own
            // as the other DAL methods have.
            return base.Map.QueryForObject<Objects.CatEquipmentType>("SelectEquipmentById", equipmentFinder);
        }
    }
}
