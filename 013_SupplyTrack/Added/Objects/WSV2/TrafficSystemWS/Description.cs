// Written for the build: no first-commit file holds SupplyTrack.Objects.WSV2.TrafficSystemWS.Description; its members are the ones its
// callers use: a text in one culture, as the TrafficSystem web service documents carry names and descriptions.
using System;

namespace SupplyTrack.Objects.WSV2.TrafficSystemWS
{
    [Serializable]
    public class Description
    {
        public string Culture { get; set; }
        public string DisplayDescription { get; set; }
    }
}
