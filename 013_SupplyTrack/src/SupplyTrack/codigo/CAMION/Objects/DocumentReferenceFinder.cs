namespace SupplyTrack.Objects
{
    using System;
    using SupplyTrack.Tools;
    using SupplyTrack.BusinessLogic;
    using SupplyTrack.BusinessLogic.Logic;

    /// <summary>
    /// Datos para búsquedas de referencias de documento
    /// </summary>
    [Serializable]
    public partial class DocumentReferenceFinder : DocumentReference
    {
        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public DocumentReferenceFinder():base()
        {
        }
        #endregion
    }
}
