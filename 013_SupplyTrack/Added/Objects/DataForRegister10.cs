// Written for the build: no first-commit file holds DataForRegister10; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class DataForRegister10
    {
        public string Aduana { get; set; }
        public string Banco { get; set; }
        public string ClavePedimento { get; set; }
        public string CodigoBanco { get; set; }
        public string CuentaBancaria { get; set; }
        public decimal ImporteTotal { get; set; }
        public string LineaCaptura { get; set; }
        public string NumeroPedimento { get; set; }
        public string Patente { get; set; }
        public string RFC { get; set; }
        public string TipoOperacion { get; set; }
        public string TipoRegistro { get; set; }
    }
}
