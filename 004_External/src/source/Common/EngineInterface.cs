/*
 * Defines the input, output and discharge-mode enumerations and a data-access contract for a
 * reconciliation engine. The contract covers transactions, searches that pair stock inputs with
 * outputs, material structure and unit lookups, reading and writing positive and negative results,
 * and setting up and rolling back reconciliation reports and inventory freezing. It only declares
 * signatures, so ordering rules, such as opening a transaction before any write, are not enforced
 * by the type itself.
 */
using System;
using System.Collections.Generic;

using Brimelor.Shared.ORM.DataAccess;
using InventoryEngine.Shared.Tools;
using InventoryEngine.Shared.Communication;

namespace InventoryEngine.Shared.Reconciliation
{
    /// <summary>
    /// Undefined is 0, so a field of this type that is never assigned reads as Undefined.
    /// </summary>
    public enum EngineInputType
    {
        Undefined = 0,
        Pedimento = 1
    }

    /// <summary>
    /// As with the input type, Undefined is 0 and is the value of an unassigned field.
    /// </summary>
    public enum EngineOutputType
    {
        Undefined = 0,
        ExportForm = 1,
        DomesticSales = 2,
        TransferProof = 3
    }

    /// <summary>
    /// Each member's value is its character code, so casting to char gives back the letter, for
    /// example (char)EngineDischargeModeType.RFC is 'R'. default(EngineDischargeModeType) is 0,
    /// which matches no named member and is not Undefined ('U').
    /// </summary>
    public enum EngineDischargeModeType
    {
        Undefined = 'U',
        Company = 'C',
        RFC = 'R'
    }

    public interface EngineInterface
    {
        #region " Methods for MVP "

        /// <summary>
        /// No commit or rollback is implied by the other members, so a caller that begins a
        /// transaction must end it with CommitTransaction or RollbackTransaction itself.
        /// </summary>
        void BeginTransaction();
        void CommitTransaction();
        void RollbackTransaction();
        /// <summary>
        /// SaleInvoiceDate is a non-nullable DateTime, so callers must pass a date even when
        /// ValidateSaleInvoiceDate is false.
        /// </summary>
        IList<EngineStockInput> SearchInputsForOutput(
            string SearchBy,
            int    IdMaterial,
            DateTime InvoiceDate,
            char DestinationType,
            bool ValidateSaleInvoiceDate,
            DateTime SaleInvoiceDate);

        IList<EngineMaterialStructure> GetSubstitutes(
            int IdMaterialStructure,
            DateTime date);
        IList<EngineMaterialStructure> GetBillOfMaterials(
            int IdMaterial,
            DateTime date);
        /// <summary>
        /// MensajeError is passed by ref, so the caller's variable must be assigned before the call
        /// and may be overwritten by the implementation. IdSupplier is nullable, so the lookup can
        /// be made with no supplier.
        /// </summary>
        EngineMeasureUnitConversion GetConversionFactor(
            int IdCompany,
            int IdMaterial,
            int IdUnitSource,
            int IdUnitTarget, 
            EngineResultNegative result, 
            Logger logger,
            List<EngineResultNegative> NegativeResults,
            int? IdSupplier, 
            ref string MensajeError);

        void UpdateStockInput(EngineStockInput input);
        void UpdateStockOutput(EngineStockOutput output);

        void InsertPositiveResult(EngineResultPositive result);
        void InsertNegativeResult(EngineResultNegative result);
        IList<EngineResultPositive> GetPositiveResultsByInputPedimentoDetail(
            int IdPedimentoDetailInput);
        IList<EngineResultNegative> GetNegativeResultsByOutputInvoiceDetail(
            int IdInvoiceDetailOutput);

        IList<EngineResultNegative> GetNegativeResults();

        IList<EngineResultPositive> GetPositiveResultsByOutputInvoiceDetail(
            int IdInvoiceDetailOutput);

        EngineStockInput GetInputByPedimentoDetail(
            int IdPedimentoDetail);
        /// <summary>
        /// resultType is a single char and RollbackMode a string, so the valid codes for both are
        /// set by the implementation, not by this contract.
        /// </summary>
        IList<EngineStockOutput> SearchSystemRollbackOutputs(
            DateTime startOutArrivingDate,
            string SearchOutputsEFBy,
            string SearchOutputsCTMBy,
            char resultType,
            bool BlockRowsManualRollbacked,
            int IdCompany, 
            string RollbackMode,
            string TaxID,
            int IdResultReport);
        void UpdatePositiveResult(EngineResultPositive result);

