// Written for the build: no first-commit file holds SolicitarRecibirCoveServicio; its members are the ones its callers use.
using System;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class SolicitarRecibirCoveServicio
    {
        [XmlElement("comprobantes")] // one element a comprobante, as the COVE schema repeats it
        public SupplyTrack.Objects.Comprobante[] comprobantes { get; set; }
    }
}
