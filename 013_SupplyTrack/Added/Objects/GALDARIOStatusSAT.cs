// Written for the build: no first-commit file holds GALDARIOStatusSAT; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class GALDARIOStatusSAT
    {
        public string Aduana { get; set; }
        public string DescripcionPrevalidador { get; set; }
        public DateTime FechaEstado { get; set; }
        public int IdGALDARIOStatusSAT { get; set; } = -1;
        public int IdPrepedimento { get; set; } = -1;
        public DateTime ModifiedDate { get; set; }
        public string NumeroOperacion { get; set; }
        public string NumeroPrevalidador { get; set; }
        public string Patente { get; set; }
        public string Pedimento { get; set; }
    }
}
