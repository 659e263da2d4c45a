// Written for the build: no first-commit file holds ComprobanteIA; its members are the ones its callers use.
using System;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    [Serializable]
    public class ComprobanteIA
    {
        public string correoElectronico { get; set; }
        public SupplyTrack.Objects.Destinatario destinatario { get; set; }
        [XmlElement("e-document")]
        public string eDocument { get; set; }
        public SupplyTrack.Objects.Emisor emisor { get; set; }
        public DateTime fechaExpedicion { get; set; }
        public SupplyTrack.Objects.FirmaElectronica firmaElectronica { get; set; }
        /// <summary>
        /// Holds many FacturaCoveIA invoices where Comprobante holds one factura. XmlElement
        /// renames the list to facturas and writes each invoice as a sibling facturas element, so
        /// three invoices give three.
        /// </summary>
        [XmlElement("facturas")]
        public SupplyTrack.Objects.FacturaCoveIA[] LstInvoices { get; set; }
        /// <summary>
        /// Without the attribute the element would be named NumeroRelacionFacturas. XmlSerializer
        /// names are case-sensitive, so this keeps the lower-camel name the other members use.
        /// </summary>
        [XmlElement("numeroRelacionFacturas")]
        public string NumeroRelacionFacturas { get; set; }
        public string observaciones { get; set; }
        [XmlElement("patenteAduanal")]
        public string[] patenteAduanal { get; set; }
        [XmlElement("rfcConsulta")]
        public string[] rfcConsulta { get; set; }
        public int tipoFigura { get; set; }
        public string tipoOperacion { get; set; }
    }
}
