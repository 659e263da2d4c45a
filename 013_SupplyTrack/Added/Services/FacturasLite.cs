// Written for the build: the invoices' autocomplete service of the traffic searches (Reportes/Autocomplete/FacturasLite.asmx
// GetInvoicesAutocompleteSearchTrafico) that WebService.URLWS(WService.InvoicesSearchTrafico) names (the invoice box of
// Pag_SearchCargoOrder and Pag_SearchShipmentTrafico, whose id they search by) and no first-commit file holds. It answers
// as Customer.asmx's GetListCustomer does, through FacturasLiteBLL.SelectFacturasFullForTraficoWS: the signed-in company's
// active invoices, purchase or sale, whose number holds the typed value; GetPartModelAutocomplete answers the lite invoice
// line's part box, GetPartModelSupplierAutocomplete the supplier's part of the part picked there.
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using SupplyTrack.BLL;
using SupplyTrack.Objects;

namespace SupplyTrack.Reportes.Autocomplete
{
    [System.Web.Services.WebService(Namespace = "urn:brimelor:MLD.WS.FacturasLite")]
    [System.Web.Script.Services.ScriptService]
    public class FacturasLite : System.Web.Services.WebService
    {
        [System.Web.Services.WebMethod(EnableSession = true)]
        public List<FacturasLiteWS> GetInvoicesAutocompleteSearchTrafico(string value)
        {
            ObjectWS query = JsonConvert.DeserializeObject<ObjectWS>(value);
            return new FacturasLiteBLL().SelectFacturasFullForTraficoWS(query.Value).Take(8).ToList();
        }

        // WebService.URLWS(WService.FacturasLite): Pag_FacturasLite's invoice box, the company's purchase (compra "1") or sale
        // invoices whose number holds the text typed (FacturasLiteBLL.SelectFacturasLiteWS)
        [System.Web.Services.WebMethod(EnableSession = true)]
        public List<FacturasLiteWS> GetInvoicesAutocomplete(string value, string compra)
        {
            return new FacturasLiteBLL().SelectFacturasLiteWS(value, compra).ToList();
        }

        // WebService.URLWS(WService.GetInvoicesAutocompleteTrafico): the invoice box of Pag_Shipment's invoices
        // (ShipmentTraficoInvoices), the company's invoices of the shipment's kind that the shipment does not carry yet
        // (FacturasLiteBLL.SelectFacturasForTraficoWS)
        [System.Web.Services.WebMethod(EnableSession = true)]
        public List<FacturasLiteWS> GetInvoicesAutocompleteTrafico(string value, string IdShipmentTrafico, string compra)
        {
            return new FacturasLiteBLL().SelectFacturasForTraficoWS(value, IdShipmentTrafico, compra).ToList();
        }

        // WebService.URLWS(WService.GetPartModelAutocomplete): Pop_AddEditItemLite's part box, the company's active parts
        // (purchase, compra "1") or parts and models (sale) whose number holds the text typed, as Modelo.asmx's GetPartList and
        // GetPartModelList give them (ParteModeloBLL.SelectPartWS / SelectPartModelWS): ID the part, Value its number, sID its description
        [System.Web.Services.WebMethod(EnableSession = true)]
        public List<ObjectWS> GetPartModelAutocomplete(string value, string compra)
        {
            LoginInfo li = LoginInfo.CurrentLoginInfo;
            var parts = new ParteModeloBLL(li);
            var finder = new ParteModelo { IdCompania = li.IdCompany };
            return (compra == "1" ? parts.SelectPartWS(finder) : parts.SelectPartModelWS(finder))
                .Where(p => p.Value != null && p.Value.ToUpper().Contains((value ?? "").ToUpper())).Take(8).ToList();
        }

        // WebService.URLWS(WService.GetPartModelSupplierAutocomplete): Pop_AddEditItemLite's supplier part, the invoice supplier's
        // (IdProveedor) parts whose supplier or company number holds the text (FacturasLiteBLL.SelectPartModelSupplierWS): the line's
        // hdnIdParteXProveedor, so a part the supplier already keeps is not added to it again on Save
        [System.Web.Services.WebMethod(EnableSession = true)]
        public List<ParteModeloWS> GetPartModelSupplierAutocomplete(string value, string idProveedor, string compra)
        {
            int id;
            return new FacturasLiteBLL().SelectPartModelSupplierWS(value ?? string.Empty, int.TryParse(idProveedor, out id) ? id : -1, compra).Take(8).ToList();
        }
    }
}
