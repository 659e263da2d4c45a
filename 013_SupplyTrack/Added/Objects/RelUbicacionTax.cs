// Written for the build: no first-commit file holds RelUbicacionTax; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class RelUbicacionTax
    {
        public bool? Default { get; set; }
        public int IdUbicacion { get; set; } = -1;
        public int IdTax { get; set; }
    }
}
