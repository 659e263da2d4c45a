// Written for the build: no first-commit file holds PatenteType; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class PatenteType
    {
        public bool Active { get; set; }
        public bool Carrier { get; set; }
        public int Code { get; set; }
        public bool Company { get; set; }
        public string Culture { get; set; }
        public bool CustomBroker { get; set; }
        public bool Customer { get; set; }
        public string Description { get; set; }
        public bool Supplier { get; set; }
    }
}
