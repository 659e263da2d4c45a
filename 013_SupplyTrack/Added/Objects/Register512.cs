// Written for the build: no first-commit file holds Register512; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class Register512
    {
        public string Aduana { get; set; }
        public string AduanaOriginal { get; set; }
        public decimal? CantidadDescargada { get; set; }
        public string ClavePedimento { get; set; }
        public string FechaPago { get; set; }
        public string Fraccion { get; set; }
        public string NumeroFactura { get; set; }
        public string NumeroPatente { get; set; }
        public string NumeroPatenteOriginal { get; set; }
        public string NumeroPedimento { get; set; }
        public string NumeroPedimentoOriginal { get; set; }
        public string UnidadMedidaOrginal { get; set; }
    }
}
