// Written for the build: no first-commit file holds TransportDocument; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class TransportDocument
    {
        public string BLHouse { get; set; }
        public string BLMaster { get; set; }
        public string CarrierName { get; set; }
        public string CarrierNumber { get; set; }
        public string CityDestination { get; set; }
        public string CityOrigin { get; set; }
        public string ContainerType { get; set; }
        public string CountryDestination { get; set; }
        public string CountryOrigin { get; set; }
        public string DestinationLocationNumber { get; set; }
        public string DestinationNumber { get; set; }
        public string LOCODEDestination { get; set; }
        public string LOCODEOrigin { get; set; }
        public string ShipperName { get; set; }
        public string ShipperNumber { get; set; }
        public string TypeOfTransport { get; set; }
        public string TypeOperation { get; set; }
    }
}
