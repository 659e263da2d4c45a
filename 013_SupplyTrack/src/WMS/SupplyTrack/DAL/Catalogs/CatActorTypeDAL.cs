/*
 * Points the generic catalog data-access class at the mapped statements for actor types, one
 * statement per operation it performs.
 */
using System;
using SupplyTrack.Objects;
using IBatisNet.DataMapper;

namespace SupplyTrack.DAL
{
    public class CatActorTypeDAL : GenericCatalogDAL<CatActorType, Int32, CatalogFinder>
    {
        public CatActorTypeDAL()
            : base()
        {
            this.selectString = "SelectActorType";
            this.selectObjectString = "SelectObjectActorType";
            this.insertString = "InsertObjectActorType";
            this.updateString = "UpdateObjectActorType";
            this.logicalDeleteString = "LogicalDeleteObjectActorType";

            // Translation update and insert share one statement, so both paths run the same
            // update-or-insert mapping.
            this.updateStringTranslation = "UpdateAndInser_ObjectActorTypeTranslation";
            this.insertStringTranslation = "UpdateAndInser_ObjectActorTypeTranslation";
        }
    }
}
