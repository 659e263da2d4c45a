/*
 * Request message for the estado-pedimentos query, shaped for XmlSerializer. The root element in
 * the service namespace holds numeroOperacion and a nested peticion block. That block's aduana,
 * patente and pedimento elements are written in the shared common namespace.
 */
using System.Xml.Serialization;

namespace SupplyTrack.Objects.VUCEM {
    [XmlRoot(Namespace="http://www.ventanillaunica.gob.mx/pedimentos/ws/oxml/consultarestadopedimentos")]
    public class consultarEstadoPedimentosPeticion {      
        [System.Xml.Serialization.XmlElementAttribute()]
        public string numeroOperacion { get; set; }
        
        /// <summary>
        /// Created when the request is built, so the nested block is serialized even when the
        /// caller sets none of its fields.
        /// </summary>
        public peticionEP peticion = new peticionEP();
    }    

    public class peticionEP {   
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.ventanillaunica.gob.mx/pedimentos/ws/oxml/comunes")]
        public string aduana { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.ventanillaunica.gob.mx/pedimentos/ws/oxml/comunes")]
        public string patente { get; set; }
        
        [System.Xml.Serialization.XmlElementAttribute(Namespace="http://www.ventanillaunica.gob.mx/pedimentos/ws/oxml/comunes")]
        public long pedimento { get; set; }
    }
}
