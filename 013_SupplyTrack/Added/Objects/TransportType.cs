// Written for the build: no first-commit file holds TransportType; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class TransportType
    {
        public string Culture { get; set; }
        public string Code { get; set; }
        public int CodeUSA { get; set; }
        public string Description { get; set; }
        public int IdTransportType { get; set; } = -1;
        public bool? IsAir { get; set; }
        public bool Active { get; set; }
        public int IdCatalogo { get; set; } = -1;
        /// <summary>The code of the transport type in the XML documents (a WSV2.TransportType name).</summary>
        public string codexml { get; set; }
    }
}