        void UpdateNegativeResult(EngineResultNegative result);
        IList<EngineStockOutput> SearchSystemReconciliationOutputs(
            DateTime StartDate,
            DateTime EndDate,
            string SearchOutputsIEFBy,
            string SearchOutputsCTMBy);

        string GetMaterialStructureText(EngineMaterialStructure structure);

        string GetUnitText(int IdUnit);

        void DeleteResultPositive(
            int IdResultPositive);

        void DeleteResultNegative(
            int IdNegativePositive);

        void UpdateStockInputInvoiceDetail(
            EngineStockInput input);

        EngineStockInput GetInputByInvoiceDetail(
            int IdInvoiceDetail);
   
        EngineImportExportFormDetail SelectImportExportFormDetail(
            int IdImportExportFormDetail);

        EngineImportExportForm SelectImportExportForm(
            int IdImportExporForm);

        EngineInvoiceDetail SelectInvoiceDetail(
            int IdInvoiceDetail);

        EngineInvoice SelectInvoice(
            int IdInvoice);

        EngineMaterial SelectMaterial(
            int IdMaterial);

        EngineMaterialStructure SelectMaterialStructure(
            int IdMaterialStructure);

        EngineMeasureUnit SelectMeasureUnit(
            int IdMeasureUnit);

        EngineResultPositive SelectResultPositive(
            int IdResultPositive);

        EngineResultNegative SelectResultNegative(
            int IdResultNegative);

        IList<EngineScrapByInvoice> GetScrapByInvoice(
            int IdInvoiceDetail);

        void UpdateDischargedScrapByInvoice(
            int IdScrapByInvoice,
            bool Discharged);

        IList<EngineStockOutput> SelectExportOutputByCode(
            DateTime StartDate,
            DateTime EndDate,
            EngineScenarioItem eScenarioItem);

        IList<EngineStockOutput> SelectCTMOutputByCode(
            DateTime StartDate,
            DateTime EndDate,
            EngineScenarioItem eScenarioItem);

        IList<EngineStockOutput> SelectDomesticSalesByCode(
            DateTime StartDate,
            DateTime EndDate);

        /// <summary>
        /// Boolean and bool are the same type. The individual and consolidated searches each get
        /// their own filter string and paid flag.
        /// </summary>
        IList<EngineStockInput> SearchInputsForOutputByCode(
            string SearchIndividualsBy,
            string SearchConsolidatedBy,
            int IdMaterial,
            DateTime InvoiceDate,
            char DestinationType,
            bool ValidateSaleInvoiceDate,
            DateTime SaleInvoiceDate,
            Boolean SearchIndividualPaid,
            Boolean SearchConsolidatedPaid,
            string IEFCode,
            DateTime EndPeriodDate);

        /// <summary>
        /// report is passed by ref, so the implementation can replace the caller's report object.
        /// SetValuesAfterReconciliation takes it by value and can only change the object it is
        /// given.
        /// </summary>
        void SetValuesBeforeReconciliation(
            ref EngineResultReport report,
            EngineScenario scenario,
            DateTime endDate,
            string ReportName);

        void SetValuesAfterReconciliation(
            EngineResultReport report,
            EngineScenario eScenario,
            DateTime EndTime, 
            DateTime StartTime);

        void DeleteEngineResultReport(
            EngineResultReport obj);

        IList<EngineMaterialStructure> GetBillOfMaterialsInventory(
            int IdMaterial,
            DateTime date,
            string FreezeMode);

        /// <summary>
        /// The period is given as a separate Year and Month together with TaxID, not as a DateTime
        /// range.
        /// </summary>
        IList<EngineInventoryResult> SearchSystemRollbackInventoryFreezing(
            int Year,
            int Month,
            string TaxID);

        void DeleteInventoryFreezing(
            EngineInventoryResult Obj);

        /// <summary>
        /// The period is passed here as a DateTime, unlike the Year and Month integers used by the
        /// inventory rollback searches.
        /// </summary>
        void InsertResultPositiveToInventoryResult(
           int IdDetallesPedimento,
           DateTime Periodo);

        void DeleteResultPositiveToInventoryResult(
            int IdInventoryResult);

        IList<EngineInventoryNegative> SearchSystemRollbackInventoryNegative(
            int Year,
            int Month,
            string TaxID);

        void DeleteInventoryNegative(
            EngineInventoryNegative obj);

        /// <summary>
        /// Returns a string for the material, whereas SelectMaterial returns the full
        /// EngineMaterial.
        /// </summary>
        string SelectMaterialById(int IdMaterial);

        #endregion

    }
}
