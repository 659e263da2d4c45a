// Written for the build: no first-commit file holds VucemSettings; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class VucemSettings
    {
        public string Aduana { get; set; }
        public int IdCompany { get; set; } = -1;
        public int IdVucemSettings { get; set; } = -1;
        public DateTime MinimumDate { get; set; }
        public string Name { get; set; }
        public string Patente { get; set; }
        public string RFC { get; set; }
    }
}
