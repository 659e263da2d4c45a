using System;
using System.Collections.Generic;
using SupplyTrack.Objects;
using Brimelor.Shared;
using IBatisNet.DataMapper;

namespace SupplyTrack.DAL
{
    public class DischargesOnlineDAL : GenericDAL<DischargesOnline, object, DischargesOnline>
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public DischargesOnlineDAL()
            : base()
        {
        }

        /// <summary>
        /// Select a list of Results
        /// </summary>
        /// <param name="param">Object with the values to search</param>
        /// <returns>list of ResultDischarge</returns>
        public IList<ResultDischarge> SelectResultDischarges(ResultDischargeFinder param)
        {
            if (mapper == null) { mapper = Mapper.Instance(); }
            return mapper.QueryForList<ResultDischarge>("SelectResultDischarges", param);
        }

        /// <summary>
        /// Gets the list of results
        /// </summary>
        /// <param name="param">Object with the values to search</param>
        /// <returns>list of ResultDischargeView</returns>
        public IList<ResultDischargeView> SelectResultDischargeView(ResultDischargeFinder param)
        {
            if (mapper == null) { mapper = Mapper.Instance(); }
            return mapper.QueryForList<ResultDischargeView>("SelectResultDischargeView", param);
        }

        /// <summary>
        /// Gets the list of results
        /// </summary>
        /// <param name="param">Object with the values to search</param>
        /// <returns>list of ResultNotDischargeView</returns>
        public IList<ResultNotDischargeView> SelectResultNotDischargeView(ResultNotDischargeFinder param)
        {
            if (mapper == null) { mapper = Mapper.Instance(); }
            return mapper.QueryForList<ResultNotDischargeView>("SelectResultNotDischargeView", param);
        }

        /// <param name="Param">Invoice to update</param>
        public void updateInvoiceDischarge(Factura Param)
        {
            if (mapper == null) { mapper = Mapper.Instance(); }
            mapper.Update("updateInvoiceDischarge", Param);
        }

        /// <summary>
        /// Get list results discharges to updates
        /// </summary>
        /// <param name="Finder">Find of Results Dischargues</param>
        /// <returns>List results discharges</returns>
        public IList<ResultDischarge> SearchResultDischargesByInvoiceOut(ResultDischargeFinder Finder)
        {
            if (mapper == null) { mapper = Mapper.Instance(); }
            return mapper.QueryForList<ResultDischarge>("SearchResultDischargesByInvoiceOut", Finder);
        }

        /// <param name="Finder">Find of Results Dischargues</param>
        /// <returns>List results discharges</returns>
        public IList<ResultDischarge> SearchResultDischargesAfterDetailIn(ResultDischarge Finder)
        {
            if (mapper == null) { mapper = Mapper.Instance(); }
            return mapper.QueryForList<ResultDischarge>("SearchResultDischargesAfterDetailIn", Finder);
        }

        /// <param name="Finder">Find of Results Dischargues</param>
        /// <returns>List results discharges</returns>
        public IList<ResultDischarge> SearchResultDischargesAfterDetailInEqual(ResultDischarge Finder)
        {
            if (mapper == null) { mapper = Mapper.Instance(); }
            return mapper.QueryForList<ResultDischarge>("SearchResultDischargesAfterDetailInEqual", Finder);
        }


        /// <param name="Param">param result discharge</param>
        public void updateCurrentQtyByIdRow(ResultDischarge Param)
        {
            if (mapper == null) { mapper = Mapper.Instance(); }
            mapper.Update("updateCurrentQtyByIdRow", Param);
        }

        /// <summary>
        /// Updates a ResultDischarge as a Rollbacked
        /// </summary>
        /// <param name="IdRow">Id row</param>
        public void updateRollbackedResultDischargeByIdRow(Int32 IdRow)
        {
            if (mapper == null) { mapper = Mapper.Instance(); }
            mapper.Update("updateRollbackedResultDischargeByIdRow", IdRow);
        }


        /// <summary>
        /// Updates a ResultNotDischarge as a Rollbacked
        /// </summary>
        /// <param name="Param">Result not discharged to update</param>
        public void UpdateRollbackedResultNoDischargeByIdRow(ResultNotDischarge Param)
        {
            if (mapper == null) { mapper = Mapper.Instance(); }
            mapper.Update("UpdateRollbackedResultNoDischargeByIdRow", Param);
        }

        public void UpdateDischargesWithoutExportForm(Int32 IdRow)
        {
            if (mapper == null) { mapper = Mapper.Instance(); }
            mapper.Update("UpdateDischargesWithoutExportForm", IdRow);
        }

        public void UpdateNotDischargesWithoutExportForm(Int32 IdRow)
        {
            if (mapper == null) { mapper = Mapper.Instance(); }
            mapper.Update("UpdateNotDischargesWithoutExportForm", IdRow);
        }

        public IList<ResultNotDischarge> selectResultNotDischargeByInvoice(ResultNotDischargeFinder Finder)
        {
            if (mapper == null) { mapper = Mapper.Instance(); }
            return mapper.QueryForList<ResultNotDischarge>("selectResultNotDischargeByInvoice", Finder);
        }

        public IList<ResultNotDischarge> selectResultNotDischargeByIdImportExportForm(ResultNotDischargeFinder Finder)
        {
            if (mapper == null) { mapper = Mapper.Instance(); }
            return mapper.QueryForList<ResultNotDischarge>("selectResultNotDischargeByIdImportExportForm", Finder);
        }

        public int? selectIdScenarioForDischarge(StockInvoiceDetailFinder Finder)
        {
            if (mapper == null) { mapper = Mapper.Instance(); }
            return mapper.QueryForObject<int?>("selectIdScenarioForDischarge", Finder);
        }

        /// <summary>
        /// Gets the list of Sales invoices discharged by IdDocumentNumber
        /// </summary>
        /// <param name="Finder">Invoice Finder</param>
        /// <returns>List of Factura</returns>
        public IList<Factura> selectSalesInvoiceDischarged(FacturaFinder Finder)
        {
            if (mapper == null) { mapper = Mapper.Instance(); }
            return mapper.QueryForList<Factura>("selectSalesInvoiceDischarged", Finder);
        }

        /// <summary>
        /// Gets if the invoice is related to IMMEX
        /// </summary>
        /// <param name="Finder">Entity Finder</param>
        /// <returns>IMMEX indicator</returns>
        public string IsIMMEX(EntidadFinder Finder)
        {
            if (mapper == null) { mapper = Mapper.Instance(); }
            return mapper.QueryForObject<string>("IsIMMEX", Finder);
        }

        public void VerifyDetails(int idRow)
        {
            if (mapper == null) { mapper = Mapper.Instance(); }
            mapper.QueryForObject("SearchIfContainsDetails", idRow);
        }
    }
}
