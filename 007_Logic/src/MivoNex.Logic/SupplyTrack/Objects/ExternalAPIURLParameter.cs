/*
 * Plain data holder in which each property reads and writes one protected field: two ids, a
 * parameter number, a name and a value, creation and modification times, and an active flag.
 */
namespace SupplyTrack.Objects
{
    using System;

    /// <summary>
    /// Description of ExternalAPIURLParameter.
    /// </summary>
    public class ExternalAPIURLParameter
    {
        #region Instance variables
        protected int idExternalAPIURLParameter;
        protected int idExternalAPI;
        protected int parameterNumber;
        /// <summary>
        /// Name and value start as empty strings, so a new instance returns no null strings until a
        /// setter assigns null.
        /// </summary>
        protected string parameterName = String.Empty;
        protected string parameterValue = String.Empty;
        /// <summary>
        /// Both timestamps come from local DateTime.Now at construction, read in two separate
        /// calls, so they can differ slightly; a loader or caller must overwrite them to keep
        /// stored times.
        /// </summary>
        protected DateTime modifiedDate = System.DateTime.Now;
        protected DateTime creationDate = System.DateTime.Now;
        /// <summary>
        /// New instances start active.
        /// </summary>
        protected bool active = true;
        #endregion

        #region Properties
        public int IdExternalAPIURLParameter
        {
            get { return this.idExternalAPIURLParameter; }
            set { this.idExternalAPIURLParameter = value; }
        }

        public int IdExternalAPI
        {
            get { return this.idExternalAPI; }
            set { this.idExternalAPI = value; }
        }

        public int ParameterNumber
        {
            get { return this.parameterNumber; }
            set { this.parameterNumber = value; }
        }

        public string ParameterName
        {
            get { return this.parameterName; }
            set { this.parameterName = value; }
        }

        public string ParameterValue
        {
            get { return this.parameterValue; }
            set { this.parameterValue = value; }
        }

        public DateTime ModifiedDate
        {
            get { return this.modifiedDate; }
            set { this.modifiedDate = value; }
        }

        public DateTime CreationDate
        {
            get { return this.creationDate; }
            set { this.creationDate = value; }
        }

        public bool Active
        {
            get { return this.active; }
            set { this.active = value; }
        }
        #endregion
    }
}
