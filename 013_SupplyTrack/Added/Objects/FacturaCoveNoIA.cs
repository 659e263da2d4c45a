// Written for the build: no first-commit file holds FacturaCoveNoIA; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class FacturaCoveNoIA
    {
        public int certificadoOrigen { get; set; }
        public SupplyTrack.Objects.Destinatario Destinatario { get; set; }
        public SupplyTrack.Objects.Emisor Emisor { get; set; }
        public SupplyTrack.Objects.Mercancia[] Mercancias { get; set; }
        public string numeroExportadorAutorizado { get; set; }
        public string NumeroFactura { get; set; }
        public int subdivision { get; set; }
    }
}
