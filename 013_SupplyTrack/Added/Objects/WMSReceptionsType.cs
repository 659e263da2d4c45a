// Written for the build: no first-commit file holds WMSReceptionsType; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class WMSReceptionsType
    {
        public string Log2 { get; set; }
        public List<SupplyTrack.Objects.WMSReceptionHeader> WMSReception { get; set; }
    }
}
