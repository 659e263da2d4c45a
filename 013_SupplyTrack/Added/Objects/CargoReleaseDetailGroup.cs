// Written for the build: no first-commit file holds CargoReleaseDetailGroup; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class CargoReleaseDetailGroup
    {
        public int IdDestinationLocation { get; set; } = -1;
        public int IdPackinglist { get; set; } = -1;
        // shown by Pag_SearchCargoRelease: the destination location's description and the packing list's equipment (none: warehouse merchandise)
        public string DestinationLocation { get; set; }
        public string EquipmentNumber { get; set; }
        public IList<SupplyTrack.Objects.CargoReleaseDetails> LstCargoReleaseDetails { get; set; }
    }
}
