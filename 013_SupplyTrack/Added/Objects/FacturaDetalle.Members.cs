// Written for the build: the members of FacturaDetalle that its callers use and its first-commit file lacks.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    public partial class FacturaDetalle
    {
        public string eDocument { get; set; }
        public string StatusCOVE { get; set; }
        public string NumeroEntidad { get; set; }
        public string RazonSocial { get; set; }
        public int IdCostoHistorico { get; set; } = -1;
        public int IdEstadoTitulo { get; set; } = -1;
    }
}
