// Written for the build: no first-commit file holds EntryType; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class EntryType
    {
        public string Culture { get; set; }
    }
}
