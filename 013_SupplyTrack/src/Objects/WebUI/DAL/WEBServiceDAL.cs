using System.Collections.Generic;
using SupplyTrack.Objects;
using SupplyTrack.DAL;

namespace SupplyTrack.DAL
{
    /// <summary>
    /// WEBServiceDAL Implementation.    
    /// </summary>
    public class WEBServiceDAL : GenericDAL<WebServiceSettings, int, WebServiceSettings>
    {
        #region Constructor
        /// <summary>
        /// Initializes a new instance of the WEBServiceDAL class.
        /// </summary>
        public WEBServiceDAL()
            : base()
        {
        }
        #endregion

        public IList<WebServiceSettings> SelectSettingsByCodeAndCompany(WebServiceSettings param)
        {
            return Map.QueryForList<WebServiceSettings>("SelectSettingsByCodeAndCompany", param);
        }        
    }
}
