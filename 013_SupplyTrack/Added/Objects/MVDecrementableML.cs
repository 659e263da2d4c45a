// Written for the build: no first-commit file holds MVDecrementableML; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class MVDecrementableML
    {
        public int IdMVDecrementableML { get; set; }
        public string DescripcionDefault { get; set; }
    }
}
