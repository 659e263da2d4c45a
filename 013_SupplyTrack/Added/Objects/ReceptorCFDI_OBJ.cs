// Written for the build: no first-commit file holds ReceptorCFDI_OBJ; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class ReceptorCFDI_OBJ
    {
        public int IdComercioExterior { get; set; }
        public int identidad { get; set; }
    }
}
