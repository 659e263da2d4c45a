// Written for the build: no first-commit file holds MeasureUnit; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class MeasureUnit
    {
        public string CustomCode { get; set; }
        public string Name { get; set; }
        public SupplyTrack.Objects.MeasureType Type { get; set; }
    }
}
