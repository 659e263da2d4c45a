// Written for the build: the tariff fractions' autocomplete service (Reportes/Autocomplete/Fraccion.asmx GetFraccionList)
// that WebService.URLWS(WService.Fraccion) names (Pag_FraccionesXSectores' fraction to add to a sector) and no first-commit
// file holds. It answers as Customer.asmx's GetListCustomer does, through FraccionBLL.GetFraccionList: the active fractions
// whose number or description holds the typed value.
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using Newtonsoft.Json;
using SupplyTrack.BLL;
using SupplyTrack.Objects;

namespace SupplyTrack.Reportes.Autocomplete
{
    [System.Web.Services.WebService(Namespace = "urn:brimelor:MLD.WS.Fraccion")]
    [System.Web.Script.Services.ScriptService]
    public class Fraccion : System.Web.Services.WebService
    {
        [System.Web.Services.WebMethod(EnableSession = true)]
        public List<ObjectWS> GetFraccionList(string value)
        {
            ObjectWS query = JsonConvert.DeserializeObject<ObjectWS>(value);
            LoginInfo LI = WebServiceClass.GetLoginInfo(ConfigurationSettings.AppSettings["WebServiceCN_User"], ConfigurationSettings.AppSettings["WebServiceCN_Password"]);
            return new FraccionBLL(LI).GetFraccionList(query.Value).Take(8).ToList();
        }
    }
}
