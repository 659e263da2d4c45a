// Written for the build: no first-commit file holds Service; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class Service
    {
        public bool Activo { get; set; }
        public int Clasificacion { get; set; }
        public string Culture { get; set; }
        public string Description { get; set; }
        public int IdAnexo { get; set; } = -1;
        public int IdCompania { get; set; } = -1;
        public int IdParte { get; set; } = -1;
        public int IdServicio { get; set; } = -1;
        public string Nombre { get; set; }
        public string NumeroServicio { get; set; }
        public string TipoAnexo { get; set; }
        public int IdTipoTransporte { get; set; } = -1;
    }
}
