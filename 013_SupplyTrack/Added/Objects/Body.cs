// Written for the build: no first-commit file holds Body; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class Body
    {
        public SupplyTrack.Objects.SendTripFile SendTripFile { get; set; }
    }
}
