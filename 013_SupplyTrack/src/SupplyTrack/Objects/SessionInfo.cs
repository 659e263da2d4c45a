/*
 * Keeps per-user values in the ASP.NET session under the key "SessionInfo": a favicon URL, the
 * application name, a company-site id and an entity-user id. Current returns the stored instance.
 * When none exists it creates one with empty strings and -1 ids and stores it, so all callers in a
 * session share one object. The class is marked Serializable, which out-of-process session state
 * needs in order to store it.
 */
using System;
using System.Web;
using System.Web.UI; 

namespace SupplyTrack.Objects
{
    [Serializable]
    public class SessionInfo
    {
        #region Atributos

        static private SessionInfo _current = null ;

        private string faviconURL = string.Empty;
        private string applicationName = string.Empty;
        // id compañia (cliente)
        private int idCompanysite = -1;
        // id Entidad (proveedor) - exportador
        private int idEntityUser = -1;

        #endregion

        #region Métodos

        /// <summary>
        /// The title is the same for every page, because only ApplicationName is returned.
        /// </summary>
        public string GeneratePageTitle(Page page)
        {
            return ApplicationName ;
        }

        #endregion

        #region Propiedades

        static public SessionInfo Current
        {
            get {
                // Current needs session state to be enabled: if Session is null, the else branch
                // still calls Session.Add and throws.
                object sessionInfo = HttpContext.Current.Session != null ? HttpContext.Current.Session["SessionInfo"] : null ;
                if (sessionInfo != null) {
                    return (SessionInfo) sessionInfo;
                } else {
                    SessionInfo newSessionInfo = new SessionInfo();
                    HttpContext.Current.Session.Add("SessionInfo", newSessionInfo);
                    // The instance is read back from the session after it is added, so the
                    // returned object is the one stored there.
                    return (SessionInfo) HttpContext.Current.Session["SessionInfo"];
                }
            }              
        }


        public string FaviconURL
        {
            get { return faviconURL; }
            set { faviconURL = value; }
        }
        
     
        public string ApplicationName
        {
            get { return this.applicationName; }
            set { this.applicationName = value; } 
        }
        
        public int IdCompanySite
        {
            get { return this.idCompanysite; }
            set { this.idCompanysite = value; }
        }

        public int IdEntityUser
        {
            get { return this.idEntityUser ; }
            set { this.idEntityUser = value; }
        }
      
        #endregion

        #region Constructor
        public SessionInfo()
        {
        }
        #endregion
    }
}
