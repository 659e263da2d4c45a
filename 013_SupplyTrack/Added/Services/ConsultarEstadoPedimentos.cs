// Written for the build: the completed-event arguments of the VUCEM "ConsultarEstadoPedimentos" web reference
// (Reference.cs raises them; no file holds them).
namespace SupplyTrack.VU.ConsultarEstadoPedimentos
{
    public partial class consultarEstadoPedimentosCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal consultarEstadoPedimentosCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public ConsultarEstadoPedimentosRespuesta Result
        {
            get { this.RaiseExceptionIfNecessary(); return ((ConsultarEstadoPedimentosRespuesta)(this.results[0])); }
        }
    }
}
