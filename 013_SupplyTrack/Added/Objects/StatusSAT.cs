// Written for the build: no first-commit file holds StatusSAT; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class StatusSAT
    {
        public int IdStatusSAT { get; set; } = -1;
    }
}
