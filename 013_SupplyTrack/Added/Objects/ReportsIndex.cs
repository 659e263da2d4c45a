// Written for the build: no first-commit file holds ReportsIndex; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class ReportsIndex
    {
        public string Culture { get; set; }
        public string Name { get; set; }
        public int IdCompany { get; set; } = -1;
        public string Description { get; set; }
    }
}
