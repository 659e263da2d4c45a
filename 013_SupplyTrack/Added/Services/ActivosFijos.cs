// Written for the build: the fixed assets' invoices autocomplete service (Reportes/Autocomplete/ActivosFijos.asmx
// SelectInvoicesAvtivosFijosWS) that WebService.URLWS(WService.ActivosFijos) names (Pag_ActivosFijos' invoice box, whose id
// Select invoice reads) and no first-commit file holds. It answers through ActivosFijosBLL.SelectInvoicesAvtivosFijosWS:
// the signed-in company's active invoices whose number holds the typed value.
using System.Collections.Generic;
using System.Linq;
using SupplyTrack.BLL;
using SupplyTrack.Objects;

namespace SupplyTrack.Reportes.Autocomplete
{
    [System.Web.Services.WebService(Namespace = "urn:brimelor:MLD.WS.ActivosFijos")]
    [System.Web.Script.Services.ScriptService]
    public class ActivosFijos : System.Web.Services.WebService
    {
        [System.Web.Services.WebMethod(EnableSession = true)]
        public List<ActivosFijosWS> SelectInvoicesAvtivosFijosWS(string value)
        {
            return new ActivosFijosBLL().SelectInvoicesAvtivosFijosWS(value).ToList();
        }
    }
}
