using SupplyTrack.Objects;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// It's the class provider for the WebServiceExternalLog.
    /// </summary>
    public class WebServiceExternalLogDAL :
        GenericDAL<WebServiceExternalLog, int, WebServiceExternalLog>
    {
        #region Constructor

        /// <summary>
        /// It sets up the statements of the WebServiceExternalLog.
        /// </summary>
        public WebServiceExternalLogDAL()
            : base()
        {
            selectString = "SelectWebServiceExternalLog";
            insertString = "InsertWebServiceExternalLog";
            updateString = "UpdateWebServiceExternalLog";
        }

        #endregion
    }
}
