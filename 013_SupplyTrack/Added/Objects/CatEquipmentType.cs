// Written for the build: no first-commit file holds CatEquipmentType; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class CatEquipmentType : Generic
    {
        public string Description { get; set; }
        public int IdCatalog { get; set; }
    }
}
