// Written for the build: no first-commit file holds LogisticRouteViaFinder; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class LogisticRouteViaFinder
    {
        public string Culture { get; set; }
        public int IdLogisticRoute { get; set; } = -1;
        public string Type { get; set; }
    }
}
