// Written for the build: no first-commit file holds MVTipoFigura; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class MVTipoFigura
    {
        public string Clave { get; set; }
        // the figure-type list of Pag_FIELXUsuario binds these (DataValueField, DataTextField)
        public int IdMVTipoFigura { get; set; }
        public string Descripcion { get; set; }
    }
}
