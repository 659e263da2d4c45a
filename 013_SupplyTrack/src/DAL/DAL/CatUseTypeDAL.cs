/*
 * Supplies the statement names that the inherited GenericCatalogDAL operations run for CatUseType
 * records.
 */
using System;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class CatUseTypeDAL : GenericCatalogDAL<CatUseType, Int32, CatalogFinder>
    {
        public CatUseTypeDAL()
        {
            this.selectString = "SelectUseType";
            this.selectObjectString = "SelectObjectUseType";
            this.insertString = "InsertObjectUseType";
            this.updateString = "UpdateObjectUseType";
            // Only the logical-delete name is set, so no physical-delete statement is configured.
            this.logicalDeleteString = "LogicalDeleteObjectUseType";
        }
    }
}
