/*
 * Collects the outcome of one discharge run: counts, option flags, ids and three result lists. It
 * holds no logic of its own.
 */
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects.Discharge
{
    public class DSummary
    {
        public int InputsUsedCount;
        public int SubstitutesUsedCount;
        public int ExplosionsCount;
        public string Type;
        /// <summary>
        /// Nullable, so "not set" stays distinct from false.
        /// </summary>
        public bool? DischargeByBOM;
        public int IdDischarge;
        public int IdPais;

        private bool OnlyDirectDischarge1;
        private bool ConsumptionWS1;
        private bool ConsiderProcurementType1;

        public bool OnlyDirectDischarge { get => OnlyDirectDischarge1; set => OnlyDirectDischarge1 = value; }
        public bool ConsumptionWS { get => ConsumptionWS1; set => ConsumptionWS1 = value; }
        public bool ConsiderProcurementType { get => ConsiderProcurementType1; set => ConsiderProcurementType1 = value; }
        /// <summary>
        /// The readonly lists are created empty with each instance. Callers add to them, but the
        /// references cannot be replaced.
        /// </summary>
        public readonly List<DResultDischarged> DischargedResults = new List<DResultDischarged>();
        public readonly List<DResultNotDischarged> NotDischargedResults = new List<DResultNotDischarged>();
        public readonly List<DStockInput> RegimeChanges = new List<DStockInput>();
    }
}
