// Written for the build: no first-commit file holds LineFinder; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class LineFinder
    {
        public int IdCompany { get; set; } = -1;
        public int IdLine { get; set; } = -1;
        public string Number { get; set; }
        public string Description { get; set; }
    }
}
