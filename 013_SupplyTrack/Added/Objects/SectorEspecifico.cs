// Written for the build: no first-commit file holds SectorEspecifico; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class SectorEspecifico
    {
        public int IdSectorEspecifico { get; set; } = -1;
        public string TextoVistaDDL { get; set; }
    }
}
