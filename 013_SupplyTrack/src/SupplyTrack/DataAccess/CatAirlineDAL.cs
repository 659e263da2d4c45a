/*
 * Configures the generic data-access base for airline catalog rows by naming the mapped statements
 * for list select, single select, insert, update and logical delete; no physical delete statement
 * is named.
 */
using IBatisNet.DataMapper;
using SupplyTrack.Common;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// Summary description for CatAirlineDAL.
    /// </summary>
    public class CatAirlineDAL : GenericDAL<CatAirline, int, CatalogFinder>
    {
        public CatAirlineDAL()
        {
           
            selectString = "SelectAirline";
            selectObjectString = "SelectObjectAirline";
            insertString = "InsertObjectAirline";
            updateString = "UpdateObjectAirline";
            logicalDeleteString = "LogicalDeleteObjectAirline";
        }
    }
}
