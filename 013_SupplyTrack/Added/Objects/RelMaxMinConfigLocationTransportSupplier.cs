// Written for the build: no first-commit file holds RelMaxMinConfigLocationTransportSupplier; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class RelMaxMinConfigLocationTransportSupplier
    {
        public int IdRelMaxMinConfigLocation { get; set; } = -1;
        public int IdTransportSupplier { get; set; } = -1;
        public string Name { get; set; }
        public string Number { get; set; }
    }
}
