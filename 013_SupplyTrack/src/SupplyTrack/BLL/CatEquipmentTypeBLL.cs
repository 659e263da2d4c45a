/*
 * Handles equipment types through the shared GenericCatalogBLL operations and adds a lookup that
 * passes a CatalogFinder straight to CatEquipmentTypeDAL.SelectEquipmentById.
 */
using System;
using Objects = SupplyTrack.Objects;
using DAL = SupplyTrack.DAL;

namespace SupplyTrack.BLL
{
    public class CatEquipmentTypeBLL : GenericCatalogBLL<Objects.CatEquipmentType, DAL.CatEquipmentTypeDAL, Int32,
                                                         Objects.CatalogFinder>
    {
        public CatEquipmentTypeBLL(Objects.LoginInfo info) :
            base(info)
        {
        }

        public SupplyTrack.Objects.CatEquipmentType SelectEquipmentById( SupplyTrack.Objects.CatalogFinder equipmentFinder)
        {
            // A new DAL instance is created for each call.
            DAL.CatEquipmentTypeDAL dal = new DAL.CatEquipmentTypeDAL();
            return dal.SelectEquipmentById(equipmentFinder);

        }
    }
}
