// Written for the build: no first-commit file holds PartialShipmentFTP; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class PartialShipmentFTP
    {
        public int IdCustomBroker { get; set; } = -1;
        public int IdPartialShipment { get; set; } = -1;
    }
}
