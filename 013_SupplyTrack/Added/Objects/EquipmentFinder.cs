// Written for the build: no first-commit file holds EquipmentFinder; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class EquipmentFinder
    {
        public string Code { get; set; }
        public string Culture { get; set; }
        public int IdCatalogo { get; set; } = -1;
        public int IdCompania { get; set; } = -1;
        public int IdEquipment { get; set; } = -1;
        public int? Transaction { get; set; }
    }
}
