// Written for the build: the parts of the VUCEM "ListarPedimentos" web reference that its Reference_ListarPedimentos.cs
// names and no file holds (the common request, the base and the list response, the completed-event arguments).
namespace SupplyTrack.VU.ListarPedimentos
{
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.ventanillaunica.gob.mx/pedimentos/ws/oxml/comunes")]
    public partial class Peticion
    {
        /// <summary>
        /// The request serializes its three values as elements in declaration order under the
        /// class's namespace; pedimento is a long, while aduana and patente are ints.
        /// </summary>
        public int aduana { get; set; }
        public int patente { get; set; }
        public long pedimento { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.ventanillaunica.gob.mx/common/ws/oxml/respuesta")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(ConsultarPedimentosRespuesta))]
    public partial class RespuestaBase
    {
        /// <summary>
        /// ConsultarPedimentosRespuesta inherits this flag and the error list; the XmlInclude on
        /// the class lets the serializer take that subtype where a RespuestaBase is declared.
        /// </summary>
        public bool tieneError { get; set; }

        [System.Xml.Serialization.XmlArrayItemAttribute("mensaje", typeof(string), IsNullable = false)]
        public string[][] error { get; set; }
    }

    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.ventanillaunica.gob.mx/pedimentos/ws/oxml/listarpedimentos")]
    public partial class ConsultarPedimentosRespuesta : RespuestaBase
    {
        /// <summary>
        /// XmlElement on the array writes each number as its own repeated pedimento element, with
        /// no wrapping element around them.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("pedimento")]
        public long[] pedimento { get; set; }
    }

    public partial class consultarPedimentosCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal consultarPedimentosCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public ConsultarPedimentosRespuesta Result
        {
            // RaiseExceptionIfNecessary throws if the call failed or was cancelled; otherwise
            // element 0 of results is cast to the list response.
            get { this.RaiseExceptionIfNecessary(); return ((ConsultarPedimentosRespuesta)(this.results[0])); }
        }
    }
}
