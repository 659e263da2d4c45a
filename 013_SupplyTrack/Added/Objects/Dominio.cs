// Written for the build: no first-commit file holds Dominio; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    public enum Dominio
    {
        CUM,
        equipo,
        EquiposTransportacion,
        MetodosValoracion,
        Paises,
        TipoDeCarga,
        TiposTransporte
    }
}
