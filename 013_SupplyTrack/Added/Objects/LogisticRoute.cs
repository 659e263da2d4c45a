// Written for the build: no first-commit file holds LogisticRoute; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class LogisticRoute
    {
        public string DestinationCity { get; set; }
        public int IdLogisticRoute { get; set; } = -1;
        public IList<SupplyTrack.Objects.LogisticRouteVia> LstVias { get; set; }
        public string OriginCity { get; set; }
    }
}
