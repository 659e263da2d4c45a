// Written for the build: no first-commit file holds Cuotas; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class Cuotas
    {
        public string Clave { get; set; }
        public int IdCuota { get; set; } = -1;
        public char TipoAplicacion { get; set; }
    }
}
