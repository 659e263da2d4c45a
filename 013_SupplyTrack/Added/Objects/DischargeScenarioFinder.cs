// Written for the build: no first-commit file holds DischargeScenarioFinder; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class DischargeScenarioFinder
    {
        public int IdCompany { get; set; } = -1;
        public bool Active { get; set; }
        public string Name { get; set; }
    }
}
