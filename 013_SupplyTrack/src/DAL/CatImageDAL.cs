/*
 * Catalog data access for images, set up only through the mapped-statement names its catalog base
 * class holds.
 */
using System;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
namespace SupplyTrack.DAL
{
    /// <summary>
    /// Represents the Image Data Access Layer  
    /// </summary>
    public class CatImageDAL : GenericCatalogDAL<CatImage, Int32, CatalogFinder>
    {
        /// <summary>
        /// Along with the select, insert, update and logical delete names, this sets separate
        /// insert and update statements for translations.
        /// </summary>
        public CatImageDAL()
        {
            selectString = "SelectImage";
            selectObjectString = "SelectObjectImage";
            insertString = "InsertObjectImage";
            insertStringTranslation = "InsertObjectImageTranslation";
            updateString = "UpdateObjectImage";
            updateStringTranslation = "UpdateObjectImageTranslation";
            logicalDeleteString = "LogicalDeleteObjectImage";
        }
    }
}
