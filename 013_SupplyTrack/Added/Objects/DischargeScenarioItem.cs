// Written for the build: no first-commit file holds DischargeScenarioItem; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class DischargeScenarioItem
    {
        /// <summary>The item's id (Pag_DischargeScenarios' grid key, DeleteDischargeScenarioItembyID).</summary>
        public int IdScenarioItem { get; set; }
        public int IdCode { get; set; }
        public int IdScenario { get; set; }
        /// <summary>The clave de pedimento as the code lists show it (the reports filter by this text).</summary>
        public string CodeView { get; set; }
    }
}
