// Written for the build: no first-commit file holds SolicitarRecibirRelacionFacturasNoIAServicio; its members are the ones its callers use.
using System;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class SolicitarRecibirRelacionFacturasNoIAServicio
    {
        [XmlElement("comprobantes")]
        public SupplyTrack.Objects.ComprobanteNoIA[] comprobantes { get; set; }
    }
}
