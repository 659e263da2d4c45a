// Written for the build: no first-commit file holds RelPartWMSLocation; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class RelPartWMSLocation
    {
        public int IdPart { get; set; } = -1;
        public int IdWMSLocation { get; set; } = -1;
    }
}
