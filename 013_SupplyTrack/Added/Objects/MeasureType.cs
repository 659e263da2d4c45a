// Written for the build: no first-commit file holds MeasureType; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    public enum MeasureType
    {
        Cantidad,
        Dimension,
        Docena,
        Longitud,
        N_A,
        OTHERS,
        Peso,
        Pieza,
        Presentacion,
        Service,
        Superficie,
        Time,
        Volumen
    }
}
