// Written for the build: no first-commit file holds FacturaXPedimento; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class FacturaXPedimento
    {
        public int IdAduana { get; set; } = -1;
        public int IdEntidadesXPatente { get; set; } = -1;
        public int IdFactura { get; set; } = -1;
        public int IdFacturaXPrepedimento { get; set; } = -1;
        public int IdRegimen { get; set; } = -1;
        public int IdTransportista { get; set; } = -1;
        public string AAduanal { get; set; }
        public string IdentificadorTransporte { get; set; }
        public int IdPatente { get; set; }
        public int IdPrepedimento { get; set; }
        public string NumeroPedimento { get; set; }
        public int Remesa { get; set; }
        public string Seals { get; set; }
    }
}
