// Written for the build: the members of Entity that its callers use and its first-commit file lacks.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects.WSV2
{
    public partial class Entity
    {
        public string First { get; set; }
    }
}
