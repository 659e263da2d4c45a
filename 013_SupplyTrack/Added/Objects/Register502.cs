// Written for the build: no first-commit file holds Register502; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class Register502
    {
        public string Aduana { get; set; }
        public string Curp { get; set; }
        public string DomicilioTransportista { get; set; }
        public string IdentificacionTransporte { get; set; }
        public string NumeroPatente { get; set; }
        public string NumeroPedimento { get; set; }
        public string Pais { get; set; }
        public string RazonSocial { get; set; }
        public string RFC { get; set; }
        public decimal TotalBultos { get; set; }
        public int IdPrepedimento { get; set; }
    }
}
