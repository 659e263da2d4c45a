/*
 * Points the generic catalog data-access class at the mapped statements used for time units.
 */
using System;

using SupplyTrack.Objects;
using IBatisNet.DataMapper;

namespace SupplyTrack.DAL
{
    public class CatTimeUnitsDAL : GenericCatalogDAL<CatTimeUnits, Int32, CatalogFinder>
    {
        public CatTimeUnitsDAL()
            : base()
        {
            this.selectString = "SelectTimeUnits";
            this.selectObjectString = "SelectObjectTimeUnits";
            this.insertString = "InsertObjectTimeUnits";
            // Translation insert and update reuse the plain insert and update statements instead
            // of separate translation ones.
            this.insertStringTranslation = "InsertObjectTimeUnits";
            this.updateString = "UpdateObjectTimeUnits";
            this.updateStringTranslation = "UpdateObjectTimeUnits";
            this.logicalDeleteString = "LogicalDeleteObjectTimeUnits";
        }
    }
}
