// Written for the build: no first-commit file holds TransactionPoint; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class TransactionPoint
    {
        public string City { get; set; }
        public string Country { get; set; }
        public bool Exception { get; set; }
        public double? Latitude { get; set; }
        public double? Longitude { get; set; }
        public string State { get; set; }
        public string Status { get; set; }
        public string TransportType { get; set; }
    }
}
