// Written for the build: no first-commit file holds DischargePeriodModel; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class DischargePeriodModel
    {
        public bool Active { get; set; }
        public string Code { get; set; }
        /// <summary>The period's id and the text DischargeReport's list shows.</summary>
        public int IdDischargePeriod { get; set; }
        public string Code_Period { get; set; }
    }
}
