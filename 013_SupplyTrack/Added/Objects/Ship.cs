// Written for the build: no first-commit file holds Ship; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class Ship : Generic
    {
        public int IdCarrier3 { get; set; }
        public int IdShip { get; set; }
        public string ShipName { get; set; }
        public string Name { get { return ShipName; } }
    }
}
