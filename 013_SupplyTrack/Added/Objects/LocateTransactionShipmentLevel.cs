// Written for the build: no first-commit file holds LocateTransactionShipmentLevel; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class LocateTransactionShipmentLevel
    {
        public int IdTransportDocument { get; set; } = -1;
        public string TransportDocumentURL { get; set; }
    }
}
