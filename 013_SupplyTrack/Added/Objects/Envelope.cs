// Written for the build: no first-commit file holds Envelope; its members are the ones its callers use.
using System;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    [XmlRoot("Envelope", Namespace = "http://schemas.xmlsoap.org/soap/envelope/")] // the SOAP 1.1 envelope VUCEM reads
    [XmlType(Namespace = "http://schemas.xmlsoap.org/soap/envelope/")]
    public class Envelope
    {
        [XmlElement(Order = 2)]
        public SupplyTrack.Objects.contentBody Body { get; set; }
        [XmlElement(Order = 1)]
        public SupplyTrack.Objects.contentHeader Header { get; set; }
    }
}
