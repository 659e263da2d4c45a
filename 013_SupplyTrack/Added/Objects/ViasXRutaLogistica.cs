// Written for the build: no first-commit file holds ViasXRutaLogistica; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class ViasXRutaLogistica
    {
        public string CP { get; set; }
        public string DistanciaTramo { get; set; }
        public int IdPuerto { get; set; } = -1;
        public int IdRutaLogistica { get; set; } = -1;
        public string OrdenNumber { get; set; }
        public string City { get; set; }
        public string Country { get; set; }
        public string State { get; set; }
    }
}
