/*
 * Data access for RailroadLine records; the constructor only names the iBATIS.NET mapped
 * statements for the list select, single select, insert, update and physical delete.
 */
using IBatisNet.DataMapper;

using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// this class do the actions related to RailroadLine
    /// </summary>
    public class RailroadLineDAL : GenericDAL<RailroadLine, int, CatalogFinder>
    {
        #region Constructor

        public RailroadLineDAL()
            : base()
        {
            selectString = "SelectRailroadLine";
            selectObjectString = "SelectObjectRailroadLine";
            insertString = "InsertObjectRailroadLine";
            updateString = "UpdateObjectRailroadLine";
            // Deletion is physical only, because no logical-delete statement is named here.
            physicalDeleteString = "PhysicalDeleteRailroadLine";
        }
        #endregion

    }
}
