// Written for the build: the remittances' autocomplete service (Reportes/Autocomplete/Remesas.asmx GetNumberRemesas,
// GetInvoiceRemesas) that WebService.URLWS(WService.RemesasNumber / RemesaInvoiceNumber) names and no first-commit file
// holds. It answers as Customer.asmx's GetListCustomer does: the remittances of the pedimento the box is on
// (RemesaBLL.GetNumberRemesaWS) whose number starts with the typed value, or the pedimento's invoices whose number holds it.
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using SupplyTrack.BLL;
using SupplyTrack.Objects;

namespace SupplyTrack.Reportes.Autocomplete
{
    [System.Web.Services.WebService(Namespace = "urn:brimelor:MLD.WS.Remesas")]
    [System.Web.Script.Services.ScriptService]
    public class Remesas : System.Web.Services.WebService
    {
        [System.Web.Services.WebMethod(EnableSession = true)]
        public List<ObjectWS> GetNumberRemesas(string value, string idPedimento)
        {
            LoginInfo LI = WebServiceClass.GetLoginInfo(ConfigurationSettings.AppSettings["WebServiceCN_User"], ConfigurationSettings.AppSettings["WebServiceCN_Password"]);
            int number, idPrepedimento;
            int.TryParse(value, out number);
            int.TryParse(idPedimento, out idPrepedimento);
            return new RemesaBLL(LI).GetNumberRemesaWS(new Remesa { IdPrepedimento = idPrepedimento, Number = number }).Take(8).ToList();
        }

        [System.Web.Services.WebMethod(EnableSession = true)]
        public List<ObjectWS> GetInvoiceRemesas(string value, string idPedimento)
        {
            LoginInfo LI = WebServiceClass.GetLoginInfo(ConfigurationSettings.AppSettings["WebServiceCN_User"], ConfigurationSettings.AppSettings["WebServiceCN_Password"]);
            int idPrepedimento;
            int.TryParse(idPedimento, out idPrepedimento);
            return new FacturaBLL(LI).GetNumberFacturaRemesaWS(new FacturaFinder { IdCompania = LI.IdCompany, IdPedimento = idPrepedimento, NumeroFactura = value }).Take(8).ToList();
        }
    }
}
