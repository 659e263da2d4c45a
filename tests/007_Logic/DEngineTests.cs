/*
 * Runs the discharge engine against an in-memory list of stock entries for one material.
 * StockEngine overrides every hook: entries come from Stock in insertion order, with no elements
 * or substitutes and 1:1 unit conversion. Expiry comes from ExpiredPedimentos, and the persist
 * hooks do nothing. The engine lowers CurrentQuantity on the entry objects themselves, so the
 * tests read balances straight from Stock and results from the DSummary passed in.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SupplyTrack.Objects.Discharge;
using Xunit;

namespace SupplyTrack.Tests.Logic
{
    /// <summary>The discharge engine on a small stock kept in memory (no bill of materials, no substitutes).</summary>
    public class DEngineTests
    {
        private class StockEngine : DEngine
        {
            public readonly List<DStockInput> Stock = new List<DStockInput>();
            public readonly HashSet<int> ExpiredPedimentos = new HashSet<int>();

            /// <summary>
            /// Exposes the protected system_discharge; its return value is the quantity left
            /// undischarged.
            /// </summary>
            public double Discharge(DSummary summary, DStockOutput output) { return system_discharge(summary, output); }

            protected override IList<DStockInput> search_inputs(DSummary summary, DMaterial material, DStockOutput output)
            {
                // Keeps list order, so entries are used in the order they were added.
                return Stock.Where(i => i.IdMaterial == material.IdMaterial).ToList();
            }
            protected override IList<DSubstitute> get_element_substitutes(DSummary summary, DElement element, DateTime date) { return new List<DSubstitute>(); }
            protected override IList<DElement> get_material_elements(DSummary summary, DMaterial material, DateTime date) { return new List<DElement>(); }
            protected override double get_conversion_factor(DSummary summary, DMaterial material, int idUnitSource, int idUnitTarget) { return 1; }
            protected override DInputExpired get_expiration_date(int idPedimento)
            {
                // Expired entries get yesterday's date and all others DateTime.MinValue, which the
                // tests expect to mean not expired.
                return new DInputExpired { IdPedimento = idPedimento, ExpiredDate = ExpiredPedimentos.Contains(idPedimento) ? DateTime.Today.AddDays(-1) : DateTime.MinValue };
            }
            protected override DUnitMaterial get_unit(int idUnit) { return new DUnitMaterial { Unit = "PZA" }; }
            protected override DMaterialName get_material(int idMaterial) { return new DMaterialName { MaterialName = "M" + idMaterial }; }
            protected override void persist_input_current_quantity(DSummary summary, DStockInput stockInput) { }
            protected override void persist_discharge_result(DSummary summary, DResultDischarged result) { }
            protected override void persist_not_discharge_result(DSummary summary, DResultNotDischarged result) { }
            /// <summary>
            /// The automatic paths throw, so a test fails if the engine takes them.
            /// </summary>
            protected override IList<DStockInput> Automatic_search_inputs(DSummary summary, DMaterial material, DStockOutput output) { throw new NotSupportedException(); }
            protected override double Automatic_System_Discharge(DSummary summary, DStockOutput output, DMaterial material, double quantity, int idUnit) { throw new NotSupportedException(); }
        }

        private static DStockInput Input(int idPedimento, double quantity)
        {
            // Every entry is material 7 in unit 1 and starts full.
            return new DStockInput { IdPedimento = idPedimento, IdMaterial = 7, Quantity = quantity, CurrentQuantity = quantity, IdUnit = 1 };
        }

        private static DStockOutput Output(double quantity)
        {
            return new DStockOutput { IdMaterial = 7, Quantity = quantity, IdUnit = 1, EffectiveDate = DateTime.Today };
        }

        [Fact]
        public void Discharge_TakesTheEntriesInOrderUntilTheOutputIsCovered()
        {
            var engine = new StockEngine();
            engine.Stock.Add(Input(1, 6));
            engine.Stock.Add(Input(2, 6));
            var summary = new DSummary();

            // The 10 is taken as 6 from entry 1, leaving 0, and 4 from entry 2, leaving 2. Nothing
            // is left undischarged.
            double notDischarged = engine.Discharge(summary, Output(10));

            Assert.Equal(0, notDischarged);
            Assert.Equal(new[] { 0d, 2d }, engine.Stock.Select(i => i.CurrentQuantity));
            Assert.Equal(new[] { 6d, 4d }, summary.DischargedResults.Select(r => r.RequiredQuantity));
            Assert.Equal(new[] { 6d, 6d }, summary.DischargedResults.Select(r => r.PreviousQuantity));
            Assert.Empty(summary.NotDischargedResults);
        }

        [Fact]
        public void Discharge_SkipsAnExpiredEntryAndLeavesItsBalance()
        {
            var engine = new StockEngine();
            engine.Stock.Add(Input(1, 5));
            engine.Stock.Add(Input(2, 5));
            engine.ExpiredPedimentos.Add(1);
            var summary = new DSummary();

            // Entry 1 is expired, so it is skipped and gets a not-discharged record. All 3 come
            // from entry 2, which drops from 5 to 2, and the return value is still 0.
            double notDischarged = engine.Discharge(summary, Output(3));

            Assert.Equal(0, notDischarged);
            Assert.Equal(new[] { 5d, 2d }, engine.Stock.Select(i => i.CurrentQuantity));
            Assert.Equal(2, summary.DischargedResults.Single().Input.IdPedimento);
            Assert.Equal("There is balance but expired", summary.NotDischargedResults.Single().Reason);
        }
    }
}
