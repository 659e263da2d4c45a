/*
 * Connects invoice service detail records to the generic data-access class by naming its list
 * select, single-object select, insert, update and physical-delete statements.
 */
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class InvoiceServiceDetailDAL : GenericDAL<InvoiceServiceDetail, int, InvoiceServiceDetailFinder>
    {
        public InvoiceServiceDetailDAL()
        {
            selectString = "SelectInvoiceServiceDetail";
            selectObjectString = "SelectObjectInvoiceServiceDetail";
            insertString = "InsertObjectInvoiceServiceDetail";
            updateString = "UpdateObjectInvoiceServiceDetail";
            physicalDeleteString = "PhysicalDeleteObjectInvoiceServiceDetail";
        }
    }
}
