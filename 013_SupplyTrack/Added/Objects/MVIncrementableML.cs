// Written for the build: no first-commit file holds MVIncrementableML; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class MVIncrementableML
    {
        public int IdMVIncrementableML { get; set; }
        public string DescripcionDefault { get; set; }
    }
}
