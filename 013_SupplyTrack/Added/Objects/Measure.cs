// Written for the build: no first-commit file holds Measure; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class Measure
    {
        public SupplyTrack.Objects.MeasureUnit MeasureUnit { get; set; }
        public decimal Quantity { get; set; }
    }
}
