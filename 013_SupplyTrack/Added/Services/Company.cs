// Written for the build: the companies' autocomplete service (Reportes/Autocomplete/Company.asmx GetListCompanies) that
// WebService.URLWS(WService.Company) names and no first-commit file holds (Pop_AddDistributionListUsers' company box,
// whose id it lists the users of). It answers as CorporateCompanyBLL.SelectCompaniesAutocomplete does: the active
// companies whose number or name holds the typed value.
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using Newtonsoft.Json;
using SupplyTrack.BLL;
using SupplyTrack.Objects;

namespace SupplyTrack.Reportes.Autocomplete
{
    [System.Web.Services.WebService(Namespace = "urn:brimelor:MLD.WS.Company")]
    [System.Web.Script.Services.ScriptService]
    public class Company : System.Web.Services.WebService
    {
        [System.Web.Services.WebMethod(EnableSession = true)]
        public List<ObjectWS> GetListCompanies(string value)
        {
            ObjectWS objCompany = JsonConvert.DeserializeObject<ObjectWS>(value);
            return new CorporateCompanyBLL().SelectCompaniesAutocomplete(objCompany.Value).ToList();
        }

        // WService.Consignee (the company settings' default consignees, the USA shipment's and the export complement's
        // consignee): the company's customers whose number or name holds the typed value, as CompaniaBLL.GetListConsigneeWS finds them
        [System.Web.Services.WebMethod(EnableSession = true)]
        public List<ObjectWS> GetListConsignee(string value)
        {
            ObjectWS objCompany = JsonConvert.DeserializeObject<ObjectWS>(value);
            LoginInfo LI = WebServiceClass.GetLoginInfo(ConfigurationSettings.AppSettings["WebServiceCN_User"], ConfigurationSettings.AppSettings["WebServiceCN_Password"]);
            Compania filtro = new Compania { IdEntidadP = LI.IdCompany, NumeroEntidad = objCompany.Value, RazonSocial = objCompany.Value };
            return new CompaniaBLL(LI).GetListConsigneeWS(filtro).Take(8).ToList();
        }
    }
}
