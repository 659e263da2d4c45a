// Written for the build: no first-commit file holds FacturaCoveIA; its members are the ones its callers use.
using System;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class FacturaCoveIA
    {
        public int certificadoOrigen { get; set; }
        [XmlElement("mercancias")]
        public SupplyTrack.Objects.Mercancia[] Mercancias { get; set; }
        public string numeroExportadorAutorizado { get; set; }
        [XmlElement("numeroFactura")]
        public string NumeroFactura { get; set; }
        public int subdivision { get; set; }
    }
}
