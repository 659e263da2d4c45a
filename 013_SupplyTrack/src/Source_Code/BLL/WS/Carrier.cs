/*
 * Exposes a script-callable web service that searches carriers. The JSON argument is parsed, and a
 * login is built from configured service credentials rather than from the caller. The search text
 * is then passed to TransportistaBLL, and the result is cut to eight entries.
 */
using System.Web;
using System.Collections.Generic;
using System.Linq;
using System.Web.Services;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using System.Configuration;

namespace SupplyTrack.WS
{
    [WebService(Namespace = "urn:brimelor:MLD.WS.Carrier")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    [System.Web.Script.Services.ScriptService]
    public class Carrier : System.Web.Services.WebService
    {
        [WebMethod(EnableSession = true)]
        public List<ObjectWS> GetCarrierList(string value)
        {
            // value is a JSON object whose Value field carries the search text.
            ObjectWS oValue = Newtonsoft.Json.JsonConvert.DeserializeObject<ObjectWS>(value);

            string UserLogin = ConfigurationSettings.AppSettings["WebServiceCN_User"];
            string PasswordLogin = ConfigurationSettings.AppSettings["WebServiceCN_Password"];

            LoginInfo oLoginInfo = WebServiceClass.GetLoginInfo(UserLogin, PasswordLogin);

            TransportistaBLL oTransportistaBLL = new TransportistaBLL(oLoginInfo);
            EntidadFinder find = new EntidadFinder();
            // The company scope comes from the configured service login, not from the caller.
            find.IdCompania = oLoginInfo.IdCompany;
            // The same text is set as both NumeroEntidad and RazonSocial, so SelectCarrierWS
            // receives it in both fields.
            find.NumeroEntidad = oValue.Value;
            find.RazonSocial = oValue.Value;

            IList<ObjectWS> list = oTransportistaBLL.SelectCarrierWS(find);

            // At most eight entries are returned. For example, 20 matches yield the first 8 in the
            // order SelectCarrierWS gave, and 3 matches yield all 3.
            return list.Take(8).ToList<ObjectWS>();
        }
    }
}
