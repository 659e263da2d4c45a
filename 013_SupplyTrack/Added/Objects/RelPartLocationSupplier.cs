// Written for the build: no first-commit file holds RelPartLocationSupplier; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class RelPartLocationSupplier
    {
        public int Frequency { get; set; }
        public int IdLocation { get; set; } = -1;
        public int IdPart { get; set; } = -1;
        public int IdSupplier { get; set; } = -1;
        public int ReceptionCounter { get; set; }
        public string NumberLocation { get; set; }
        public string NumberPart { get; set; }
        public string DescriptionPart { get; set; }
        public string NumberSupplier { get; set; }
        public string Supplier { get; set; }
    }
}
