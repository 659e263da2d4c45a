// Written for the build: no first-commit file holds Modelo; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class Modelo
    {
        public string Description { get; set; }
        public int IdCompania { get; set; } = -1;
        public int IdUMP { get; set; } = -1;
        public string NumeroCompania { get; set; }
    }
}
