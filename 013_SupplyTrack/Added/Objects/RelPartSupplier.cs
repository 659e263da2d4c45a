// Written for the build: no first-commit file holds RelPartSupplier; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class RelPartSupplier
    {
        public int IdPartSupplier { get; set; } = -1;
        public int IdPart { get; set; } = -1;
        public int IdSupplier { get; set; } = -1;
        public string NumberPart { get; set; }
        public string DescriptionPart { get; set; }
        public string NumberSupplier { get; set; }
        public string Supplier { get; set; }
    }
}
