using System;
using System.Collections.Generic;
using System.Linq;

namespace InventoryEngine.Shared.Reconciliation
{
    /// <summary>
    /// How a run discharges: which outputs it takes and, for each, which inputs it searches and by which date.
    /// </summary>
    public class EngineScenario
    {
        /// <summary>One item per output code and input code discharged against it.</summary>
        public readonly List<EngineScenarioItem> Items = new List<EngineScenarioItem>();

        public bool ValidatePurchaseInvoiceDateVSSaleInvoiceDate { get; set; }

        /// <summary>
        /// The output settings: the first item of each output type and code.
        /// </summary>
        public IList<EngineScenarioItem> OutputConfigurations
        {
            get { return Items.GroupBy(i => new { i.OutputType, i.OutputCode }).Select(g => g.First()).ToList(); }
        }

        /// <summary>
        /// Keeps the outputs that still have a quantity to discharge.
        /// </summary>
        public IList<EngineStockOutput> ValidateOutputs(IList<EngineStockOutput> outputs)
        {
            return outputs.Where(o => !o.Closed && o.AvailableQuantity > 0).ToList();
        }

        /// <summary>
        /// Keeps the inputs with balance, each pedimento and invoice detail once (several items may find the same input).
        /// </summary>
        public IList<EngineStockInput> ValidateInputs(IList<EngineStockInput> inputs, EngineStockOutput output)
        {
            return inputs.Where(i => i.AvailableQuantity > 0)
                .GroupBy(i => new { i.IdPedimentoDetail, i.IdInvoiceDetail }).Select(g => g.First()).ToList();
        }
    }

    /// <summary>
    /// Settings of one output code: the dates used to search its inputs ("PAD" payment, "PRD" presentation,
    /// "REM" remesa) and the search passed to EngineInterface.SearchInputsForOutputByCode.
    /// </summary>
    public class EngineScenarioItem
    {
        public EngineOutputType OutputType { get; set; }
        /// <summary>Output code (clave de pedimento); null for every code of the type.</summary>
        public string OutputCode { get; set; }
        public string InputCode { get; set; }
        public string SearchDateImportIndividual { get; set; }
        public string SearchDateImportConsolidated { get; set; }
        public string SearchDateCTMImport { get; set; }
        public string SearchImportIndividualBy { get; set; }
        public string SearchImportConsolidatedBy { get; set; }
        public bool? SearchOnlyPaidImportIndividual { get; set; }
        public bool? SearchOnlyPaidImportConsolidated { get; set; }
        public bool InputsByFIFO { get; set; }
    }
}
