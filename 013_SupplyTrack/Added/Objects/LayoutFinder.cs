// Written for the build: no first-commit file holds LayoutFinder; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class LayoutFinder
    {
        public DateTime DateEnd { get; set; }
        public DateTime DateStart { get; set; }
        public int IdLayoutLoad { get; set; } = -1;
        public string Description { get; set; }
        public string Culture { get; set; }
        public int IdLayout { get; set; }
    }
}
