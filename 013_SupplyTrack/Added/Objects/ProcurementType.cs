// Written for the build: no first-commit file holds ProcurementType; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class ProcurementType
    {
        public int IdProcurementType { get; set; } = -1;
        public string Procurementtype { get; set; }
        public string Culture { get; set; }
    }
}
