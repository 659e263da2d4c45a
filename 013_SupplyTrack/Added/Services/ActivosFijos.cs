// Written for the build: the fixed assets' invoices autocomplete service (Reportes/Autocomplete/ActivosFijos.asmx
// SelectInvoicesAvtivosFijosWS) that WebService.URLWS(WService.ActivosFijos) names (Pag_ActivosFijos' invoice box, whose id
// Select invoice reads) and no first-commit file holds. It answers through ActivosFijosBLL.SelectInvoicesAvtivosFijosWS:
// the signed-in company's active invoices whose number holds the typed value; ActivosFijosSerialNumberTagNumber (named by
// WService.ActivosFijosSerialNumberTagNumber) answers the page's serial or TAG number box the same way.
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

        // WebService.URLWS(WService.ActivosFijosSerialNumberTagNumber): Pag_ActivosFijos' serial or TAG number box, whose id
        // Select serial tag number reads (ActivosFijosBLL.ActivosFijosSerialNumberTagNumber)
        [System.Web.Services.WebMethod(EnableSession = true)]
        public List<ActivosFijosWS> ActivosFijosSerialNumberTagNumber(string value)
        {
            return new ActivosFijosBLL().ActivosFijosSerialNumberTagNumber(value).ToList();
        }
    }
}
