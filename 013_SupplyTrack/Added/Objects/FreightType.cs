// Written for the build: no first-commit file holds FreightType; its members are the ones its callers use (the freight
// type lists of ShipmentTraficoPEPO and ShipmentTraficoPOPD bind Description and IdFreightType).
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class FreightType
    {
        public int IdFreightType { get; set; } = -1;
        public string Description { get; set; }
        public string Culture { get; set; }
    }
}
