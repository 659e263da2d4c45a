// Written for the build: no first-commit file holds Dimension; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class Dimension
    {
        public SupplyTrack.Objects.Measure Height { get; set; }
        public SupplyTrack.Objects.Measure Length { get; set; }
        public SupplyTrack.Objects.Measure Width { get; set; }
    }
}
