// Written for the build: no first-commit file holds Storehouse; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class Storehouse
    {
        public string Culture { get; set; }
        public int IdLocation { get; set; } = -1;
        public int IdStatusWMS { get; set; } = -1;
        public int IdStorehouse { get; set; } = -1;
        public bool IsDefault { get; set; }
        public string StatusWMSName { get; set; }
        public string StorehouseName { get; set; }
    }
}
