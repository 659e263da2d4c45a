// Written for the build: no first-commit file holds EmisorCFDI_OBJ; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class EmisorCFDI_OBJ
    {
        public int IdComercioExterior { get; set; }
        public int identidad { get; set; }
    }
}
