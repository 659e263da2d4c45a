// Written for the build: no first-commit file holds OcurrenceProbability; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class OcurrenceProbability
    {
        public string Culture { get; set; }
        public string DisplayName { get; set; }
        public int IDOcurrenceProbability { get; set; }
    }
}
