// Written for the build: the customers' autocomplete service (Reportes/Autocomplete/Customer.asmx GetListCustomer) that
// WebService.URLWS(WService.Customer) names and no first-commit file holds. It answers as Supplier.asmx's GetListSupplier
// does: the company's active customers (entities of Tipo L) whose number or name holds the typed value; GetCustomerSupplierBehalfTo
// (WService.CustomerSupplierBehalfTo) answers the invoices' senders and receivers, CustomerSupplierDeliverTo the locations an
// invoice is delivered to.
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using Newtonsoft.Json;
using SupplyTrack.BLL;
using SupplyTrack.Objects;

namespace SupplyTrack.Reportes.Autocomplete
{
    [System.Web.Services.WebService(Namespace = "urn:brimelor:MLD.WS.Customer")]
    [System.Web.Script.Services.ScriptService]
    public class Customer : System.Web.Services.WebService
    {
        [System.Web.Services.WebMethod(EnableSession = true)]
        public List<ObjectWS> GetListCustomer(string value)
        {
            ObjectWS objCustomer = JsonConvert.DeserializeObject<ObjectWS>(value);
            LoginInfo LI = WebServiceClass.GetLoginInfo(ConfigurationSettings.AppSettings["WebServiceCN_User"], ConfigurationSettings.AppSettings["WebServiceCN_Password"]);
            EntidadFinder filtro = new EntidadFinder { IdCompania = LI.IdCompany, TipoEntidad = "L", NumeroEntidad = objCustomer.Value, RazonSocial = objCustomer.Value };
            return new EntidadBLL(LI).GetAllEntitiesWS(filtro).Take(8).ToList();
        }

        // WService.CustomerLocation: the locations of the company's customers whose number, name or location number holds
        // the typed value (ID the location, as the pages read it)
        [System.Web.Services.WebMethod(EnableSession = true)]
        public List<ObjectWS> GetListCustomerLocation(string value)
        {
            ObjectWS objCustomer = JsonConvert.DeserializeObject<ObjectWS>(value);
            LoginInfo LI = WebServiceClass.GetLoginInfo(ConfigurationSettings.AppSettings["WebServiceCN_User"], ConfigurationSettings.AppSettings["WebServiceCN_Password"]);
            EntidadFinder filtro = new EntidadFinder { IdCompania = LI.IdCompany, NumeroEntidad = objCustomer.Value, RazonSocial = objCustomer.Value, NumeroUbicacion = objCustomer.Value };
            return new ClienteBLL(LI).selectCustomerLocationWS(filtro).Take(8).ToList();
        }

        // WService.CustomerSupplierBehalfTo: the customers and suppliers of the company that send (on behalf of) or, through
        // CustomerSupplierDeliverTo, receive its invoices (ClienteBLL.GetCustomerSupplierBehalfToWS), by the text typed
        [System.Web.Services.WebMethod(EnableSession = true)]
        public List<ObjectWS> GetCustomerSupplierBehalfTo(string value)
        {
            LoginInfo LI = WebServiceClass.GetLoginInfo(ConfigurationSettings.AppSettings["WebServiceCN_User"], ConfigurationSettings.AppSettings["WebServiceCN_Password"]);
            EntidadFinder filtro = new EntidadFinder { IdCompania = LI.IdCompany, NumeroEntidad = value, RazonSocial = value };
            return new ClienteBLL(LI).GetCustomerSupplierBehalfToWS(filtro).Take(8).ToList();
        }

        // WService.CustomerSupplierDeliverTo: Pag_FacturasLite's Deliver to box, the locations an invoice is delivered to (its
        // IdDeliverTo, a location, as Factura's statements join it and the page's FillDeliverToCompanyData reads it): the company's
        // and its customers' and suppliers' active locations whose number or description, or entity number or name, holds the text
        [System.Web.Services.WebMethod(EnableSession = true)]
        public List<ObjectWS> CustomerSupplierDeliverTo(string value)
        {
            LoginInfo LI = WebServiceClass.GetLoginInfo(ConfigurationSettings.AppSettings["WebServiceCN_User"], ConfigurationSettings.AppSettings["WebServiceCN_Password"]);
            EntidadFinder filtro = new EntidadFinder { IdCompania = LI.IdCompany, NumeroUbicacion = value ?? string.Empty };
            return IBatisNet.DataMapper.Mapper.Instance().QueryForList<ObjectWS>("SelectDeliverToLocationWS", filtro).Take(8).ToList();
        }
    }
}
