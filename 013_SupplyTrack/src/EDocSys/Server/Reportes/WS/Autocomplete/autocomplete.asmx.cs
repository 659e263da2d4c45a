/*
 * Exposes GetListCargoOrderClose as an ASMX web method that script can also call through
 * ScriptService. Each call logs in with credentials read from configuration, builds a
 * CargoOrderBLL for that login and returns its list filtered by the login's company.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Web;
using System.Web.Script.Serialization;
using System.Web.Services;

using SupplyTrack.Objects;
using SupplyTrack.BLL;
using System.Configuration;
using System.Web.Script.Services;


namespace SupplyTrack.Reportes.Autocomplete
{
    /// <summary>
    /// Servicio de autocompletado de órdenes de carga cerradas.
    /// </summary>
    [WebService(Namespace = "urn:brimelor:MLD.Reportes.Autocomplete.Location")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.Web.Script.Services.ScriptService]
    [ToolboxItem(false)]//comentar para habilitar el servicio en la herramienta diseno
    public class CargoOrder : System.Web.Services.WebService
    {


        /// <summary>
        /// The static initialiser reads these settings once per AppDomain, and every request to
        /// this service shares them.
        /// </summary>
        private static string log = ConfigurationSettings.AppSettings["WebServiceCN_User"];
        private static string pwd = ConfigurationSettings.AppSettings["WebServiceCN_Password"];

        
        [WebMethod(EnableSession = true)]
        public IList<ObjectWS> GetListCargoOrderClose(string value)
        {
            LoginInfo LoggedUser = WebServiceClass.GetLoginInfo(log, pwd);
            CargoOrderBLL bll = new CargoOrderBLL(LoggedUser);

            // value is passed through unchanged; the company filter comes from the service login,
            // not from the caller.
            IList<ObjectWS> list = bll.GetListCargoOrderClose(value, LoggedUser.IdCompany);

            return list;
        }

    }
}
