// Written for the build: no first-commit file holds SyncWindow; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public partial class SyncWindow
    {
        public bool Active { get; set; }
        public int IdSyncWindow { get; set; } = -1;
        public System.Guid ObjectGuid { get; set; }
    }
}
