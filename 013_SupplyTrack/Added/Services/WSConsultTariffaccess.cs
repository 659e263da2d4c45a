// Written for the build: the completed-event arguments of the tariff web reference "WSConsultTariffaccess"
// (EvnonexService/Reference.cs raises them; no file holds them).
namespace SupplyTrack.WSConsultTariffaccess
{
    public partial class ConsultTariffaccessCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal ConsultTariffaccessCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public WSConsultTariffaccessResponse[] Result
        {
            get { this.RaiseExceptionIfNecessary(); return ((WSConsultTariffaccessResponse[])(this.results[0])); }
        }
    }
}
