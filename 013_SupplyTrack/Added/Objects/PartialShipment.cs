// Written for the build: no first-commit file holds PartialShipment; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class PartialShipment
    {
        public bool Compra { get; set; }
        public string Containers { get; set; }
        public int IdCompania { get; set; } = -1;
        public int IdContainer { get; set; } = -1;
        public int IdCountry { get; set; } = -1;
        public int IdEntryNumber { get; set; } = -1;
        public int? IdPartialShipment { get; set; }
        public int IdPrepedimento { get; set; } = -1;
        public int? IdTransportista { get; set; }
        public string ITN { get; set; }
        public string PlateNumber { get; set; }
        public int? ShipmentNumber { get; set; }
    }
}
