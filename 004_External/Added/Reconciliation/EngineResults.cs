using System;

namespace InventoryEngine.Shared.Reconciliation
{
    /// <summary>
    /// A discharge done: a quantity of an input (in the input's unit) used by an output.
    /// </summary>
    public class EngineResultPositive
    {
        public int IdResultPositive { get; set; }
        public int IdCompany { get; set; }
        public int IdInvoiceDetailInput { get; set; }
        public int IdPedimentoDetailInput { get; set; }
        public int? IdInvoiceDetailOutput { get; set; }
        public int? IdPedimentoDetailOutput { get; set; }
        public int? IdTransferProofReconciliationOutput { get; set; }
        public int? IdMaterialStructure { get; set; }
        public int? IdMeasureUnitConversionBOMtoModel { get; set; }
        public double FactorBOMtoModel { get; set; }
        public int? IdMeasureUnitConversionBOMtoPart { get; set; }
        public double FactorBOMtoPart { get; set; }
        public double FrozenQty { get; set; }
        public int? idResultReport { get; set; }
        public int IdMaterial { get; set; }
        public double RequiredQuantity { get; set; }
        public double ScrapQuantity { get; set; }
        public double WasteQuantity { get; set; }
        public int IdUnit { get; set; }
        public double PreviousQuantity { get; set; }
        public double CurrentQuantity { get; set; }
        public char Type { get; set; }
        public string DischargeType { get; set; }
        public double ModelQuantity { get; set; }
        public double OriginalQuantity { get; set; }
        /// <summary>Set once the result was sent to the server; such a result is deactivated, not deleted, on rollback.</summary>
        public DateTime? SyncDate { get; set; }
        public bool Active { get; set; } = true;
    }

    /// <summary>
    /// A quantity of an output that could not be discharged, and why.
    /// </summary>
    public class EngineResultNegative
    {
        public int IdResultNegative { get; set; }
        public int IdCompany { get; set; }
        public int? IdInvoiceDetailOutput { get; set; }
        public int? IdPedimentoDetailOutput { get; set; }
        public int? IdTransferProofReconciliationOutput { get; set; }
        public int? IdMaterialStructure { get; set; }
        public int? idResultReport { get; set; }
        public int IdMaterial { get; set; }
        public double RequiredQuantity { get; set; }
        public double ScrapQuantity { get; set; }
        public double WasteQuantity { get; set; }
        public int IdUnit { get; set; }
        public char Type { get; set; }
        public string Reason { get; set; }
        public DateTime? SyncDate { get; set; }
        public bool Active { get; set; } = true;
    }

    /// <summary>
    /// Header of a reconciliation run whose results are kept as a report.
    /// </summary>
    public class EngineResultReport
    {
        public int IdResultReport { get; set; }
        public DateTime ReportDate { get; set; }
    }

    /// <summary>
    /// A pedimento detail touched by the discharges of a period (inventory freezing).
    /// </summary>
    public class EngineInventoryResult
    {
        public int IdInventoryResult { get; set; }
        public int IdPedimentoDetail { get; set; }
        public DateTime Period { get; set; }
    }

    /// <summary>
    /// A negative balance kept by the inventory freezing of a period.
    /// </summary>
    public class EngineInventoryNegative
    {
        public int IdInventoryNegative { get; set; }
        public DateTime Period { get; set; }
    }
}
