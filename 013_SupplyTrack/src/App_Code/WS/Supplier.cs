/*
 * Script-callable web methods that turn a search term from the client into an EntidadFinder, pass
 * it to ProveedorBLL or EntidadBLL, and return at most eight ObjectWS matches for lookup lists.
 * Four of the five methods first obtain a LoginInfo from a user and password read from app
 * settings and scope the search to that login's company. Two of them let a company stored in
 * session under "IdCompanyMilestoneConfig" override that company. GetSupplierLocations uses the
 * caller's current login instead. Three methods expect a JSON object whose Value holds the term,
 * while the other two take the term directly as a plain string.
 */
using System;
using System.Web;
using System.Configuration;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using SupplyTrack.Objects;
using SupplyTrack.BLL;

namespace SupplyTrack.WS
{
    /// <summary>
    /// Descripción breve de Supplier
    /// </summary>
    [System.Web.Services.WebService(Namespace = "urn:brimelor:MLD.WS.Supplier")]
    [System.Web.Services.WebServiceBinding(ConformsTo = System.Web.Services.WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    [System.Web.Script.Services.ScriptService]
    public class Supplier : System.Web.Services.WebService
    {
        [System.Web.Services.WebMethod(EnableSession = true)]
        public List<ObjectWS> GetListSupplier(string value)
        {
            // value must be JSON that deserializes to an ObjectWS, and only its Value is used
            // below as the search term.
            ObjectWS objSupplier = JsonConvert.DeserializeObject<ObjectWS>(value);

            string pUsername = ConfigurationSettings.AppSettings["WebServiceCN_User"];
            string pPassword = ConfigurationSettings.AppSettings["WebServiceCN_Password"];
            // The credentials come from configuration rather than from the caller, so the filter
            // is scoped to the company of this configured login.
            LoginInfo LI = WebServiceClass.GetLoginInfo(pUsername, pPassword);

            ProveedorBLL serviceSupplier = new ProveedorBLL(LI);
            EntidadFinder filtro = new EntidadFinder();

            filtro.IdCompania = LI.IdCompany;
            // The same term fills both the entity number and the legal name fields of the filter.
            filtro.NumeroEntidad = objSupplier.Value;
            filtro.RazonSocial = objSupplier.Value;

            IList<ObjectWS> supplierList = serviceSupplier.SelectSupplierWS(filtro).ToList();

            // Only the first eight results are returned, so 20 matches give the client the first 8
            // and 3 matches give all 3.
            return supplierList.Take(8).ToList();
        }
        [System.Web.Services.WebMethod(EnableSession = true)]
        public List<ObjectWS> GetListSupplierMilestoneConfig(string value)
        {
            ObjectWS objSupplier = JsonConvert.DeserializeObject<ObjectWS>(value);

            string pUsername = ConfigurationSettings.AppSettings["WebServiceCN_User"];
            string pPassword = ConfigurationSettings.AppSettings["WebServiceCN_Password"];
            LoginInfo LI = WebServiceClass.GetLoginInfo(pUsername, pPassword);

            ProveedorBLL serviceSupplier = new ProveedorBLL(LI);
            EntidadFinder filtro = new EntidadFinder();
            // A company stored in the session takes precedence over the configured login's
            // company, and the stored value is cast directly to Int32.
            if (Session["IdCompanyMilestoneConfig"] != null)
                filtro.IdCompania = (Int32)Session["IdCompanyMilestoneConfig"];
            else
                filtro.IdCompania = LI.IdCompany;
            filtro.NumeroEntidad = objSupplier.Value;
            filtro.RazonSocial = objSupplier.Value;

            IList<ObjectWS> supplierList = serviceSupplier.SelectSupplierAndClientsWS(filtro).ToList();

            return supplierList.Take(8).ToList();
        }
        [System.Web.Services.WebMethod(EnableSession = true)]
        public List<ObjectWS> GetSupplierLocations(string value)
        {
            ObjectWS objSupplier = JsonConvert.DeserializeObject<ObjectWS>(value);
            // The current request's login is used instead of the configured account, so the
            // company comes from the signed-in user.
            ProveedorBLL serviceSupplier = new ProveedorBLL(LoginInfo.CurrentLoginInfo);
            EntidadFinder filtro = new EntidadFinder();

            filtro.IdCompania = LoginInfo.CurrentLoginInfo.IdCompany;
            // Here the term fills the location number instead of the entity number.
            filtro.NumeroUbicacion = objSupplier.Value;
            filtro.RazonSocial = objSupplier.Value;

            IList<ObjectWS> supplierList = serviceSupplier.SelectSupplierLocationsWS(filtro).ToList();

            return supplierList.Take(8).ToList();
        }
        [System.Web.Services.WebMethod(EnableSession = true)]
        public List<ObjectWS> GetAllEntities(string value)
        {
            string pUsername = ConfigurationSettings.AppSettings["WebServiceCN_User"];
            string pPassword = ConfigurationSettings.AppSettings["WebServiceCN_Password"];
            LoginInfo LI = WebServiceClass.GetLoginInfo(pUsername, pPassword);
            EntidadBLL serviceEntidad = new EntidadBLL(LI);
            EntidadFinder filtro = new EntidadFinder();
            if (Session["IdCompanyMilestoneConfig"] != null)
                filtro.IdCompania = (Int32)Session["IdCompanyMilestoneConfig"];
            else
                filtro.IdCompania = LI.IdCompany;
            // value is used as the raw search term and is not parsed as JSON.
            filtro.NumeroEntidad = value;
            filtro.RazonSocial = value;
            IList<ObjectWS> entidadeslist = serviceEntidad.GetAllEntitiesWS(filtro);
            return entidadeslist.Take(8).ToList();
        }

        [System.Web.Services.WebMethod(EnableSession = true)]
        public List<ObjectWS> GetListSupplierWithRFC(string value)
        {
            string pUsername = ConfigurationSettings.AppSettings["WebServiceCN_User"];
            string pPassword = ConfigurationSettings.AppSettings["WebServiceCN_Password"];
            LoginInfo LI = WebServiceClass.GetLoginInfo(pUsername, pPassword);
            
            ProveedorBLL serviceSupplier = new ProveedorBLL(LI);
            EntidadFinder filtro = new EntidadFinder();

            filtro.IdCompania = LI.IdCompany;
            filtro.NumeroEntidad = value;
            filtro.RazonSocial = value;
            // The term also fills RFC, alongside the entity number and legal name.
            filtro.RFC = value;

            IList<ObjectWS> supplierList = serviceSupplier.SelectSupplierWithRFCWS(filtro).ToList();

            return supplierList.Take(8).ToList();
        }
    }
}
