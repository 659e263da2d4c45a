// Written for the build: no first-commit file holds ListDocument; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class ListDocument
    {
        public string Folio { get; set; }
    }
}
