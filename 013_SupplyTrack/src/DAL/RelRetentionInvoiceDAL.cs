/*
 * Points the generic DAL at the list-select, single-object select, insert, update and
 * physical-delete statements for RelRetentionInvoice, with RelFinder as the filter type.
 */
using SupplyTrack.Objects;
using IBatisNet.DataMapper;

namespace SupplyTrack.DAL
{
    public class RelRetentionInvoiceDAL : GenericDAL<RelRetentionInvoice, int, RelFinder>
    {
        public RelRetentionInvoiceDAL()
            : base()
        {
            selectString = "SelectRelRetentionInvoice";
            selectObjectString = "SelectObjectRelRetentionInvoice";
            insertString = "InsertObjectRelRetentionInvoice";
            updateString = "UpdateObjectRelRetentionInvoice";
            physicalDeleteString = "PhysicalDeleteObjectRelRetentionInvoice";

        }
    }
}
