/*
 * Three result records that the client's reconciliation sends back to the server. Each is a
 * SyncObjectBase, so it also carries a version, a guid and a company, and gets its ObjectType from
 * its class name. For example, "SyncResultReport".Substring(4) gives "ResultReport"; likewise
 * "ResultPositive" and "ResultNegative", the keys ObjectTypes maps to display names. Positive and
 * negative results point to their report through IdResultReport. Every reference to a synced line
 * is a nullable guid, so a result may leave any of them unset, while IdMaterial and IdUnit are
 * plain guids that read Guid.Empty when not assigned.
 */
using System;

namespace InventoryEngine.Shared.Communication.Synchronization
{
    /// <summary>
    /// A discharge the client's engine did (see EngineResultPositive), keyed by the synced objects' guids.
    /// </summary>
    [Serializable]
    public class SyncResultPositive : SyncObjectBase
    {
        public Guid? IdInvoiceDetailInput { get; set; }
        public Guid? IdImportExportFormDetailInput { get; set; }
        public Guid? IdInvoiceDetailOutput { get; set; }
        public Guid? IdImportExportFormDetailOutput { get; set; }
        public Guid? IdTransferProofReconciliationOutput { get; set; }
        public Guid? IdMaterialStructure { get; set; }
        /// <summary>
        /// Each bill-of-materials conversion guid travels with the factor it applied. A factor
        /// reads 0 when not set, while the nullable guid beside it reads null.
        /// </summary>
        public Guid? IdMeasureUnitConversionBOMtoModel { get; set; }
        public double FactorBOMtoModel { get; set; }
        public Guid? IdMeasureUnitConversionBOMtoPart { get; set; }
        public double FactorBOMtoPart { get; set; }
        public Guid? IdResultReport { get; set; }
        public Guid IdMaterial { get; set; }
        public Guid IdUnit { get; set; }
        public double CurrentQuantity { get; set; }
        public double PreviousQuantity { get; set; }
        public double RequiredQuantity { get; set; }
        public double ScrapQuantity { get; set; }
        public double TotalQuantity { get; set; }
        public double WasteQuantity { get; set; }
        public double ModelQuantity { get; set; }
        public double OriginalQuantity { get; set; }
        public char Type { get; set; }
        public string DischargeType { get; set; }
        public bool Active { get; set; }
    }

    /// <summary>
    /// A quantity of an output the client's engine could not discharge, and why (see EngineResultNegative).
    /// </summary>
    [Serializable]
    public class SyncResultNegative : SyncObjectBase
    {
        public Guid? IdInvoiceDetailOutput { get; set; }
        public Guid? IdImportExportFormDetailOutput { get; set; }
        public Guid? IdTransferProofReconciliationOutput { get; set; }
        public Guid? IdMaterialStructure { get; set; }
        public Guid? IdResultReport { get; set; }
        public Guid IdMaterial { get; set; }
        public Guid IdUnit { get; set; }
        public double RequiredQuantity { get; set; }
        public double ScrapQuantity { get; set; }
        public double TotalQuantity { get; set; }
        public double WasteQuantity { get; set; }
        /// <summary>What is left to discharge of the output's invoice line.</summary>
        public double AvailableQuantity_InvoiceDetailOutput { get; set; }
        public char Type { get; set; }
        public string Reason { get; set; }
        public bool Active { get; set; }
    }

    /// <summary>
    /// The balance of a reconciliation run of the client's engine.
    /// </summary>
    [Serializable]
    public class SyncResultReport : SyncObjectBase
    {
        public Guid IdResultReport { get; set; }
        public string ReportName { get; set; }
        public DateTime ReportDate { get; set; }
        /// <summary>
        /// IdCompania is a property of its own, separate from the IdCompany every SyncObjectBase
        /// carries; setting one leaves the other as it was.
        /// </summary>
        public Guid IdCompania { get; set; }
        public bool Active { get; set; }
        /// <summary>
        /// Report amounts are decimal while the quantities of the results above are double, so
        /// moving a value between them needs an explicit conversion.
        /// </summary>
        public decimal BalanceValueBefore { get; set; }
        public decimal BalanceQtyBefore { get; set; }
        public decimal InventoryValue { get; set; }
        public decimal FrozenInventoryValue { get; set; }
        public decimal NotFrozenInventoryValue { get; set; }
        public decimal DischargeValue { get; set; }
        public decimal BalanceValueAfter { get; set; }
        public decimal BalanceQtyAfter { get; set; }
        public decimal GAPValue { get; set; }
        public decimal TotalInventoryValue { get; set; }
        public int SyncNumber { get; set; }
    }
}
