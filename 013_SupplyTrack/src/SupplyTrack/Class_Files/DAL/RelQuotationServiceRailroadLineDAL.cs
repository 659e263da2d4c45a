/*
 * Data access for RelQuotationServiceRailroadLine records keyed by int, searched with the shared
 * RelFinder type rather than a finder of its own.
 */
using IBatisNet.DataMapper;
using SupplyTrack.Objects;
using DataAccessDotNet;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// Summary description for RelQuotationServiceRailroadLineDAL.
    /// </summary>
    public class RelQuotationServiceRailroadLineDAL : GenericDAL<RelQuotationServiceRailroadLine, int, RelFinder>
    {
        public RelQuotationServiceRailroadLineDAL()
            : base()
        {
            // Sets the select, insert and both physical delete names after base() runs;
            // updateString is not touched, so it keeps whatever the base constructor assigned.
            selectString = "SelectRelQuotationServiceRailroadLine";
            selectObjectString = "SelectObjectRelQuotationServiceRailroadLine";
            insertString = "InsertObjectRelQuotationServiceRailroadLine";
            physicalDeleteObjectString = "PhysicalDeleteObjectRelQuotationServiceRailroadLine";
            physicalDeleteString = "PhysicalDeleteRelQuotationServiceRailroadLine";

        }
    }
}
