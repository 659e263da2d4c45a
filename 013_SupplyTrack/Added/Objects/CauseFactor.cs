// Written for the build: no first-commit file holds CauseFactor; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class CauseFactor
    {
        public string Culture { get; set; }
        public string IdActor { get; set; }
        public int IdCauseFactor { get; set; } = -1;
        public string Description { get; set; }
        public string IdModule { get; set; }
    }
}
