/*
 * Data-access class for manual discharge reconciliation. Each method runs one named iBATIS
 * statement, returning typed lists or single objects, or writing updates, deletes and rollbacks.
 * Each method, directly or through SelectResultDischargeGeneric, first assigns the inherited
 * mapper field from Mapper.Instance() when it is null, so the methods can be called in any order.
 * Statement names are resolved at call time.
 */
using System.Collections.Generic;

using IBatisNet.DataMapper;
using IBatisNet.DataMapper.MappedStatements;
using IBatisNet.DataMapper.TypeHandlers;
using IBatisNet.DataMapper.Configuration.ParameterMapping;
using System.Data.SqlTypes;
using System.Data.SqlClient;
using System.Collections;
using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    public class DischargeManualDAL : GenericDAL<DischargeManualResult, int, DischargeManualFinder>
    {
        /// <summary>
        /// Stores these statement names in the inherited selectObjectString and
        /// physicalDeleteString fields, so any base operation that reads those fields runs the
        /// result-discharge statements.
        /// </summary>
        public DischargeManualDAL() : base()
        {
            selectObjectString = "SelectResultDischargeObject";
            physicalDeleteString = "DeleteResultDischargeObject";
        }

        public IList<DischargeManualResult> SelectManualReconciliationByRegimeChangeAndRegularizationSearchResults(DischargeManualFinder finder)
        {
            // Mapper.Instance() returns iBATIS's shared, configured SqlMapper; keeping it in the
            // field skips the lookup on later calls to this instance.
            if (mapper == null) mapper = Mapper.Instance();

            return mapper.QueryForList<DischargeManualResult>("SelectManualReconciliationByRegimeChangeAndRegularizationSearchResults", finder);
        }

        /// <summary>
        /// Takes a DischargeManualResult as the parameter object, so a row returned by the search
        /// above can be passed straight back to load its pedimento details.
        /// </summary>
        public DischargeManualPedimento SelectPedimentoCRRWithDetails(DischargeManualResult finder)
        {
            if (mapper == null) mapper = Mapper.Instance();

            return mapper.QueryForObject<DischargeManualPedimento>("SelectPedimentoCRRWithDetails", finder);
        }

        /// <summary>
        /// SearchUnloadMaterial, SearchRawMaterial and SearchWasteMaterial each pass one pedimento
        /// detail id as a scalar parameter and differ only in the statement they run.
        /// </summary>
        public IList<DischargeManualInput> SearchUnloadMaterial(int idDetallePedimento)
        {
            if (mapper == null) mapper = Mapper.Instance();

            return mapper.QueryForList<DischargeManualInput>("SearchUnloadMaterial", idDetallePedimento);
        }

        public IList<DischargeManualInput> SearchRawMaterial(int idDetallePedimento)
        {
            if (mapper == null) mapper = Mapper.Instance();

            return mapper.QueryForList<DischargeManualInput>("SearchRawMaterial", idDetallePedimento);
        }

        public IList<DischargeManualInput> SearchWasteMaterial(int idDetallePedimento)
        {
            if (mapper == null) mapper = Mapper.Instance();

            return mapper.QueryForList<DischargeManualInput>("SearchWasteMaterial", idDetallePedimento);
        }



        public IList<DischargeManualResult> SelectManualReconciliationByReturnSearchResults(DischargeManualFinder finder)
        {
            if (mapper == null) mapper = Mapper.Instance();

            return mapper.QueryForList<DischargeManualResult>("SelectManualReconciliationByReturnSearchResults", finder);
        }


        public IList<DischargeManualInput> SearchRawMaterialByReturns(int idDetallePedimento)
        {
            if (mapper == null) mapper = Mapper.Instance();

            return mapper.QueryForList<DischargeManualInput>("SearchRawMaterialByReturns", idDetallePedimento);
        }

        public IList<DischargeManualInput> SearchWasteMaterialByReturns(int idDetallePedimento)
        {
            if (mapper == null) mapper = Mapper.Instance();

            return mapper.QueryForList<DischargeManualInput>("SearchWasteMaterialByReturns", idDetallePedimento);
        }




        /// <summary>
        /// SelectResultDischarge and SelectResultDischargeDestruction take the same finder type and
        /// return the same row type; they differ only by statement.
        /// </summary>
        public IList<ResultDischarge> SelectResultDischarge(ResultDischargeFinder objResultDischargeFinder)
        {
            if (mapper == null) mapper = Mapper.Instance();

            return mapper.QueryForList<ResultDischarge>("SelectResultDischarge", objResultDischargeFinder);
        }

        public IList<ResultDischarge> SelectResultDischargeDestruction(ResultDischargeFinder objResultDischargeFinder)
        {
            if (mapper == null) mapper = Mapper.Instance();

            return mapper.QueryForList<ResultDischarge>("SelectResultDischargeDestruction", objResultDischargeFinder);
        }


        public IList<ResultNotDischarge> SelectResultNotDischarge(ResultNotDischargeFinder objResultNotDischargeFinder)
        {
            if (mapper == null) mapper = Mapper.Instance();

            return mapper.QueryForList<ResultNotDischarge>("SelectResultNotDischarge", objResultNotDischargeFinder);
        }

        /// <summary>
        /// Runs the rollback statement through QueryForList and discards any rows it returns, so
        /// callers rely only on the statement's writes.
        /// </summary>
        public void UpdateRollbackDischargeByDestruction(ResultDischargeFinder finder)
        {
            if (mapper == null) mapper = Mapper.Instance();

            mapper.QueryForList<DischargeManualInput>("UpdateRollbackDischargeByDestruction", finder);
        }

        /// <summary>
        /// Same pattern as above for not-discharged results; the parameter named IdDestruction is a
        /// whole ResultNotDischargeFinder object.
        /// </summary>
        public void UpdateRollbackNoDischargeByDestruction(ResultNotDischargeFinder IdDestruction)
        {
            if (mapper == null) mapper = Mapper.Instance();

            mapper.QueryForList<DischargeManualInput>("UpdateRollbackNoDischargeByDestruction", IdDestruction);
        }





        /// <summary>
        /// Runs the same statement name that the constructor stores in selectObjectString, mapping
        /// the row for IdRow to ResultDischarge.
        /// </summary>
        public ResultDischarge SelectResultDischargeObject(int IdRow)
        {
            if (mapper == null) mapper = Mapper.Instance();

            return mapper.QueryForObject<ResultDischarge>("SelectResultDischargeObject", IdRow);
        }

        /// <summary>
        /// Query by example: the ResultDischarge instance itself is the parameter, as
        /// SelectPositiveResultsByPedimentoDetailInput uses it below.
        /// </summary>
        public IList<ResultDischarge> SelectResultDischargeGeneric(ResultDischarge param)
        {
            if (mapper == null) mapper = Mapper.Instance();

            return mapper.QueryForList<ResultDischarge>("SelectResultDischargeGeneric", param);
        }

        /// <summary>
        /// mapper.Update returns the affected row count, which is discarded here.
        /// </summary>
        public void UpdateResultDischarge(ResultDischarge param)
        {
            if (mapper == null) mapper = Mapper.Instance();

            mapper.Update("UpdateResultDischarge", param);
        }

        public IList<ResultNotDischarge> SelectResultNotDischargeGeneric(ResultNotDischargeFinder objResultNotDischargeFinder)
        {
            if (mapper == null) mapper = Mapper.Instance();

            return mapper.QueryForList<ResultNotDischarge>("SelectResultNotDischargeGeneric", objResultNotDischargeFinder);
        }

        public void DeleteResultNotDischarge(int IdRow)
        {
            if (mapper == null) mapper = Mapper.Instance();

            mapper.Delete("DeleteResultNotDischarge", IdRow);
        }

        /// <summary>
        /// Internal members can be called only from code in the same assembly.
        /// </summary>
        internal void UpdateResultNotDischarge(ResultNotDischarge resultNo)
        {
            if (mapper == null) mapper = Mapper.Instance();

            mapper.Update("UpdateResultNotDischarge", resultNo);
        }


        /// <summary>
        /// SelectInputByPedimentoDetail and SelectInputByInvoiceDetail each load the input record
        /// for one detail row; the paired Update methods write its stock back through separate
        /// statements.
        /// </summary>
        internal DischargeManualInput SelectInputByPedimentoDetail(int IdDetallePedimento)
        {
            if (mapper == null) mapper = Mapper.Instance();

            return mapper.QueryForObject<DischargeManualInput>("SelectInputByPedimentoDetail", IdDetallePedimento);
        }

        internal void UpdateStockInputDetallePrepedimento(DischargeManualInput input)
        {
            if (mapper == null) mapper = Mapper.Instance();

            mapper.Update("UpdateStockInputDetallePrepedimento", input);
        }

        internal DischargeManualInput SelectInputByInvoiceDetail(int IdInvoiceDetail)
        {
            if (mapper == null) mapper = Mapper.Instance();

            DischargeManualInput inputFinder = mapper.QueryForObject<DischargeManualInput>("SelectInputByInvoiceDetail", IdInvoiceDetail);

            return inputFinder;
        }

        internal void UpdateStockInputInvoiceDetail(DischargeManualInput input_invoice_detail)
        {
            if (mapper == null) mapper = Mapper.Instance();

            mapper.Update("UpdateStockInputInvoiceDetail", input_invoice_detail);
        }

        internal void DMUpdateStockOutputCurrentQuantity(EngineStockOutputClass output)
        {
            if (mapper == null) mapper = Mapper.Instance();

            mapper.Update("DMUpdateStockOutputCurrentQuantity", output);
        }


        /// <summary>
        /// Builds a ResultDischarge example and delegates to SelectResultDischargeGeneric, which
        /// assigns the mapper. Example: 42 gives a finder with IdInputCustomsFormDetail 42 and
        /// Rollbacked false; its other properties keep the values a new ResultDischarge holds.
        /// </summary>
        internal IList<ResultDischarge> SelectPositiveResultsByPedimentoDetailInput(int IdDetallePrepedimento)
        {
            ResultDischarge finder = new ResultDischarge();
            finder.IdInputCustomsFormDetail = IdDetallePrepedimento;
            finder.Rollbacked = false;

            return SelectResultDischargeGeneric(finder);
        }

        internal void UpdatePositiveResult(ResultDischarge result)
        {
            if (mapper == null) mapper = Mapper.Instance();

            mapper.Update("UpdateResultPositive", result);
        }


        /// <summary>
        /// Uses an EngineStockOutputClass instance as the filter and returns the matching outputs
        /// as a list.
        /// </summary>
        internal IList<EngineStockOutputClass> SearchSystemRollbackOutputs(EngineStockOutputClass finder)
        {
            if (mapper == null) mapper = Mapper.Instance();

            IList<EngineStockOutputClass> list = mapper.QueryForList<EngineStockOutputClass>("SearchSystemRollbackOutputs", finder);

            return list;
        }


        /////////////////// RESULT NO

        public ResultNotDischarge SelectResultNotDischargeByIdRow(int IdRow)
        {
            // Single-row lookup by IdRow for not-discharged results, the counterpart of
            // SelectResultDischargeObject.
            if (mapper == null) mapper = Mapper.Instance();

            return mapper.QueryForObject<ResultNotDischarge>("SelectResultNotDischargeByIdRow", IdRow);
        }
    }
}
