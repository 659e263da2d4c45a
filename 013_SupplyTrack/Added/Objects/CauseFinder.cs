// Written for the build: no first-commit file holds CauseFinder; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class CauseFinder
    {
        public string Culture { get; set; }
        public string Description { get; set; }
    }
}
