// Written for the build: no first-commit file holds FIELXUserRFCConsult; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class FIELXUserRFCConsult
    {
        public int IdFIELXUser { get; set; }
        public int IdMVTipoFigura { get; set; }
        public string Nombre { get; set; }
        public string RFC { get; set; }
    }
}
