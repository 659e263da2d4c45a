// Written for the build: no first-commit file holds FDACodes; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class FDACodes
    {
        public string Code { get; set; }
        public string Culture { get; set; }
        public string Description { get; set; }
        public int IdCatalogo { get; set; } = -1;
        public int IdFDAMeasurementUnit { get; set; } = -1;
    }
}
