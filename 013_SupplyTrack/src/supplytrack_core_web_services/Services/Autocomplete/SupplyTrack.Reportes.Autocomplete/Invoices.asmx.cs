/*
 * Exposes invoice and COVE lookups as script-callable web methods that return lists of ObjectWS
 * for autocomplete. Every method logs in with the same configured credentials through
 * WebServiceClass.GetLoginInfo, builds a FacturaBLL from that login and passes the caller's value
 * on. Several of the methods also limit the search to the login's company. SelectInvoiceByNF and
 * SelectInvoiceByNC take a JSON-serialized ObjectWS and use only its Value; the other methods take
 * plain text.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Collections.Generic;
using System.Collections;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using Newtonsoft.Json;

namespace SupplyTrack.Reportes.Autocomplete
{
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    [System.Web.Script.Services.ScriptService]
    public class Invoices : System.Web.Services.WebService
    {
        /// <summary>
        /// Both settings are read once, when the class is first used, and are shared by all
        /// requests and methods.
        /// </summary>
        private static string log = ConfigurationSettings.AppSettings["WebServiceCN_User"];
        private static string pwd = ConfigurationSettings.AppSettings["WebServiceCN_Password"];

        [WebMethod(EnableSession = true)]
        public List<ObjectWS> GetListSalesInvoices(string value)
        {
            LoginInfo lg = Objects.WebServiceClass.GetLoginInfo(log, pwd);
            FacturaBLL billBLL = new FacturaBLL(lg);
            // The search text is trimmed; a null value throws NullReferenceException here, before
            // any query runs.
            FacturaFinder finder = new FacturaFinder 
            {
                NumeroFactura = value.Trim(),
                IdCompania = lg.IdCompany 
            };
            IList<ObjectWS> list = billBLL.GetListSalesInvoices(finder);
            // ToList copies the IList into the List type that the method signature requires.
            return list.ToList();
        }

        [WebMethod(EnableSession = true)]
        public List<ObjectWS> SelectInvoiceByNF(string value)
        {
            LoginInfo lg = Objects.WebServiceClass.GetLoginInfo(log, pwd);
            FacturaBLL billBLL = new FacturaBLL(lg);
            // Expects JSON such as {"Value":"A123"}. Only Value is copied into the finder as the
            // invoice number, and malformed JSON makes Json.NET throw.
            ObjectWS l = JsonConvert.DeserializeObject<ObjectWS>(value); 
            FacturaFinder finder = new FacturaFinder 
                { 
                    NumeroFactura = l.Value,
                    IdCompania = lg.IdCompany
                };
            IList<ObjectWS> list = billBLL.SelectInvoiceByNF(finder);
            return list.ToList();
        }

        [WebMethod(EnableSession = true)]
        public List<ObjectWS> SelectInvoiceByNC(string value)
        {
            LoginInfo lg = Objects.WebServiceClass.GetLoginInfo(log, pwd);
            FacturaBLL billBLL = new FacturaBLL(lg);
            // Takes the same JSON shape as SelectInvoiceByNF, but Value is searched as a control
            // number.
            ObjectWS l = JsonConvert.DeserializeObject<ObjectWS>(value); 
            FacturaFinder finder = new FacturaFinder
                { 
                    NoControl = l.Value,
                    IdCompania = lg.IdCompany
                };
            IList<ObjectWS> list = billBLL.SelectInvoiceByNC(finder);
            return list.ToList();
        }

        [WebMethod(EnableSession = true)]
        public List<ObjectWS> SelectInvoiceForAdenda(string value)
        {
            LoginInfo lg = Objects.WebServiceClass.GetLoginInfo(log, pwd);
            FacturaBLL billBLL = new FacturaBLL(lg);
            IList<ObjectWS> list = billBLL.SelectInvoiceForAdenda(value);
            return list.ToList();
        }

        [WebMethod(EnableSession = true)]
        public List<ObjectWS> SelectInvoiceRelationForAdenda(string value)
        {
            LoginInfo lg = Objects.WebServiceClass.GetLoginInfo(log, pwd);
            FacturaBLL billBLL = new FacturaBLL(lg);
            IList<ObjectWS> list = billBLL.SelectInvoiceRelationForAdenda(value);
            return list.ToList();
        }

        [WebMethod(EnableSession = true)]
        public IList<ObjectWS> GetListInvoiceBySupplier(string value, string idSupplier, string type)
        {
            LoginInfo lg = Objects.WebServiceClass.GetLoginInfo(log, pwd);
            FacturaBLL billBLL = new FacturaBLL(lg);
            // A null or empty supplier id becomes 0, so "" gives 0 and "15" gives 15. type has no
            // such guard: a null type becomes 0 through Convert.ToInt32, and non-numeric text
            // throws FormatException.
            int idSupp = (string.IsNullOrEmpty(idSupplier)) ? 0 : Convert.ToInt32(idSupplier);
            IList<ObjectWS> list = billBLL.GetListInvoiceBySupplier(value, Convert.ToInt32(type), idSupp);
            return list;
        }

        [WebMethod(EnableSession = true)]
        public IList<ObjectWS> GetListCOVEs(string value)
        {
            LoginInfo lg = Objects.WebServiceClass.GetLoginInfo(log, pwd);
            FacturaBLL billBLL = new FacturaBLL(lg);
            IList<ObjectWS> list = billBLL.GetListCOVEs(value);
            return list;
        }

        [WebMethod(EnableSession = true)]
        public IList<ObjectWS> GetListCOVEsByCompany(string value)
        {
            LoginInfo lg = Objects.WebServiceClass.GetLoginInfo(log, pwd);
            FacturaBLL billBLL = new FacturaBLL(lg);
            IList<ObjectWS> list = new List<ObjectWS>();
            // A company id above 0 limits the search to that company; 0 or a negative id falls
            // back to the unscoped GetListCOVEs.
            if (lg.IdCompany > 0)
            {
                list = billBLL.GetListCOVEsByCompany(value, lg.IdCompany);
            }
            else
            { 
                list = billBLL.GetListCOVEs(value);
            }
            return list;
        }

    }
}
