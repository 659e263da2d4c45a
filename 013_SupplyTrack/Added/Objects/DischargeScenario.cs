// Written for the build: no first-commit file holds DischargeScenario; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class DischargeScenario
    {
        public int IdCompany { get; set; } = -1;
        public object preset(SupplyTrack.Enums.DischargeScenarioPreset p0) { throw new NotImplementedException(); }
        public string PresetCode { get; set; }
    }
}
