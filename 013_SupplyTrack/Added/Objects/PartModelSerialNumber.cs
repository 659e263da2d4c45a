// Written for the build: no first-commit file holds PartModelSerialNumber; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class PartModelSerialNumber
    {
        public int IdInvoiceDetail { get; set; } = -1;
        public int IdPart { get; set; } = -1;
        public int IdSerialNumber { get; set; } = -1;
        public int IdTransportDocument { get; set; } = -1;
        public bool Sent { get; set; }
        public string SerialNumber { get; set; }
        public string TagNumber { get; set; }
    }
}
