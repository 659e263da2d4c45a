// Written for the build: no first-commit file holds CostCenter; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class CostCenter
    {
        public string CostCenterNumber { get; set; }
        public string Description { get; set; }
        public int IdCompany { get; set; } = -1;
        public int IdCostCenter { get; set; } = -1;
    }
}
