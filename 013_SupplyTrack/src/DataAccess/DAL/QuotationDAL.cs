/*
 * Configures the generic data access for quotations by naming its select, insert, update and
 * physical-delete statements, with no added methods.
 */
using SupplyTrack.Objects;
using IBatisNet.DataMapper;

namespace SupplyTrack.DAL
{
    public class QuotationDAL : GenericDAL<
		Quotation,
			int,
				QuotationFinder>
    {
        public QuotationDAL()
        {
            base.selectString = "SelectQuotation";
            base.selectObjectString = "SelectObjectQuotation";
            base.insertString = "InsertObjectQuotation";
            base.updateString = "UpdateObjectQuotation";
            // Fills physicalDeleteString, not the physicalDeleteObjectString field that some
            // sibling DAL classes set.
            base.physicalDeleteString = "PhysicalDeleteQuotation";
        }
    }
}
