// Written for the build: no first-commit file holds ComprobanteNoIA; its members are the ones its callers use.
using System;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace SupplyTrack.Objects
{
    /// <summary>
    /// Same XML shape as ComprobanteIA, except it has no emisor or destinatario element and its
    /// invoices are FacturaCoveNoIA.
    /// </summary>
    [Serializable]
    public class ComprobanteNoIA
    {
        public string correoElectronico { get; set; }
        [XmlElement("e-document")]
        public string eDocument { get; set; }
        public DateTime fechaExpedicion { get; set; }
        public SupplyTrack.Objects.FirmaElectronica firmaElectronica { get; set; }
        /// <summary>
        /// Each FacturaCoveNoIA item becomes its own facturas element under the parent; a null
        /// array writes none.
        /// </summary>
        [XmlElement("facturas")]
        public SupplyTrack.Objects.FacturaCoveNoIA[] LstInvoices { get; set; }
        [XmlElement("numeroRelacionFacturas")]
        public string NumeroRelacionFacturas { get; set; }
        public string observaciones { get; set; }
        [XmlElement("patenteAduanal")]
        public string[] patenteAduanal { get; set; }
        /// <summary>
        /// Each string becomes a separate rfcConsulta element, so an empty array writes no element
        /// either.
        /// </summary>
        [XmlElement("rfcConsulta")]
        public string[] rfcConsulta { get; set; }
        public int tipoFigura { get; set; }
        public string tipoOperacion { get; set; }
    }
}
