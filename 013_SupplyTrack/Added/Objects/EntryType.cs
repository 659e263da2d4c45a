// Written for the build: no first-commit file holds EntryType; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class EntryType : Brimelor.Shared.ORM.CodeDesc
    {
        public int IdEntryType { get; set; } = -1;
    }
}
