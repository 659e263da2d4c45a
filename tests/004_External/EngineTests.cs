/*
 * Runs the reconciliation Engine against InMemoryEngineData. The data is one bill of materials in
 * which each model piece takes 0.5 kg of a part plus 0.05 kg of scrap, a single part input of
 * 10,000 g, and export outputs dated in December 2024. The tests check positive results and the
 * balance updates they cause, a shortfall that gives a negative result, rollback of a
 * reconciliation and of an inventory freeze, scrap listed on an invoice line, an expired
 * pedimento, a run with no outputs, and the spreadsheet XML export. xUnit makes a new instance for
 * each test, so every test writes to its own log, whose text is searched for error and warning
 * markers.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using InventoryEngine.Shared.Reconciliation;
using InventoryEngine.Shared.Tools;
using Xunit;

namespace SupplyTrack.Tests.InventoryEngine
{
    public class EngineTests
    {
        /// <summary>
        /// Ids for units and materials shared by Sample, Output and the assertions. They only need
        /// to be distinct keys.
        /// </summary>
        const int PZA = 1, KG = 2, G = 3, MODEL = 10, PART = 20, SCRAP = 30;
        /// <summary>
        /// The reconciliation period. The output is paid on Dec 10, inside it. The input was paid
        /// on Nov 4, before the output's Dec 9 invoice date, which is what lets the in-memory input
        /// search return it.
        /// </summary>
        static readonly DateTime Start = new DateTime(2024, 12, 1), End = new DateTime(2024, 12, 31);
        readonly StringWriter log = new StringWriter();

        // A model exported in pieces whose bill of materials takes 0.5 kg of a part (+0.05 kg scrap) per piece;
        // the part was imported by a pedimento of 10,000 g.
        static InMemoryEngineData Sample(double exportedPieces, DateTime? expiration = null)
        {
            var data = new InMemoryEngineData();
            data.Units[PZA] = new EngineMeasureUnit { Code = "PZA", AnnexCode = "6" };
            data.Units[KG] = new EngineMeasureUnit { Code = "KG", AnnexCode = "1" };
            data.Units[G] = new EngineMeasureUnit { Code = "G" };
            data.Materials[MODEL] = new EngineMaterial { Code = "MOD-1", Name = "Arnes" };
            data.Materials[PART] = new EngineMaterial { Code = "COMP-1", Name = "Cobre" };
            data.Materials[SCRAP] = new EngineMaterial { Code = "SC", Name = "Desperdicio" };
            // Only KG to G is stored for the part, with factor 1000. G to KG is found through the
            // reverse lookup as 1/1000.
            data.Conversions[Tuple.Create(PART, KG, G)] = 1000;
            data.Structures.Add(new EngineMaterialStructure { IdMaterialStructure = 50, IdCompany = 1, IdParentMaterial = MODEL, IdMaterial = PART,
                IdUnit = KG, RequiredQuantity = 0.5, ScrapQuantity = 0.05, APScrap = 10 });
            data.Inputs.Add(new EngineStockInput { IdMaterial = PART, IdPedimentoDetail = 100, IdInvoiceDetail = 200, NumeroPedimento = "24 47 3001 4000123",
                PaymentDate = new DateTime(2024, 11, 4), ExpirationDate = expiration, InitialQuantity = 10000, AvailableQuantity = 10000, IdUnit = G });
            // The invoice detail balance is kept apart from the input's AvailableQuantity. Both
            // start at 10,000 g and both must drop by the same amount.
            data.InvoiceDetailBalance[200] = 10000;
            // A count of 0 leaves the output list empty for the scrap and no-output tests.
            if (exportedPieces > 0)
                data.Outputs.Add(Output(MODEL, "MOD-1", exportedPieces, PZA, 400, 300));
            return data;
        }

        static EngineStockOutput Output(int material, string code, double quantity, int unit, int invoiceDetail, int pedimentoDetail)
        {
            // Every output here is an ExportForm with code "RT", paid Dec 10. The scenario item
            // sets no OutputCode, so the in-memory export query accepts it whatever its code.
            return new EngineStockOutput { IdCompany = 1, IdMaterial = material, MaterialCode = code, InitialQuantity = quantity, AvailableQuantity = quantity,
                IdUnit = unit, Type = EngineOutputType.ExportForm, Code = "RT", InvoiceNumber = "F-" + invoiceDetail, DestinationType = Engine.FOREIGN,
                InvoiceDate = new DateTime(2024, 12, 9), PaymentDate = new DateTime(2024, 12, 10), IdInvoiceDetail = invoiceDetail, IdPedimentoDetail = pedimentoDetail };
        }

        Engine NewEngine(InMemoryEngineData data)
        {
            var scenario = new EngineScenario();
            // A single scenario item covers export-form outputs. Leaving OutputCode unset keeps
            // the in-memory query from filtering by code.
            scenario.Items.Add(new EngineScenarioItem { OutputType = EngineOutputType.ExportForm, InputCode = "IN", SearchDateImportIndividual = "PAD" });
            // Company 1 matches the IdCompany of the structure and of the outputs.
            return new Engine(data, new Logger(log), new ProgressMeter()) { Scenario = scenario, IdCompany = 1 };
        }

        [Fact]
        public void ReconciliationDischargesExportThroughBillOfMaterialsWithConversionAndScrap()
        {
            var data = Sample(10);
            NewEngine(data).SystemReconciliation(Start, End, false, "Diciembre");

            EngineResultPositive result = Assert.Single(data.Positives);
            Assert.Equal(PART, result.IdMaterial);
            Assert.Equal(50, result.IdMaterialStructure);
            Assert.Equal(5500, result.RequiredQuantity, 6);          // 10 pz x (0.5 + 0.05) kg, in g
            Assert.Equal(G, result.IdUnit);
            // A factor of 1000 is the KG to G conversion that turns the bill's kg quantity into
            // the input's grams.
            Assert.Equal(1000, result.FactorBOMtoPart, 6);
            Assert.Equal("BOM_DISCHARGE", result.DischargeType);
            // 10,000 − 5,500 = 4,500 g left in both the input and its invoice detail, while the 10
            // exported pieces are fully discharged to 0.
            Assert.Equal(4500, data.Inputs[0].AvailableQuantity, 6);
            Assert.Equal(4500, data.InvoiceDetailBalance[200], 6);
            Assert.Equal(0, data.Outputs[0].AvailableQuantity, 6);
            Assert.Empty(data.Negatives);
            // One inventory result is recorded, filed under the period's end date.
            Assert.Equal(End, Assert.Single(data.InventoryResults).Period);
            Assert.DoesNotContain("[E]", log.ToString());       // the engine logs an output's exception and goes on
        }

        [Fact]
        public void ShortfallGivesNegativeResultForTheMissingPart()
        {
            var data = Sample(30);                                     // needs 16,500 g, 10,000 g available
            NewEngine(data).SystemReconciliation(Start, End, false, "Diciembre");

            // The positive result takes all 10,000 g that were available.
            Assert.Equal(10000, Assert.Single(data.Positives).RequiredQuantity, 6);
            EngineResultNegative negative = Assert.Single(data.Negatives);
            Assert.Equal(PART, negative.IdMaterial);
            // The missing 16,500 − 10,000 = 6,500 g are reported as 6.5 in KG, the unit of the
            // bill of materials.
            Assert.Equal(6.5, negative.RequiredQuantity, 6);
            Assert.Equal(KG, negative.IdUnit);
            Assert.Equal("No balance available", negative.Reason);
            Assert.Equal(0, data.Inputs[0].AvailableQuantity, 6);
            Assert.Contains("[W] No balance available", log.ToString());
        }

        [Fact]
        public void SystemRollbackUndoesTheReconciliation()
        {
            var data = Sample(30);
            Engine engine = NewEngine(data);
            engine.SystemReconciliation(Start, End, false, "Diciembre");
            // Zeroing the output's balance shows that rollback restores the full 30 pieces, not
            // whatever balance it found.
            data.Outputs[0].AvailableQuantity = 0;

            engine.SystemRollback(Start, "PAD", "PRD", 1, "C", null, 0);

            Assert.Empty(data.Positives);
            Assert.Empty(data.Negatives);
            Assert.Empty(data.InventoryResults);
            Assert.Equal(10000, data.Inputs[0].AvailableQuantity, 6);
            Assert.Equal(10000, data.InvoiceDetailBalance[200], 6);
            Assert.Equal(30, data.Outputs[0].AvailableQuantity, 6);
            // Nothing active is left to undo, so a second rollback raises EngineError.
            Assert.Throws<EngineError>(() => engine.SystemRollback(Start, "PAD", "PRD", 1, "C", null, 0));
        }

        [Fact]
        public void SystemRollbackInventoryFreezingDeletesThePeriodOnly()
        {
            var data = Sample(10);
            Engine engine = NewEngine(data);
            engine.SystemReconciliation(Start, End, false, "Diciembre");
            // Adds one negative in December and one in November. Only the December one falls in
            // the month being rolled back.
            data.InventoryNegatives.Add(new EngineInventoryNegative { IdInventoryNegative = 1, Period = End });
            data.InventoryNegatives.Add(new EngineInventoryNegative { IdInventoryNegative = 2, Period = new DateTime(2024, 11, 30) });
            // Commits is read now so that the freeze rollback can be shown to commit exactly once.
            int commits = data.Commits;

            // The in-memory searches select by the year and month of Period and ignore the tax id.
            engine.SystemRollbackInventoryFreezing(2024, 12, "ABC010101AB1", Start);

            Assert.Empty(data.InventoryResults);
            Assert.Equal(2, Assert.Single(data.InventoryNegatives).IdInventoryNegative);
            Assert.Equal(commits + 1, data.Commits);
            // Nothing is left for December, so repeating the call throws.
            Assert.Throws<EngineError>(() => engine.SystemRollbackInventoryFreezing(2024, 12, "ABC010101AB1", Start));
        }

        [Fact]
        public void ScrapInvoiceLineDischargesItsScrapOnce()
        {
            var data = Sample(0);
            // Adds a scrap-material output on invoice detail 401. SCRAP has no bill of materials,
            // so its part can only come from the scrap listed for that invoice detail.
            data.Outputs.Add(Output(SCRAP, "SC", 1, PZA, 401, 301));
            var scrap = new EngineScrapByInvoice { IdScrapByInvoice = 7, IdMaterial = PART, IdMeasureUnit = G, RequiredQty = 200, ScrapQty = 20 };
            data.ScrapByInvoiceDetail[401] = new[] { scrap }.ToList();
            Engine engine = NewEngine(data);

            engine.SystemReconciliation(Start, End, false, "Diciembre");

            EngineResultPositive result = Assert.Single(data.Positives);
            // 200 required + 20 scrap = 220 g, all in G with factor 1, which leaves 10,000 − 220 =
            // 9,780 g in the input.
            Assert.Equal(220, result.RequiredQuantity, 6);
            Assert.Equal("DIRECT_DISCHARGE", result.DischargeType);
            // The flag is set on this same object, because the in-memory data stores and updates
            // the list the test built.
            Assert.True(scrap.Discharged);
            Assert.Equal(9780, data.Inputs[0].AvailableQuantity, 6);
        }

        [Fact]
        public void ExpiredPedimentoIsNotDischarged()
        {
            // The pedimento expires on Dec 1, before the output's Dec 9 invoice date. Nothing is
            // discharged, and the negative reason ends with the pedimento number.
            var data = Sample(10, expiration: new DateTime(2024, 12, 1));
            NewEngine(data).SystemReconciliation(Start, End, false, "Diciembre");

            Assert.Empty(data.Positives);
            Assert.Equal(10000, data.Inputs[0].AvailableQuantity, 6);
            Assert.Contains(data.Negatives, n => n.Reason.Contains("expired") && n.Reason.EndsWith("24 47 3001 4000123"));
        }

        [Fact]
        public void ReconciliationWithoutOutputsStopsAndDropsItsReport()
        {
            var data = Sample(0);
            Engine engine = NewEngine(data);

            // With no outputs in the period the run throws EngineError and sets NotAvailableData.
            // The report it created is removed again, so Reports is empty.
            Assert.Throws<EngineError>(() => engine.SystemReconciliation(Start, End, true, "Diciembre"));
            Assert.True(engine.NotAvailableData);
            Assert.Empty(data.Reports);
        }

        [Fact]
        public void CreateExcelDocWritesTheDataSet()
        {
            var table = new DataTable("outputs");
            table.Columns.Add("Pedimento", typeof(string));
            table.Columns.Add("Partida", typeof(int));
            table.Columns.Add("Fecha", typeof(DateTime));
            table.Columns.Add("Cantidad", typeof(double));
            table.Rows.Add("24 47 3001 4000123", 1, new DateTime(2024, 12, 10), 5500.5);
            // The DBNull quantity must give a cell with no Data element, which the final assertion
            // reads as null.
            table.Rows.Add("24 47 3001 4000124", 2, new DateTime(2024, 12, 11), DBNull.Value);
            var ds = new DataSet();
            ds.Tables.Add(table);
            string path = Path.Combine(Path.GetTempPath(), "engine_" + Guid.NewGuid() + ".xls");

            Engine.CreateExcelDoc(ds, path, "outputs");

            // The export is SpreadsheetML XML despite the .xls extension, so it is read with
            // XDocument in that namespace.
            XNamespace ss = "urn:schemas-microsoft-com:office:spreadsheet";
            XElement sheet = XDocument.Load(path).Root.Element(ss + "Worksheet");
            // The file is deleted right after loading, before any assertion can fail and leave it
            // behind.
            File.Delete(path);
            Assert.Equal("outputs", (string)sheet.Attribute(ss + "Name"));
            var rows = sheet.Element(ss + "Table").Elements(ss + "Row").Select(r => r.Elements(ss + "Cell").Select(c => c.Element(ss + "Data")).ToList()).ToList();
            Assert.Equal(new[] { "Pedimento", "Partida", "Fecha", "Cantidad" }, rows[0].Select(d => d.Value));
            // Cell types follow the column types: string becomes String, int and double become
            // Number, and DateTime becomes DateTime written in ISO form.
            Assert.Equal(new[] { "String", "Number", "DateTime", "Number" }, rows[1].Select(d => (string)d.Attribute(ss + "Type")));
            Assert.Equal(new[] { "24 47 3001 4000123", "1", "2024-12-10T00:00:00", "5500.5" }, rows[1].Select(d => d.Value));
            Assert.Null(rows[2][3]);
        }
    }
}
