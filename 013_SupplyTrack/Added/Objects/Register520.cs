// Written for the build: no first-commit file holds Register520; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class Register520
    {
        public string Aduana { get; set; }
        public string Calle { get; set; }
        public string Ciudad { get; set; }
        public string CP { get; set; }
        public string CVECliente { get; set; }
        public string ExtNumber { get; set; }
        public string IDDestinatario { get; set; }
        public string IntNumber { get; set; }
        public string NumeroPatente { get; set; }
        public string NumeroPedimento { get; set; }
        public string Pais { get; set; }
        public string RazonSocial { get; set; }
        public string RFC { get; set; }
    }
}
