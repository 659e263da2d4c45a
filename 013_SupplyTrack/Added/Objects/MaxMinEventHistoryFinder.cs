// Written for the build: no first-commit file holds MaxMinEventHistoryFinder; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class MaxMinEventHistoryFinder
    {
        public int IdMaxMinEvent { get; set; } = -1;
        public bool Last { get; set; }
    }
}
