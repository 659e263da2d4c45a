// Written for the build: no first-commit file holds MVTipoPago; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class MVTipoPago
    {
        public string Clave { get; set; }
        public int IdMVTipoPago { get; set; }
        public string Descripcion { get; set; }
    }
}
