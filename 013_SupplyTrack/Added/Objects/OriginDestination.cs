// Written for the build: no first-commit file holds OriginDestination; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class OriginDestination
    {
        public int IdCiudad { get; set; } = -1;
        public int IdDestino { get; set; } = -1;
        public string Latitude { get; set; }
        public string Locode { get; set; }
        public string Longitude { get; set; }
        public string Name { get; set; }
        public string Country { get; set; }
        public string Nombre { get; set; }
        public string Pais { get; set; }
    }
}
