/*
 * Supplies the statement names that the inherited GenericCatalogDAL operations run for
 * CatTypeOfLoad records.
 */
using System;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class CatTypeOfLoadDAL : GenericCatalogDAL<CatTypeOfLoad, Int32, CatalogFinder>
    {
        public CatTypeOfLoadDAL()
        {
            this.selectString = "SelectTypeOfLoad";
            this.selectObjectString = "SelectObjectTypeOfLoad";
            this.insertString = "InsertObjectTypeOfLoad";
            this.updateString = "UpdateObjectTypeOfLoad";
            // Deletion here is logical only; no physical-delete statement name is assigned.
            this.logicalDeleteString = "LogicalDeleteObjectTypeOfLoad";
        }
    }
}
