// Written for the build: no first-commit file holds Modelo; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class Modelo : Generic
    {
        public string Description { get; set; }
        public int IdCompania { get; set; } = -1;
        public int IdUMP { get; set; } = -1;
        public string NumeroCompania { get; set; }
        public string Descripcion { get; set; }
        public string Fraccion { get; set; }
        public string FullDescription { get; set; }
        public int IdCatalog { get; set; }
        public int IdFraccion { get; set; }
        public int? IdParte { get; set; }
        public int IdUMC { get; set; }
        public int IdUMT { get; set; }
        public bool IsMiscelaneousMaterial { get; set; }
        public decimal NetWeight { get; set; }
        public string NumeroModeloCliente { get; set; }
        public decimal Peso { get; set; }
        public string UMC { get; set; }
    }
}
