// Written for the build: no first-commit file holds FraccionesXSectoresEsp; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class FraccionesXSectoresEsp
    {
        public int IdFraccionesXSectoresEsp { get; set; } = -1;
        public string Fraccion { get; set; }
        public DateTime CreationDate { get; set; }
        public int IdFraccion { get; set; } = -1;
        public int IdSectorEspecifico { get; set; } = -1;
    }
}
