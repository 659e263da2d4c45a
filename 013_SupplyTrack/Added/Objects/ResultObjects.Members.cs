// Written for the build: the members of ResultObjects that its callers use and its first-commit file lacks.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    public partial class ResultObjects
    {
        public bool Band { get; set; }
        public bool GET { get; set; }
        public int IdObject1 { get; set; } = -1;
    }
}
