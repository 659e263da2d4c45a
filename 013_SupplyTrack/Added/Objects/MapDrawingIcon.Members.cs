// Written for the build: the members of MapDrawingIcon that its callers use and its first-commit file lacks.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    public partial class MapDrawingIcon
    {
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public string Type { get; set; }
    }
}
