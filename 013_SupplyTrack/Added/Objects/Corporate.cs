// Written for the build: no first-commit file holds Corporate; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class Corporate
    {
        public int IdCorporate { get; set; } = -1;
    }
}
