/*
 * Data access for PrepedimentoDetail and for LinkInvoiceImportExport records, all run through the
 * iBatis mapper. Apart from the inherited select, whose statement the constructor names, each
 * method creates the shared mapper on first use and runs one named statement with its argument as
 * the sole parameter. The LinkInvoiceImportExport methods form a group: three list queries
 * (pending, linked and available), one update that sets partida and section, one that unlinks
 * them, and one integer query for pending details.
 */
using System.Collections.Generic;
using IBatisNet.DataMapper;
using System.Data.SqlClient;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class PrepedimentoDetailDAL : GenericDAL<PrepedimentoDetail, int, PrepedimentoDetailFinder>
    {
        public PrepedimentoDetailDAL()
            : base()
        {
            // Only the select statement name is set here. Other inherited operations keep whatever
            // the base class assigns.
            this.selectString = "SelectPrepedimentoDetail";
        }


        public void UpdateIdReceptionDetail(PrepedimentoDetail objPrepedimentoDetail)
        {
            // The mapper is created only on first use and kept in the inherited field, so later
            // calls on this instance reuse it. Every method repeats the check because any of them
            // may be called first.
            if (this.mapper == null)
                this.mapper = Mapper.Instance();
            // The whole detail object is the parameter, so the statement reads the properties it
            // needs from it. The affected-row count returned by Update is discarded.
            mapper.Update("UpdateIdReceptionDetail", objPrepedimentoDetail);
        }

        /// <summary>
        /// Returns a list of pending linked details
        /// </summary>
        /// <param name="param">the filter</param>
        /// <returns>A list of LinkInvoiceImportExport</returns>
        public IList<LinkInvoiceImportExport> SelectPendingLinkedDetails(LinkInvoiceImportExport param)
        {
            if (this.mapper == null)
                this.mapper = Mapper.Instance();
            // The same LinkInvoiceImportExport type serves as both filter and result, with one
            // object per row.
            return mapper.QueryForList<LinkInvoiceImportExport>("SelectPendingLinkedDetails", param);
        }

        public IList<LinkInvoiceImportExport> SelectLinkedDetails(LinkInvoiceImportExport param)
        {
            if (this.mapper == null)
                this.mapper = Mapper.Instance();
            // Same filter and result type as the pending query, run against a different statement.
            return mapper.QueryForList<LinkInvoiceImportExport>("SelectLinkedDetails", param);
        }

        public IList<LinkInvoiceImportExport> SelectAvailableItems(LinkInvoiceImportExport param)
        {
            if (this.mapper == null)
                this.mapper = Mapper.Instance();
            // Again the filter and result share one type; only the statement differs.
            return mapper.QueryForList<LinkInvoiceImportExport>("SelectAvailableItems", param);
        }

        public void UnLinkPartidaAndSection(LinkInvoiceImportExport param)
        {
            if (this.mapper == null)
                this.mapper = Mapper.Instance();
            // Counterpart of UpdateIdPartidaAndSection below. Both take the same parameter type
            // and return nothing to the caller.
            mapper.Update("UnLinkPartidaAndSection", param);
        }

        public void UpdateIdPartidaAndSection(LinkInvoiceImportExport param)
        {
            if (this.mapper == null)
                this.mapper = Mapper.Instance();
            // Passes the whole link object; the statement takes the partida and section values it
            // needs from it.
            mapper.Update("UpdateIdPartidaAndSection", param);
        }

        public int SelectImportExportPendingDetails(LinkInvoiceImportExport param)
        {
            if (this.mapper == null)
                this.mapper = Mapper.Instance();
            // Reads a single integer from the statement's result.
            return mapper.QueryForObject<int>("SelectImportExportPendingDetails", param);
        }

        /// <summary>
        /// Selects the PrepedimentoDetail by DetalleFactura
        /// </summary>
        public PrepedimentoDetail SelectPrepedimentoDetailByDetalleFactura(PrepedimentoDetailFinder Finder)
        {
            /* Create a new Mapper instance. */
            if (this.mapper == null)
                this.mapper = Mapper.Instance();
            // The finder is the whole parameter object, and one PrepedimentoDetail is expected
            // back.
            return mapper.QueryForObject<PrepedimentoDetail>("SelectPrepedimentoDetailByDetalleFactura", Finder);
        }

        /// <summary>
        /// Selects the PrepedimentoDetail by IdFactura
        /// </summary>
        public PrepedimentoDetail SelectPrepedimentoDetailByIdFactura(int idFactura)
        {
            /* Create a new Mapper instance. */
            if (this.mapper == null)
                this.mapper = Mapper.Instance();
            // Here the bare invoice id is the parameter, unlike the finder-based lookup above.
            return mapper.QueryForObject<PrepedimentoDetail>("SelectPrepedimentoDetailByIdFactura", idFactura);
        }


        /// <summary>
        /// Updates a record's results
        /// </summary>
        /// <param name="idPrepedimento">the identifier of the record to affect</param>
        public void UpdateResultsPAndResultsN(int idPrepedimento)
        {
            if (this.mapper == null)
                this.mapper = Mapper.Instance();
            // The statement id is UpdateResultPAndResultN, not the method's name, and the
            // prepedimento id is its only parameter.
            mapper.Update("UpdateResultPAndResultN", idPrepedimento);
        }
    }
}
