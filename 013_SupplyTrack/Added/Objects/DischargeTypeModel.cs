// Written for the build: no first-commit file holds DischargeTypeModel; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class DischargeTypeModel
    {
        public bool Active { get; set; }
        public string Code { get; set; }
        /// <summary>The type's id and the text DischargeReport's list shows ("row / code / custom destination").</summary>
        public int IdDischargeType { get; set; }
        public string RowNumberFormat_Code_CustomDestination { get; set; }
    }
}
