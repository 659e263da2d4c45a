// Written for the build: no first-commit file holds SuggestedEquipment; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public partial class SuggestedEquipment
    {
        public decimal AvailableVolume { get; set; }
        public decimal AvailableWeight { get; set; }
        public int Quantity { get; set; }
        public decimal WastedVolume { get; set; }
        public decimal WastedWeight { get; set; }
    }
}
