// Written for the build: no first-commit file holds SolicitarRecibirRelacionFacturasIAServicio; its members are the ones its callers use.
using System;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class SolicitarRecibirRelacionFacturasIAServicio
    {
        [XmlElement("comprobantes")]
        public SupplyTrack.Objects.ComprobanteIA[] comprobantes { get; set; }
    }
}
