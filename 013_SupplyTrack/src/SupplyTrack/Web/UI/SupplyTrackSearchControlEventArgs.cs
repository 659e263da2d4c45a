using System;

namespace SupplyTrack.WEB.UserControls
{
    /// <summary>
    /// Event arguments class of SupplyTrack search controls (UserControls)
    /// </summary>
    public class SupplyTrackSearchControlEventArgs<T> : EventArgs
    {
        private readonly bool objectFound;
        private readonly Exception exception;
        private readonly T supplyTrackObject = default(T);
        /// <param name="supplyTrackObjectFound">Object been searched and found or is set to null</param>
        /// <param name="objectWasFound">Boolean value indicating if requested object was found</param>
        /// <param name="exceptionThrown">Exception if any was thrown, otherwise, null </param>
        public SupplyTrackSearchControlEventArgs(T supplyTrackObjectFound, bool objectWasFound, Exception exceptionThrown)
        {
            this.supplyTrackObject = supplyTrackObjectFound;
            this.objectFound = objectWasFound;
            this.exception = exceptionThrown;
        }
        public T SupplyTrackObject
        {
            get { return supplyTrackObject; }
        }

        public bool ObjectFound
        {
            get { return objectFound; }
        }

        public Exception Exception
        {
            get { return exception; }
        }
    }
}
