using System;

namespace InventoryEngine.Shared.Reconciliation
{
    /// <summary>
    /// An import (pedimento detail with its purchase invoice detail) whose balance outputs are discharged against.
    /// </summary>
    public class EngineStockInput
    {
        public int IdMaterial { get; set; }
        public int IdPedimentoDetail { get; set; }
        public int IdInvoiceDetail { get; set; }
        public string NumeroPedimento { get; set; }
        public string InvoiceNumber { get; set; }
        public int InvoiceItem { get; set; }
        public DateTime PaymentDate { get; set; }
        public DateTime InvoiceDate { get; set; }
        public DateTime? ExpirationDate { get; set; }
        public double Value { get; set; }
        public double InitialQuantity { get; set; }
        public double AvailableQuantity { get; set; }
        /// <summary>Quantity frozen by an inventory freezing, kept out of the discharges.</summary>
        public double FrozenQty { get; set; }
        public int IdUnit { get; set; }
    }

    /// <summary>
    /// An output (export form, domestic sale or transfer proof line) to discharge, or, for a rollback,
    /// the output of a result to undo (OutputType "ResultPositive"/"ResultNegative", IdKey the result).
    /// </summary>
    public class EngineStockOutput
    {
        public int IdCompany { get; set; }
        public int IdMaterial { get; set; }
        /// <summary>Code of the material; "SC" marks a scrap invoice line discharged by its EngineScrapByInvoice rows.</summary>
        public string MaterialCode { get; set; }
        public double InitialQuantity { get; set; }
        public double AvailableQuantity { get; set; }
        public int IdUnit { get; set; }
        public int? IdSupplier { get; set; }
        public DateTime InvoiceDate { get; set; }
        public DateTime PaymentDate { get; set; }
        public DateTime OperationDate { get; set; }
        public DateTime IssueDate { get; set; }
        public DateTime? RemesaDate { get; set; }
        public char DestinationType { get; set; }
        public int? IdInvoiceDetail { get; set; }
        public int? IdPedimentoDetail { get; set; }
        public int? IdTransferProofReconciliation { get; set; }
        public string Code { get; set; }
        public EngineOutputType Type { get; set; }
        public bool Closed { get; set; }
        public bool Consolidated { get; set; }
        public char DischargeMode { get; set; }
        public string InvoiceNumber { get; set; }
        public bool WasDischarge { get; set; }
        public int IdScrapByInvoice { get; set; }
        public string OutputType { get; set; }
        public int IdKey { get; set; }
        public int IdResultReport { get; set; }

        public EngineStockOutput Clone()
        {
            return (EngineStockOutput)MemberwiseClone();
        }
    }
}
