// Written for the build: no first-commit file holds ReleaseOrderEvent; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class ReleaseOrderEvent
    {
        public string OrderAuthorization { get; set; }
        public string OrderConfirmation { get; set; }
        public string ShipmentAuthorization { get; set; }
        public string ShipmentConfirmation { get; set; }
    }
}
