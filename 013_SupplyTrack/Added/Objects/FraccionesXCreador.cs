// Written for the build: no first-commit file holds FraccionesXCreador; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class FraccionesXCreador
    {
        public int? IdFraccion { get; set; }
        public int? IdPrepedimento { get; set; }
        public bool Notified { get; set; }
    }
}
