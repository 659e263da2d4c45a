// Written for the build: no first-commit file holds LogisticRouteVia; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class LogisticRouteVia
    {
        public int IdCity { get; set; } = -1;
        public string Port { get; set; }
    }
}
