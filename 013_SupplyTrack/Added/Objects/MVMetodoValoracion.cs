// Written for the build: no first-commit file holds MVMetodoValoracion; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class MVMetodoValoracion
    {
        public string Clave { get; set; }
        public string Descripcion { get; set; }
        public int IdMVMetodoValoracion { get; set; }
    }
}
