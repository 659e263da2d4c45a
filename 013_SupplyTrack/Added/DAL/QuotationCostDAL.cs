// Written for the build: data access of QuotationCost (its statements in the QuotationCost SqlMap), with the members its callers use.
using System.Collections.Generic;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class QuotationCostDAL : GenericDAL<QuotationCost, int, RelFinder>
    {
        public QuotationCostDAL()
        {
            selectString = "SelectQuotationCost";
            selectObjectString = "SelectObjectQuotationCost";
            insertString = "InsertObjectQuotationCost";
            updateString = "UpdateObjectQuotationCost";
            physicalDeleteString = "PhysicalDeleteQuotationCost";
        }
    }
}
