// Written for the build: no first-commit file holds MVTipoFigura; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class MVTipoFigura
    {
        public string Clave { get; set; }
    }
}
