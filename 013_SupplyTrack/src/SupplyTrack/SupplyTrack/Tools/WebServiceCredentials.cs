using System.Web.Services.Protocols;

namespace SupplyTrack.Tools
{
    /// <summary>
    /// Class used to store some Web Service credentials
    /// </summary>
    public class WebServiceCredentials : SoapHeader
    {
        /// <summary>
        /// Username to connect to the web service
        /// </summary>
        public string Username;

        /// <summary>
        /// Password to connect to the web service
        /// </summary>
        public string Password;
        
    }
}
