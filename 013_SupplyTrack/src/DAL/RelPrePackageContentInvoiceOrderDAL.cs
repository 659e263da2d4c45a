/*
 * Data access for RelPrePackageContentInvoiceOrder, which is also its own finder type. The
 * constructor names the inherited select, insert and two physical-delete statements. The extra
 * methods each create the shared mapper on first use and run one statement with the object or id
 * they are given. Three of them are updates (add invoice, delete invoice and a general invoice
 * update), and one reads a single record for a prepackage content id.
 */
using IBatisNet.DataMapper;
using System.Data.SqlClient;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class RelPrePackageContentInvoiceOrderDAL : GenericDAL<RelPrePackageContentInvoiceOrder, int, RelPrePackageContentInvoiceOrder>
    {
        public RelPrePackageContentInvoiceOrderDAL()
            : base()
        {
            this.selectString = "SelectRelPrePackageContentInvoiceOrder";
            this.insertString = "InsertObjectRelPrePackageContentInvoiceOrder";
            // Both physical-delete statement names are set, one for each of the two inherited
            // physical-delete fields.
            this.physicalDeleteString = "PhysicalDeleteRelPrePackageContentInvoiceOrder";
            this.physicalDeleteObjectString = "PhysicalDeleteObjectRelPrePackageContentInvoiceOrder";
        }

        public void UpdateAddInvoice(RelPrePackageContentInvoiceOrder param)
        {
            if (this.mapper == null)
                this.mapper = Mapper.Instance();
            // The whole relation object is the parameter. Adding an invoice uses its own
            // statement, separate from the delete and general updates below.
            mapper.Update("UpdateAddInvoice", param);
        }

        public void UpdateDeleteInvoice(RelPrePackageContentInvoiceOrder param)
        {
            if (this.mapper == null)
                this.mapper = Mapper.Instance();
            // Separate statement from UpdateAddInvoice, although it takes the same parameter type.
            mapper.Update("UpdateDeleteInvoice", param);
        }

        /// <summary>
        /// Updates the Invoice
        /// </summary>
        public void UpdateInvoice(RelPrePackageContentInvoiceOrder param)
        {
            /* Create a new Mapper instance. */
            if (this.mapper == null)
                this.mapper = Mapper.Instance();
            // A third update statement with the same parameter type as the add and delete updates.
            mapper.Update("UpdateInvoice", param);
        }

        /// <summary>
        /// Selects the record by PrePackageContent
        /// </summary>
        public RelPrePackageContentInvoiceOrder SelectRelPrePackageContentr(int PrePackageContent)
        {
            /* Create a new Mapper instance. */
            if (this.mapper == null)
                this.mapper = Mapper.Instance();
            // The bare int is the parameter, and one record is expected back.
            return mapper.QueryForObject<RelPrePackageContentInvoiceOrder>("SelectRelPrePackageContentr", PrePackageContent);
        }
    }
}
