// Written for the build: no first-commit file holds FacturaCoveNoIA; its members are the ones its callers use.
using System;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class FacturaCoveNoIA
    {
        public int certificadoOrigen { get; set; }
        [XmlElement("destinatario")]
        public SupplyTrack.Objects.Destinatario Destinatario { get; set; }
        [XmlElement("emisor")]
        public SupplyTrack.Objects.Emisor Emisor { get; set; }
        [XmlElement("mercancias")]
        public SupplyTrack.Objects.Mercancia[] Mercancias { get; set; }
        public string numeroExportadorAutorizado { get; set; }
        [XmlElement("numeroFactura")]
        public string NumeroFactura { get; set; }
        public int subdivision { get; set; }
    }
}
