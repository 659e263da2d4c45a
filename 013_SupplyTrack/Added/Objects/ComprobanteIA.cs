// Written for the build: no first-commit file holds ComprobanteIA; its members are the ones its callers use.
using System;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class ComprobanteIA
    {
        public string correoElectronico { get; set; }
        public SupplyTrack.Objects.Destinatario destinatario { get; set; }
        public string eDocument { get; set; }
        public SupplyTrack.Objects.Emisor emisor { get; set; }
        public DateTime fechaExpedicion { get; set; }
        public SupplyTrack.Objects.FirmaElectronica firmaElectronica { get; set; }
        public SupplyTrack.Objects.FacturaCoveIA[] LstInvoices { get; set; }
        public string NumeroRelacionFacturas { get; set; }
        public string observaciones { get; set; }
        public string[] patenteAduanal { get; set; }
        public string[] rfcConsulta { get; set; }
        public int tipoFigura { get; set; }
        public string tipoOperacion { get; set; }
    }
}
