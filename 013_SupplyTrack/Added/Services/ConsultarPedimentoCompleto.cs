// Written for the build: the parts of the VUCEM "ConsultarPedimentoCompleto" web reference that its
// ConsultarPedimentoCompletoService.cs names and no file holds (the currency catalogue entry, the completed-event arguments).
namespace SupplyTrack.VU.ConsultarPedimentoCompleto
{
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.ventanillaunica.gob.mx/common/ws/oxml/moneda")]
    public partial class Moneda
    {
        public string clave { get; set; }
        public string descripcion { get; set; }
    }

    public partial class consultarPedimentoCompletoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal consultarPedimentoCompletoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public ConsultarPedimentoCompletoRespuesta Result
        {
            get { this.RaiseExceptionIfNecessary(); return ((ConsultarPedimentoCompletoRespuesta)(this.results[0])); }
        }
    }
}
