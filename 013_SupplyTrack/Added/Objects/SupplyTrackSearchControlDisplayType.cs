// Written for the build: no first-commit file holds SupplyTrackSearchControlDisplayType; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    public enum SupplyTrackSearchControlDisplayType
    {
        Custom,
        Full,
        None
    }
}
