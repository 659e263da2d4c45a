// Written for the build: the completed-event arguments that the VU (VUCEM) web references' first-commit fragments name in
// their *CompletedEventHandler delegates; the rest of those generated references is not in the first commit. As the
// generated ones: an AsyncCompletedEventArgs holding the call's results.
using System;
using System.ComponentModel;

namespace SupplyTrack.VU.ConsultarRemesas
{
    public partial class consultarRemesasCompletedEventArgs : AsyncCompletedEventArgs
    {
        private readonly object[] results;

        internal consultarRemesasCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public object Result
        {
            get { RaiseExceptionIfNecessary(); return results[0]; }
        }
    }
}

namespace SupplyTrack.VU.ConsultarPartida
{
    public partial class consultarPartidaCompletedEventArgs : AsyncCompletedEventArgs
    {
        private readonly object[] results;

        internal consultarPartidaCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public object Result
        {
            get { RaiseExceptionIfNecessary(); return results[0]; }
        }
    }
}
