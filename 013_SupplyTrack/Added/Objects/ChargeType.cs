// Written for the build: no first-commit file holds ChargeType; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class ChargeType
    {
        public string Code { get; set; }
        public string Culture { get; set; }
        public string Description { get; set; }
        public int IdCatalogo { get; set; } = -1;
        public int IdChargeType { get; set; } = -1;
    }
}
