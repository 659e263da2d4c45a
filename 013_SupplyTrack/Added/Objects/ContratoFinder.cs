// Written for the build: no first-commit file holds ContratoFinder; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class ContratoFinder
    {
        public bool Activo { get; set; }
        public string Culture { get; set; }
        public DateTime? FechaFinal { get; set; }
        public DateTime? FechaInicial { get; set; }
        public int IdEntidad { get; set; } = -1;
        public int IdPartesXOrdenCompra { get; set; } = -1;
        public string Numero { get; set; }
        public System.DateTime Fecha { get; set; }
        public int IdContrato { get; set; }
    }
}
