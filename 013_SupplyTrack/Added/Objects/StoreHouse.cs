// Written for the build: no first-commit file holds StoreHouse; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class StoreHouse
    {
        public bool IsStoreHouseDefault { get; set; }
        public SupplyTrack.Objects.CompanyLocation Location { get; set; }
        public string StoreHouseName { get; set; }
        public SupplyTrack.Objects.StatusWMS Type { get; set; }
    }
}
