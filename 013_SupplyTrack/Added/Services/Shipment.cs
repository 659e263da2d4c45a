// Written for the build: the shipments' autocomplete service (Reportes/Autocomplete/Shipment.asmx
// GetListShipmentWithoutPortEntry) that WebService.URLWS(WService.ShipmentWPE) names for Pag_PortEntry's search of a new
// entry's shipment and no first-commit file holds. It answers as Customer.asmx's GetListCustomer does: the company's
// shipments of the page's operation type (its KeysValues: 1 inbound I, 2 outbound E) with no port entry yet.
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using Newtonsoft.Json;
using SupplyTrack.BLL;
using SupplyTrack.Objects;

namespace SupplyTrack.Reportes.Autocomplete
{
    [System.Web.Services.WebService(Namespace = "urn:brimelor:MLD.WS.Shipment")]
    [System.Web.Script.Services.ScriptService]
    public class Shipment : System.Web.Services.WebService
    {
        [System.Web.Services.WebMethod(EnableSession = true)]
        public List<ObjectWS> GetListShipmentWithoutPortEntry(string value)
        {
            ObjectWS query = JsonConvert.DeserializeObject<ObjectWS>(value);
            LoginInfo LI = WebServiceClass.GetLoginInfo(ConfigurationSettings.AppSettings["WebServiceCN_User"], ConfigurationSettings.AppSettings["WebServiceCN_Password"]);
            return new ShipmentTraficoBLL(LI).GetListShipmentWithoutPortEntry(query.Value, query.KeysValues["OperationType"].ToString() == "2" ? 'E' : 'I',
                int.Parse(query.KeysValues["IdCompany"].ToString())).Take(8).ToList();
        }

        // WService.Shipment (Pag_CargoOrder's shipment, whose port entry details the order takes): the company's shipments of
        // the page's operation type and office (KeysValues) that have a port entry
        [System.Web.Services.WebMethod(EnableSession = true)]
        public List<ObjectWS> GetListShipmentRPortEntry(string value)
        {
            ObjectWS query = JsonConvert.DeserializeObject<ObjectWS>(value);
            LoginInfo LI = WebServiceClass.GetLoginInfo(ConfigurationSettings.AppSettings["WebServiceCN_User"], ConfigurationSettings.AppSettings["WebServiceCN_Password"]);
            return new ShipmentTraficoBLL(LI).GetListShipmentRPortEntry(query.Value, query.KeysValues["OperationType"].ToString() == "2" ? 'E' : 'I',
                int.Parse(query.KeysValues["IdOfficeLocation"].ToString()), int.Parse(query.KeysValues["IdCompany"].ToString())).Take(8).ToList();
        }
    }
}
