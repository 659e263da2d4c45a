/*
 * Implements EngineInterface with lists and dictionaries for the Engine tests. Queries filter the
 * lists with LINQ, updates copy balances back onto the matching stored rows, and inserted results
 * and reports take ids from one shared counter. Reconciliation reads outputs and inputs, converts
 * units and inserts positive, negative and inventory results. Rollbacks find active results
 * through SearchSystemRollbackOutputs and then delete them. Transaction calls only count commits
 * and rollbacks. Lookups of units, materials, structures and inputs use indexers or First, so an
 * unknown id throws; result lookups return null instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using InventoryEngine.Shared.Reconciliation;
using InventoryEngine.Shared.Tools;

namespace SupplyTrack.Tests.InventoryEngine
{
    /// <summary>
    /// Example of the data access a caller hands to the Engine: the inventory of one company kept in lists.
    /// Members the Engine does not call throw NotSupportedException.
    /// </summary>
    public class InMemoryEngineData : EngineInterface
    {
        /// <summary>
        /// Keyed by unit id. SelectMeasureUnit and GetUnitText index this dictionary directly.
        /// </summary>
        public readonly Dictionary<int, EngineMeasureUnit> Units = new Dictionary<int, EngineMeasureUnit>();
        public readonly Dictionary<int, EngineMaterial> Materials = new Dictionary<int, EngineMaterial>();
        /// <summary>Conversions by (material, source unit, target unit); the reverse one is 1/factor.</summary>
        public readonly Dictionary<Tuple<int, int, int>, double> Conversions = new Dictionary<Tuple<int, int, int>, double>();
        /// <summary>
        /// Bill-of-materials rows. GetBillOfMaterials filters them by parent material, and
        /// SelectMaterialStructure finds one by id.
        /// </summary>
        public readonly List<EngineMaterialStructure> Structures = new List<EngineMaterialStructure>();
        /// <summary>Inputs, with the balance of their pedimento detail.</summary>
        public readonly List<EngineStockInput> Inputs = new List<EngineStockInput>();
        /// <summary>Balance of the inputs' purchase invoice details.</summary>
        public readonly Dictionary<int, double> InvoiceDetailBalance = new Dictionary<int, double>();
        /// <summary>
        /// Holds every output type in one list. Each query picks its type and the date field that
        /// type is filtered on.
        /// </summary>
        public readonly List<EngineStockOutput> Outputs = new List<EngineStockOutput>();
        /// <summary>
        /// Scrap lines keyed by the output's invoice detail id.
        /// </summary>
        public readonly Dictionary<int, List<EngineScrapByInvoice>> ScrapByInvoiceDetail = new Dictionary<int, List<EngineScrapByInvoice>>();
        public readonly List<EngineResultPositive> Positives = new List<EngineResultPositive>();
        public readonly List<EngineResultNegative> Negatives = new List<EngineResultNegative>();
        public readonly List<EngineResultReport> Reports = new List<EngineResultReport>();
        public readonly List<EngineInventoryResult> InventoryResults = new List<EngineInventoryResult>();
        public readonly List<EngineInventoryNegative> InventoryNegatives = new List<EngineInventoryNegative>();
        /// <summary>
        /// Only counted, so tests can compare Commits before and after a call.
        /// </summary>
        public int Commits, Rollbacks;
        /// <summary>
        /// Shared by positives, negatives and reports, so their ids never clash; for example report
        /// 1, then positive 2.
        /// </summary>
        private int lastId;

        public void BeginTransaction() { }
        public void CommitTransaction() { Commits++; }
        public void RollbackTransaction() { Rollbacks++; }

        public IList<EngineStockOutput> SelectExportOutputByCode(DateTime StartDate, DateTime EndDate, EngineScenarioItem item)
        {
            // Keeps export forms paid within the inclusive date range, and filters by code only
            // when the scenario item sets OutputCode.
            return Outputs.Where(o => o.Type == EngineOutputType.ExportForm && (item.OutputCode == null || o.Code == item.OutputCode)
                && o.PaymentDate >= StartDate && o.PaymentDate <= EndDate).ToList();
        }

        public IList<EngineStockOutput> SelectCTMOutputByCode(DateTime StartDate, DateTime EndDate, EngineScenarioItem item)
        {
            // Transfer proofs are filtered by IssueDate, and the scenario item is not used.
            return Outputs.Where(o => o.Type == EngineOutputType.TransferProof && o.IssueDate >= StartDate && o.IssueDate <= EndDate).ToList();
        }

        public IList<EngineStockOutput> SelectDomesticSalesByCode(DateTime StartDate, DateTime EndDate)
        {
            // Domestic sales are filtered by InvoiceDate.
            return Outputs.Where(o => o.Type == EngineOutputType.DomesticSales && o.InvoiceDate >= StartDate && o.InvoiceDate <= EndDate).ToList();
        }

        public IList<EngineStockInput> SearchInputsForOutputByCode(string SearchIndividualsBy, string SearchConsolidatedBy, int IdMaterial,
            DateTime InvoiceDate, char DestinationType, bool ValidateSaleInvoiceDate, DateTime SaleInvoiceDate, bool SearchIndividualPaid,
            bool SearchConsolidatedPaid, string IEFCode, DateTime EndPeriodDate)
        {
            // Most parameters are ignored: an input qualifies for the material when it was paid on
            // or before the output's invoice date. Expiration is not filtered here, so rejecting
            // an expired pedimento is left to the Engine.
            return Inputs.Where(i => i.IdMaterial == IdMaterial && i.PaymentDate <= InvoiceDate).ToList();
        }

        public IList<EngineMaterialStructure> GetBillOfMaterials(int IdMaterial, DateTime date)
        {
            // The date is ignored, so every stored structure for the parent applies.
            return Structures.Where(s => s.IdParentMaterial == IdMaterial).ToList();
        }

        public IList<EngineMaterialStructure> GetSubstitutes(int IdMaterialStructure, DateTime date)
        {
            // No substitutes exist, so a shortfall cannot be covered by another part.
            return new List<EngineMaterialStructure>();
        }

        public EngineMeasureUnitConversion GetConversionFactor(int IdCompany, int IdMaterial, int IdUnitSource, int IdUnitTarget,
            EngineResultNegative result, Logger logger, List<EngineResultNegative> NegativeResults, int? IdSupplier, ref string MensajeError)
        {
            double factor;
            // The same unit on both sides gives factor 1 with no conversion id.
            if (IdUnitSource == IdUnitTarget) return new EngineMeasureUnitConversion { Factor = 1 };
            // Tries the stored direction first, then the reverse as 1/factor; ids 1 and 2 mark
            // which one matched. For example, the part's G to KG finds (part, KG, G) = 1000
            // reversed, giving 0.001.
            if (Conversions.TryGetValue(Tuple.Create(IdMaterial, IdUnitSource, IdUnitTarget), out factor))
                return new EngineMeasureUnitConversion { IdMeasureUnitConversion = 1, Factor = factor };
            if (Conversions.TryGetValue(Tuple.Create(IdMaterial, IdUnitTarget, IdUnitSource), out factor))
                return new EngineMeasureUnitConversion { IdMeasureUnitConversion = 2, Factor = 1 / factor };

            // When neither direction is stored, the reason (e.g. "No conversion from G to PZA for
            // COMP-1") is appended to MensajeError and logged as a warning. If a result was
            // passed, the reason is also stored as a negative result, and a null return tells the
            // caller there is no factor.
            string reason = "No conversion from " + GetUnitText(IdUnitSource) + " to " + GetUnitText(IdUnitTarget) + " for " + SelectMaterialById(IdMaterial);
            MensajeError += reason;
            logger.LogWarning(reason);
            if (result != null)
            {
                result.Reason = reason;
                InsertNegativeResult(result);
                if (NegativeResults != null) NegativeResults.Add(result);
            }
            return null;
        }

        public void UpdateStockInput(EngineStockInput input)
        {
            // Finds the stored input by pedimento detail and copies only AvailableQuantity onto
            // it; First throws if there is no match.
            Inputs.First(i => i.IdPedimentoDetail == input.IdPedimentoDetail).AvailableQuantity = input.AvailableQuantity;
        }

        public void UpdateStockInputInvoiceDetail(EngineStockInput input)
        {
            // Writes the passed input's AvailableQuantity as the invoice detail balance, which
            // pairs with the separate object returned by GetInputByInvoiceDetail.
            InvoiceDetailBalance[input.IdInvoiceDetail] = input.AvailableQuantity;
        }

        public EngineStockInput GetInputByPedimentoDetail(int IdPedimentoDetail)
        {
            return Inputs.First(i => i.IdPedimentoDetail == IdPedimentoDetail);
        }

        public EngineStockInput GetInputByInvoiceDetail(int IdInvoiceDetail)
        {
            EngineStockInput input = Inputs.First(i => i.IdInvoiceDetail == IdInvoiceDetail);
            // Returns a new object, not the stored input, with the invoice detail balance as its
            // AvailableQuantity. For example, after 5,500 g are discharged it returns 4,500.
            // Changes to it reach the dictionary only through UpdateStockInputInvoiceDetail.
            return new EngineStockInput { IdInvoiceDetail = IdInvoiceDetail, InitialQuantity = input.InitialQuantity, AvailableQuantity = InvoiceDetailBalance[IdInvoiceDetail] };
        }

        public void UpdateStockOutput(EngineStockOutput output)
        {
            // An output is identified by its pair of invoice detail and pedimento detail ids.
            Outputs.First(o => o.IdInvoiceDetail == output.IdInvoiceDetail && o.IdPedimentoDetail == output.IdPedimentoDetail).AvailableQuantity = output.AvailableQuantity;
        }

        public IList<EngineScrapByInvoice> GetScrapByInvoice(int IdInvoiceDetail)
        {
            List<EngineScrapByInvoice> scraps;
            // Returns the stored list itself, so the Engine works on the same scrap objects the
            // test holds, and an unknown invoice detail gets an empty list.
            return ScrapByInvoiceDetail.TryGetValue(IdInvoiceDetail, out scraps) ? scraps : new List<EngineScrapByInvoice>();
        }

        public void UpdateDischargedScrapByInvoice(int IdScrapByInvoice, bool Discharged)
        {
            // Searches the scrap of every invoice detail for the id; First throws if it is
            // missing.
            ScrapByInvoiceDetail.Values.SelectMany(s => s).First(s => s.IdScrapByInvoice == IdScrapByInvoice).Discharged = Discharged;
        }

        /// <summary>
        /// Positive and negative results draw ids from the shared counter and are kept by
        /// reference.
        /// </summary>
        public void InsertPositiveResult(EngineResultPositive result) { result.IdResultPositive = ++lastId; Positives.Add(result); }
        public void InsertNegativeResult(EngineResultNegative result) { result.IdResultNegative = ++lastId; Negatives.Add(result); }
        public EngineResultPositive SelectResultPositive(int IdResultPositive) { return Positives.FirstOrDefault(r => r.IdResultPositive == IdResultPositive); }
        public EngineResultNegative SelectResultNegative(int IdResultNegative) { return Negatives.FirstOrDefault(r => r.IdResultNegative == IdResultNegative); }
        /// <summary>
        /// The updates do nothing because results are stored by reference, so the Engine's changes
        /// to an inserted or selected result are already in the lists.
        /// </summary>
        public void UpdatePositiveResult(EngineResultPositive result) { }
        public void UpdateNegativeResult(EngineResultNegative result) { }
        /// <summary>
        /// Deletion matches by id, so deleting an unknown id removes nothing.
        /// </summary>
        public void DeleteResultPositive(int IdResultPositive) { Positives.RemoveAll(r => r.IdResultPositive == IdResultPositive); }
        public void DeleteResultNegative(int IdNegativePositive) { Negatives.RemoveAll(r => r.IdResultNegative == IdNegativePositive); }

        /// <summary>Results to undo, each as the output it discharged, from the given date on.</summary>
        public IList<EngineStockOutput> SearchSystemRollbackOutputs(DateTime startOutArrivingDate, string SearchOutputsEFBy, string SearchOutputsCTMBy,
            char resultType, bool BlockRowsManualRollbacked, int IdCompany, string RollbackMode, string TaxID, int IdResultReport)
        {
            // For one result, clones the output it discharged and tags the clone with the result
            // table and the result id in IdKey. The stored output is left untouched until
            // UpdateStockOutput writes a balance back.
            Func<int?, int?, string, int, EngineStockOutput> undo = (invoiceDetail, pedimentoDetail, type, id) =>
            {
                EngineStockOutput output = Outputs.First(o => o.IdInvoiceDetail == invoiceDetail && o.IdPedimentoDetail == pedimentoDetail).Clone();
                output.OutputType = type;
                output.IdKey = id;
                return output;
            };
            // Collects only Active results, positives before negatives, and keeps those whose
            // output was paid on or after the start date. The remaining parameters are ignored.
            return Positives.Where(r => r.Active).Select(r => undo(r.IdInvoiceDetailOutput, r.IdPedimentoDetailOutput, "ResultPositive", r.IdResultPositive))
                .Concat(Negatives.Where(r => r.Active).Select(r => undo(r.IdInvoiceDetailOutput, r.IdPedimentoDetailOutput, "ResultNegative", r.IdResultNegative)))
                .Where(o => o.PaymentDate >= startOutArrivingDate).ToList();
        }

        public void SetValuesBeforeReconciliation(ref EngineResultReport report, EngineScenario scenario, DateTime endDate, string ReportName)
        {
            // The report gets an id from the shared counter and is added to Reports, so
            // DeleteEngineResultReport can later remove it by that id.
            report.IdResultReport = ++lastId;
            Reports.Add(report);
        }

        public void SetValuesAfterReconciliation(EngineResultReport report, EngineScenario eScenario, DateTime EndTime, DateTime StartTime) { }
        /// <summary>
        /// Removes the report by id.
        /// </summary>
        public void DeleteEngineResultReport(EngineResultReport obj) { Reports.RemoveAll(r => r.IdResultReport == obj.IdResultReport); }

        /// <summary>Records the pedimento detail the positive result just inserted discharged, under its period.</summary>
        public void InsertResultPositiveToInventoryResult(int IdDetallesPedimento, DateTime Periodo)
        {
            // The inventory result takes the id of the last positive, so this must be called right
            // after InsertPositiveResult. DeleteResultPositiveToInventoryResult then removes it
            // using that positive's id.
            InventoryResults.Add(new EngineInventoryResult { IdInventoryResult = Positives.Last().IdResultPositive, IdPedimentoDetail = IdDetallesPedimento, Period = Periodo });
        }

        public void DeleteResultPositiveToInventoryResult(int IdInventoryResult) { InventoryResults.RemoveAll(r => r.IdInventoryResult == IdInventoryResult); }

        public IList<EngineInventoryResult> SearchSystemRollbackInventoryFreezing(int Year, int Month, string TaxID)
        {
            // Matches on the year and month of Period; the tax id is ignored.
            return InventoryResults.Where(r => r.Period.Year == Year && r.Period.Month == Month).ToList();
        }

        public IList<EngineInventoryNegative> SearchSystemRollbackInventoryNegative(int Year, int Month, string TaxID)
        {
            return InventoryNegatives.Where(r => r.Period.Year == Year && r.Period.Month == Month).ToList();
        }

        /// <summary>
        /// Removes by reference, so the object passed in must be one returned by the searches
        /// above.
        /// </summary>
        public void DeleteInventoryFreezing(EngineInventoryResult Obj) { InventoryResults.Remove(Obj); }
        public void DeleteInventoryNegative(EngineInventoryNegative obj) { InventoryNegatives.Remove(obj); }

        /// <summary>
        /// The indexers throw KeyNotFoundException for an id that is not stored.
        /// </summary>
        public EngineMeasureUnit SelectMeasureUnit(int IdMeasureUnit) { return Units[IdMeasureUnit]; }
        public string GetUnitText(int IdUnit) { return Units[IdUnit].Code; }
        public EngineMaterial SelectMaterial(int IdMaterial) { return Materials[IdMaterial]; }
        public string SelectMaterialById(int IdMaterial) { return Materials[IdMaterial].Code; }
        public EngineMaterialStructure SelectMaterialStructure(int IdMaterialStructure) { return Structures.First(s => s.IdMaterialStructure == IdMaterialStructure); }
        /// <summary>
        /// Gives text such as "MOD-1 &gt; COMP-1": the parent's code, then the component's code.
        /// </summary>
        public string GetMaterialStructureText(EngineMaterialStructure structure) { return SelectMaterialById(structure.IdParentMaterial) + " > " + SelectMaterialById(structure.IdMaterial); }

        // Not called by the Engine's reconciliation and rollbacks.
        public IList<EngineStockInput> SearchInputsForOutput(string SearchBy, int IdMaterial, DateTime InvoiceDate, char DestinationType, bool ValidateSaleInvoiceDate, DateTime SaleInvoiceDate) { throw new NotSupportedException(); }
        public IList<EngineResultPositive> GetPositiveResultsByInputPedimentoDetail(int IdPedimentoDetailInput) { throw new NotSupportedException(); }
        public IList<EngineResultNegative> GetNegativeResultsByOutputInvoiceDetail(int IdInvoiceDetailOutput) { throw new NotSupportedException(); }
        public IList<EngineResultNegative> GetNegativeResults() { throw new NotSupportedException(); }
        public IList<EngineResultPositive> GetPositiveResultsByOutputInvoiceDetail(int IdInvoiceDetailOutput) { throw new NotSupportedException(); }
        public IList<EngineStockOutput> SearchSystemReconciliationOutputs(DateTime StartDate, DateTime EndDate, string SearchOutputsIEFBy, string SearchOutputsCTMBy) { throw new NotSupportedException(); }
        public EngineImportExportFormDetail SelectImportExportFormDetail(int IdImportExportFormDetail) { throw new NotSupportedException(); }
        public EngineImportExportForm SelectImportExportForm(int IdImportExporForm) { throw new NotSupportedException(); }
        public EngineInvoiceDetail SelectInvoiceDetail(int IdInvoiceDetail) { throw new NotSupportedException(); }
        public EngineInvoice SelectInvoice(int IdInvoice) { throw new NotSupportedException(); }
        public IList<EngineMaterialStructure> GetBillOfMaterialsInventory(int IdMaterial, DateTime date, string FreezeMode) { throw new NotSupportedException(); }
    }
}
