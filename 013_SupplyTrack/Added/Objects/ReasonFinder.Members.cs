// Written for the build: the members of ReasonFinder that its callers use and its first-commit file lacks.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    public partial class ReasonFinder
    {
        public string Culture { get; set; }
    }
}
