// Written for the build: no first-commit file holds RelMaxMinConfigLocationHistoryFinder; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class RelMaxMinConfigLocationHistoryFinder
    {
        public int IdRelMaxMinConfigLocation { get; set; } = -1;
    }
}
