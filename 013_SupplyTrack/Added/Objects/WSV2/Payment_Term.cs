// Written for the build: no first-commit file holds Payment_Term; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects.WSV2
{
    [Serializable]
    public class Payment_Term
    {
        public bool Active { get; set; }
        public string Days { get; set; }
        public SupplyTrack.Objects.WSV2.Description Description { get; set; }
        public SupplyTrack.Objects.WSV2.Log Log { get; set; }
        public string Name { get; set; }
    }
}
