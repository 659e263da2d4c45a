// Written for the build: no first-commit file holds TransportServiceType; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class TransportServiceType
    {
        public string Code { get; set; }
        public string Culture { get; set; }
        public int IdCatalogo { get; set; } = -1;
    }
}
