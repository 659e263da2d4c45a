// Written for the build: no first-commit file holds CustomCode; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class CustomCode
    {
        public int IdCatalogo { get; set; } = -1;
        public int IdCodigo { get; set; }
        // a row of a customs codes load (Pag_LoadCustomsCodes' grids): its country, unit and code as typed, the country found (-1: none)
        public int IdPais { get; set; } = -1;
        public string Pais { get; set; }
        public string UnidadMedida { get; set; }
        public string Codigo { get; set; }
        public string Descripcion { get; set; }
    }
}
