// Written for the build: no first-commit file holds LadingPort; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class LadingPort
    {
        public int IdPortLading { get; set; } = -1;
        public string PortCodeName { get; set; }
    }
}
