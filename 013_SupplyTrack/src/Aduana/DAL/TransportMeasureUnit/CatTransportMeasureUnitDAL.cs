/*
 * Catalog data access for transport measure units on GenericCatalogDAL; the constructor only
 * assigns the iBATIS.NET statement names for listing, fetching one, inserting, updating and
 * logical deletion.
 */
using IBatisNet.DataMapper;

using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// this coll the atc related to TransportMeasureUnit
    /// </summary>
    public class CatTransportMeasureUnitDAL : GenericCatalogDAL<CatTransportMeasureUnit, int, CatalogFinder>
    {
        #region Constructor

        public CatTransportMeasureUnitDAL()
            : base()
        {
            selectString = "SelectTransportMeasureUnit";
            selectObjectString = "SelectObjectTransportMeasureUnit";
            insertString = "InsertObjectTransportMeasureUnit";
            updateString = "UpdateObjectTransportMeasureUnit";
            // Deletion here is logical, because no physical-delete statement is named.
            logicalDeleteString = "LogicalDeleteObjectTransportMeasureUnit";
        }
        #endregion
    }
}
