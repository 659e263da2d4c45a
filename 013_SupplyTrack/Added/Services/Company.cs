// Written for the build: the companies' autocomplete service (Reportes/Autocomplete/Company.asmx GetListCompanies) that
// WebService.URLWS(WService.Company) names and no first-commit file holds (Pop_AddDistributionListUsers' company box,
// whose id it lists the users of). It answers as CorporateCompanyBLL.SelectCompaniesAutocomplete does: the active
// companies whose number or name holds the typed value.
using System.Collections.Generic;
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
    }
}
