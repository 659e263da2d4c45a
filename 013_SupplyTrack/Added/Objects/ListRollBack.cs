// Written for the build: no first-commit file holds ListRollBack; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class ListRollBack
    {
        public int Id { get; set; } = -1;
        public string Type { get; set; }
    }
}
