// Written for the build: no first-commit file holds UnitMeasure; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class UnitMeasure
    {
        public string Code { get; set; }
        public string Culture { get; set; }
        public int IdCatalogo { get; set; } = -1;
    }
}
