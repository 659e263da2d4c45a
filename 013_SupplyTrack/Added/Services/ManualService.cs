// Written for the build: the completed-event arguments and handlers of the "ManualService" web reference (user manual
// index; Reference.cs raises them; no file holds them).
namespace SupplyTrack.ManualService
{
    /// <summary>
    /// Subscribers to the child-entries completion event must match this signature; the event args
    /// carry either the entries or the call's error.
    /// </summary>
    public delegate void selectChildEntriesCompletedEventHandler(object sender, selectChildEntriesCompletedEventArgs e);

    /// <summary>
    /// Same shape for the manual-entries completion event.
    /// </summary>
    public delegate void selectManualEntriesCompletedEventHandler(object sender, selectManualEntriesCompletedEventArgs e);

    public partial class selectChildEntriesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        /// <summary>
        /// Holds what the proxy passes in when the call ends; Result reads only element 0.
        /// </summary>
        private object[] results;

        internal selectChildEntriesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public UserManualEntry[] Result
        {
            // RaiseExceptionIfNecessary throws if the call failed or was cancelled, so Result
            // yields entries only from a successful call; element 0 is cast to UserManualEntry[].
            get { this.RaiseExceptionIfNecessary(); return ((UserManualEntry[])(this.results[0])); }
        }
    }

    public partial class selectManualEntriesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
    {
        private object[] results;

        internal selectManualEntriesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState)
        {
            this.results = results;
        }

        public UserManualEntry[] Result
        {
            // Same guard and cast as the child-entries args.
            get { this.RaiseExceptionIfNecessary(); return ((UserManualEntry[])(this.results[0])); }
        }
    }
}
