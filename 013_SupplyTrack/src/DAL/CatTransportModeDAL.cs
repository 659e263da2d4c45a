/*
 * Catalog data access for transport modes, set up only through mapped-statement names.
 */
using System;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
namespace SupplyTrack.DAL
{
    /// <summary>
    /// Represents the CatTransportMode Data Access Layer  
    /// </summary>
    public class CatTransportModeDAL : GenericCatalogDAL<CatTransportMode, Int32, CatalogFinder>
    {
        /// <summary>
        /// Sets the usual select, insert, update and logical delete statements, and also assigns an
        /// autocomplete statement to selectAsCatalogue.
        /// </summary>
        public CatTransportModeDAL()
        {
            selectString = "SelectTransportMode";
            selectObjectString = "SelectObjectTransportMode";
            insertString = "InsertObjectTransportMode";
            updateString = "UpdateObjectTransportMode";
            logicalDeleteString = "LogicalDeleteObjectTransportMode";
            selectAsCatalogue = "SelectAutoCompleteTransportMode";
        }
    }
}
