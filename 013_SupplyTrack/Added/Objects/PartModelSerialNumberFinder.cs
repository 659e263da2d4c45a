// Written for the build: no first-commit file holds PartModelSerialNumberFinder; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class PartModelSerialNumberFinder
    {
        public int IdInvoiceDetail { get; set; } = -1;
        public int IdPackingListDetail { get; set; } = -1;
        public int IdPart { get; set; } = -1;
        public bool PackageIdentifierRelated { get; set; }
        public bool? Sent { get; set; }
        public string SerialNumber { get; set; }
    }
}
