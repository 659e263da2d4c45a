// Written for the build: no first-commit file holds SuggestedEquipment; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class SuggestedEquipment
    {
        public string AvailableVolume { get; set; }
        public string AvailableWeight { get; set; }
        public int Quantity { get; set; }
        public string WastedVolume { get; set; }
        public string WastedWeight { get; set; }
    }
}
