// Written for the build: no first-commit file holds SupplyTrack.Objects.WSV2.Description; its members are the ones its
// callers use: a text in one culture, as the WSV2 documents carry names and descriptions.
using System;

namespace SupplyTrack.Objects.WSV2
{
    [Serializable]
    public class Description
    {
        public string Culture { get; set; }
        public string DisplayDescription { get; set; }
    }
}
