// Written for the build: no first-commit file holds MercanciasCFDI_OBJ; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class MercanciasCFDI_OBJ
    {
        public decimal CantidadAduana { get; set; }
        public int IdComercioExterior { get; set; }
        public int IdFraccion { get; set; }
        public int IdMercanciasCFDI { get; set; }
        public int NoIdentificacion { get; set; }
        public string UnidadAduana { get; set; }
        public decimal ValorDolares { get; set; }
        public decimal ValorUnitarioAduana { get; set; }
    }
}
