// Written for the build: no first-commit file holds contentBody; its members are the ones its callers use.
using System;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    [XmlType(Namespace = "http://schemas.xmlsoap.org/soap/envelope/")]
    public class contentBody
    {
        public SupplyTrack.Objects.SolicitarConsultarRespuestaCoveServicio solicitarConsultarRespuestaCoveServicio { get; set; }
        public SupplyTrack.Objects.SolicitarRecibirCoveServicio solicitarRecibirCoveServicio { get; set; }
        public SupplyTrack.Objects.SolicitarRecibirRelacionFacturasIAServicio solicitarRecibirRelacionFacturasIAServicio { get; set; }
        public SupplyTrack.Objects.SolicitarRecibirRelacionFacturasNoIAServicio solicitarRecibirRelacionFacturasNoIAServicio { get; set; }
    }
}
