// Written for the build: no first-commit file holds DischargeScenario; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class DischargeScenario
    {
        public int IdCompany { get; set; } = -1;
        /// <summary>The PresetCode a scenario row holds for a preset: the preset's name; null for None.</summary>
        public string preset(SupplyTrack.Enums.DischargeScenarioPreset preset)
        {
            return preset == SupplyTrack.Enums.DischargeScenarioPreset.None ? null : preset.ToString();
        }
        public string PresetCode { get; set; }
        public int? IdScenario { get; set; }
        public string Name { get; set; }
    }
}
