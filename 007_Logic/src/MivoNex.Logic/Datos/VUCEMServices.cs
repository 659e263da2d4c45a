namespace SupplyTrack.Objects.VUCEM
{
    /// <summary>
    /// Petición de consultarPedimentoCompleto
    /// </summary>
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.ventanillaunica.gob.mx/pedimentos/ws/oxml/consultarpedimentocompleto")]
    public partial class consultarPedimentoCompletoPeticion
    {

        /// <remarks/>
        public peticionCP peticion = new peticionCP();
    }

    /// <remarks/>
    public partial class peticionCP
    {

        private string aduanaField;

        private string patenteField;

        private long pedimentoField;

        [System.Xml.Serialization.XmlElementAttribute("aduana", Namespace = "http://www.ventanillaunica.gob.mx/pedimentos/ws/oxml/comunes")]
        public string aduana
        {
            get { return this.aduanaField; }
            set { this.aduanaField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute("patente", Namespace = "http://www.ventanillaunica.gob.mx/pedimentos/ws/oxml/comunes")]
        public string patente
        {
            get { return this.patenteField; }
            set { this.patenteField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute("pedimento", Namespace = "http://www.ventanillaunica.gob.mx/pedimentos/ws/oxml/comunes")]
        public long pedimento
        {
            get { return this.pedimentoField; }
            set { this.pedimentoField = value; }
        }
    }
    [System.Xml.Serialization.XmlRootAttribute]
    public class consultaDigitalizarDocumentoServiceResponse
    {
        /// <summary>
        /// Número de trámite asignado en la VU (505016451335 por ejemplo),
        /// el Exportador lo utilizará en otros trámites 
        /// (Ejemplo: Un suplente vía la operación CrearSuplenteDocumento, 
        /// una consulta del estado de un documento: ConsultarEstadoDocumento)
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute]
        public string numeroDeTramite { get; set; }
        /// <summary>
        /// Documento enriquecido con la informacion generada 
        /// por la VU (firmas, sello, etc)
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute()]
        public string eDocument { get; set; }
        /// <summary>
        /// Cadena original para posterior revisión por parte del exportador
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute()]
        public string cadenaOriginal { get; set; }
        [System.Xml.Serialization.XmlElement(Type = typeof(RespuestaBase))]
        public RespuestaBase respuestaBase = new RespuestaBase();
    }
}
