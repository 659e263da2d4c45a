// Written for the build: no first-commit file holds Shipper; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class Shipper
    {
        public int IdShipper { get; set; }
        public string Number { get; set; }
    }
}
