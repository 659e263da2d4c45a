// Written for the build: no first-commit file holds SubMaquila; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class SubMaquila
    {
        public int IdReceptionDetail { get; set; } = -1;
        public int IdSubMaquilaMovement { get; set; } = -1;
        public int IdSupplier { get; set; }
        public string ProcessDescription { get; set; }
    }
}
