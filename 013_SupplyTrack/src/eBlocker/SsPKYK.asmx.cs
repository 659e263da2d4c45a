/*
 * Web service with two search methods. Each reads a JSON object whose Value is the search text and
 * logs in with service credentials taken from the app settings. It then asks CaseSolutionBLL or
 * WasteBLL for matches in that login's culture and returns at most eight ObjectWS results.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Configuration;
using Brimelor.Shared.Security;
using Brimelor.Shared.Utils;
using Brimelor.Shared.Notification.Log;
using SupplyTrack.DAL.SystemFinanciero;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using RestSharp;
using System.Web.Script.Serialization;
using System.Web.Script.Services;
using Newtonsoft.Json;

namespace SupplyTrack.WS
{
    [WebService(Namespace = "urn:example:MLD.WS.SsPKYK")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.Web.Script.Services.ScriptService]
    [System.ComponentModel.ToolboxItem(false)]

    public class SsPKYK : System.Web.Services.WebService
    {
        /// <summary>
        /// Read once when the class is first used and shared by every request, so both methods log
        /// in with this pair and never with anything taken from the caller.
        /// </summary>
        private static string log = ConfigurationSettings.AppSettings["WebServiceCN_User"];
        private static string pwd = ConfigurationSettings.AppSettings["WebServiceCN_Password"];
        [WebMethod(EnableSession = true)]
        public List<ObjectWS> GetSolutionList(string value)
        {
            LoginInfo _info = WebServiceClass.GetLoginInfo(log,pwd);
            CaseSolutionBLL bll = new CaseSolutionBLL(_info);
            CaseSolution finder = new CaseSolution();
            // value must be JSON such as {"Value":"pump"}, and only its Value is used as the
            // search string.
            finder.strSearch = JsonConvert.DeserializeObject<ObjectWS>(value).Value;
            finder.Culture = _info.Culture;

            IList<ObjectWS> list = bll.SelectCaseSolutionWS(finder);

            // Take(8) caps the reply at eight items and returns fewer when the query finds fewer.
            return list.Take(8).ToList(); 
        }

        [WebMethod]
        public List<ObjectWS> GetWasteList(string value)
        {
            ObjectWS model = JsonConvert.DeserializeObject<ObjectWS>(value);
            LoginInfo _info = WebServiceClass.GetLoginInfo(log, pwd);
            WasteBLL bll = new WasteBLL(_info);
            Waste finder = new Waste();
            finder.strSearch = model.Value;
            finder.Culture = _info.Culture;

            IList<ObjectWS> list = bll.SelectWasteWS(finder);

            return list.Take(8).ToList(); 
        }
    }
}
