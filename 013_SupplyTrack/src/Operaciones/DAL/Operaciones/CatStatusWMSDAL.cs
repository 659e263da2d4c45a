/*
 * Catalog data access for WMS status entries; the constructor names the iBATIS.NET catalog
 * statements, including separate insert and update statements for translation rows alongside the
 * main ones.
 */
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// Clase de acceso a datos para CatStatusWMS
    /// </summary>
    public class CatStatusWMSDAL : GenericCatalogDAL<CatStatusWMS, int, CatalogFinder>
    {
        public CatStatusWMSDAL()
            : base()
        {
            selectString = "SelectStatusWMS";
            selectObjectString = "SelectObjectStatusWMS";
            insertString = "InsertObjectStatusWMS";
            insertStringTranslation = "InsertObjectStatusWMSTranslation";
            updateString = "UpdateObjectStatusWMS";
            updateStringTranslation = "UpdateObjectStatusWMSTranslation";
            // Deletion is logical only, because no physical-delete statement is named.
            logicalDeleteString = "LogicalDeleteObjectStatusWMS";
        }
    }
}
