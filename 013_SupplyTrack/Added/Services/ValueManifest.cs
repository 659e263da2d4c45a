// Written for the build: the value manifests' autocomplete service (Reportes/Autocomplete/ValueManifest.asmx
// GetValueManifest) that WebService.URLWS(WService.ValueManifest) names and no first-commit file holds
// (Pag_DocumentManager's value manifest box). It answers through NManifestacionValorBLL.GetValueManifest: the
// signed-in company's value manifests (or those of the importer the box filters by) whose operation number, eDocument
// or pedimento holds the typed value.
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using SupplyTrack.BLL;
using SupplyTrack.Objects;

namespace SupplyTrack.Reportes.Autocomplete
{
    [System.Web.Services.WebService(Namespace = "urn:brimelor:MLD.WS.ValueManifest")]
    [System.Web.Script.Services.ScriptService]
    public class ValueManifest : System.Web.Services.WebService
    {
        [System.Web.Services.WebMethod(EnableSession = true)]
        public List<ObjectWS> GetValueManifest(string value)
        {
            ObjectWS objManifest = JsonConvert.DeserializeObject<ObjectWS>(value);
            LoginInfo li = (LoginInfo)Session["objLoginInfo"];
            return new NManifestacionValorBLL(li).GetValueManifest(objManifest.Value, objManifest.idFilter ?? -1).ToList();
        }
    }
}
