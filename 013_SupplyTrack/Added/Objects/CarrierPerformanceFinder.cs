// Written for the build: no first-commit file holds CarrierPerformanceFinder; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class CarrierPerformanceFinder
    {
        public int IdCompany { get; set; }
        public int IdLocation { get; set; }
        public int IdOperationType { get; set; }
        public int IdTransportSupplier { get; set; }
        public string Type { get; set; }
        public int Year { get; set; }
    }
}
