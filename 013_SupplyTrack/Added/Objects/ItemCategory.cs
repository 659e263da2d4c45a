// Written for the build: no first-commit file holds ItemCategory; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class ItemCategory
    {
        public int IdItemCategory { get; set; } = -1;
        public string Name { get; set; }
        public string Culture { get; set; }
    }
}
