using System;
using System.Configuration;
using System.Linq;
using System.Collections.Generic;
using System.Web.Services;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using System.Web;

namespace SupplyTrack.Reportes.Autocomplete
{
    /// <summary>
    /// WS Shipping Notices
    /// </summary>
    [WebService(Namespace = "urn:brimelor:BELVIREL.Reportes.Autocomplete.ShippingNotice")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.Web.Script.Services.ScriptService]
    [System.ComponentModel.ToolboxItem(false)]
    public class ShippingNotice : System.Web.Services.WebService
    {
        static string log = ConfigurationSettings.AppSettings["WebServiceCN_User"];
        static string pwd = ConfigurationSettings.AppSettings["WebServiceCN_Password"];

        /// <summary>
        /// Metodo que trae un listado de TrackingNumber que se asemei a la variable value
        /// </summary>
        [WebMethod(EnableSession = true)]
        public List<ObjectWS> GetListTrackingNumber(string value)
        {
            LoginInfo ObjLogin = WebServiceClass.GetLoginInfo(log, pwd);
            CargoReleaseBLL bl = new CargoReleaseBLL(ObjLogin);
            var releases = from release in bl.SelectTrackingNumberWS() where release.Value.ToUpper().StartsWith(value.ToUpper()) select release;
            return releases.Take(10).ToList();
        }
        /// <summary>
        /// Metodo que trae un listado de PRONumber que se asemei a la variable value
        /// </summary>
        [WebMethod(EnableSession = true)]
        public List<ObjectWS> GetListPRONumber(string value)
        {
            LoginInfo ObjLogin = WebServiceClass.GetLoginInfo(log, pwd);
            CargoReleaseBLL bl = new CargoReleaseBLL(ObjLogin);
            var releases = from release in bl.SelectPRONumberWS() where release.Value.ToUpper().StartsWith(value.ToUpper()) select release;
            return releases.Take(10).ToList();
        }

        /// <summary>
        /// Metodo que trae un listado Shipping Notices que se asemei a la variable value
        /// </summary>
        [WebMethod(EnableSession = true)]
        public List<ObjectWS> GetListShippingNotice(string value)
        {
            LoginInfo ObjLogin = WebServiceClass.GetLoginInfo(log, pwd);
            ShippingNoticeBLL bl = new ShippingNoticeBLL(ObjLogin);
            IDictionary<string, object> parameters = new Dictionary<string, object>();
            parameters.Add("IdCompania", ObjLogin.IdCompany);
            parameters.Add("RazonSocial", value);
            parameters.Add("NumeroUbicacion", value);
            parameters.Add("Folio", value);
            IList<ObjectWS> lstResult = bl.GetListShippingNotice(parameters);
            return lstResult.Take(10).ToList();
        }
    }
}
