/*
 * Persists invoice detail records and retention catalog entries through named statements of an
 * IBatisNet data mapper. Each constructor fills the statement-name fields that the generic base
 * classes use for their standard select, insert and update calls. The extra detail methods run
 * their statements by name directly, first taking the shared Mapper.Instance() if no mapper has
 * been set. Two of the update methods wrap their single statement in a transaction and roll back
 * before rethrowing, but only while a session is still open.
 */
using System;
using IBatisNet.DataMapper;
using SupplyTrack.Objects;
using SupplyTrack.Exceptions;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// SupplyTrack
    /// Class: InvoiceDetailCFD
    /// </summary>
    public class InvoiceDetailCFDDAL : GenericDAL<InvoiceDetailCFD, int, InvoiceDetailCFDFinder>
    {
        /// <summary>
        /// Initializes the maps
        /// </summary>
        public InvoiceDetailCFDDAL()
        {
            // These are statement ids that the mapper resolves when the inherited operations run,
            // so each must exactly match an id in the map configuration, including the insert
            // name's different word order.
            selectString = "SelectInvoiceDetailCFD";
            selectObjectString = "SelectObjectInvoiceDetailCFD";
            updateString = "UpdateInvoiceDetailCFD";
            insertString = "InsertInvoiceCFDDetail";
        }

        public virtual int InsertSTDetail(InvoiceDetailCFD detail)
        {
            // A mapper assigned earlier is kept, so the statement runs on that mapper's session;
            // otherwise the shared instance is stored in the field and reused by later calls.
            if (mapper == null)
                mapper = Mapper.Instance();

            // No transaction is opened here, and the value the statement returns is unboxed
            // directly as the new int key.
            int id = (int)mapper.Insert("InsertSTDetail", detail);

            return id;
        }

        public int UpdateInvoiceCFDDEtailLinkedInvoice(InvoiceDetailCFD param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            int result;
            try
            {
                // Begin, update and commit form one unit; the result is the affected-row count
                // that the mapper's Update returns.
                mapper.BeginTransaction();
                result = mapper.Update("UpdateInvoiceCFDDEtailLinkedInvoice", param);
                mapper.CommitTransaction();
            }
            catch (Exception)
            {
                // Rollback is attempted only while a session is open, because a failure inside
                // BeginTransaction can leave nothing to roll back.
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw new System.Exception();
            }

            return result;
        }

        public int UpdateInvoiceCFDDEtailLinkedServiceInvoice(InvoiceDetailCFD param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            // No transaction is started here, so the update depends on whatever session state the
            // mapper already has.
            int result = mapper.Update("UpdateInvoiceCFDDEtailLinkedServiceInvoice", param);
            return result;
        }

        /// <summary>
        /// Updates the part number of an invoice detail.
        /// </summary>
        /// <param name="param">Object to update</param>
        public void UpdatePartNumber(InvoiceDetailCFD param)
        {
            if (mapper == null)
                mapper = Mapper.Instance();

            try
            {
                mapper.BeginTransaction();
                var result = mapper.Update("UpdatePartNumber", param);
                mapper.CommitTransaction();
            }
            catch (Exception exc)
            {
                if (mapper.IsSessionStarted) mapper.RollBackTransaction();
                throw new SupplyTrackUnhandledException("DAL: InvoiceDetailCFDDAL, Method: UpdatePartNumber", exc.InnerException);
            }
        }
    }


    /// <summary>
    /// Class for CatRetentionDAL
    /// </summary>
    public class CatRetentionDAL : GenericCatalogDAL<CatRetention, int, CatalogFinder>
    {
        /// <summary>
        /// Initializes the maps
        /// </summary>
        public CatRetentionDAL()
        {
            // Unlike the detail DAL, this catalog DAL also names a logical-delete statement for
            // its base class to call.
            selectString = "SelectRetention";
            selectObjectString = "SelectObjectRetention";
            insertString = "InsertObjectRetention";
            updateString = "UpdateObjectRetention";
            logicalDeleteString = "LogicalDeleteObjectRetention";
        }
    }
}
