// Written for the build: no first-commit file holds FDAStorageStatus; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class FDAStorageStatus
    {
        public int IdFDAStorageStatus { get; set; } = -1;
        public string Description { get; set; }
    }
}
