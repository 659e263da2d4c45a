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
    }
}
