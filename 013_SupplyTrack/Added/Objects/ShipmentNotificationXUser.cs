// Written for the build: no first-commit file holds ShipmentNotificationXUser; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class ShipmentNotificationXUser
    {
        public int IdShipment { get; set; } = -1;
        public string Login { get; set; }
        public int NewMessages { get; set; }
    }
}
