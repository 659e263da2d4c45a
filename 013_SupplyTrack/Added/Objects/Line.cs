// Written for the build: no first-commit file holds Line; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class Line
    {
        public string Description { get; set; }
        public int IdLine { get; set; } = -1;
        public string Number { get; set; }
        public int IdCompany { get; set; }
    }
}
