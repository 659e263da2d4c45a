// Written for the build: no first-commit file holds TipoFigura; its members are the ones its callers use
// (Pag_SATFielAdd binds its import and export kinds' drop-downs to idTipoFigura and descripcion).
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class TipoFigura
    {
        public int idTipoFigura { get; set; }
        public string descripcion { get; set; }
    }
}
