// Written for the build: no first-commit file holds TemporalMeasurementUnits; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class TemporalMeasurementUnits
    {
        // a row of a units of measure load (Pag_AddLoadMeasurementUnits' grids): the unit, its description and type as typed, the type found (-1: none)
        public string UnidadMedida { get; set; }
        public string Descripcion { get; set; }
        public string Tipo { get; set; }
        public int IdType { get; set; } = -1;
    }
}
