// Written for the build: no first-commit file holds WMSReceptionHeaderItems; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class WMSReceptionHeaderItems
    {
        public string First { get; set; }
        public SupplyTrack.Objects.WSV2.WMSReceptionItem[] Item { get; set; }
    }
}
