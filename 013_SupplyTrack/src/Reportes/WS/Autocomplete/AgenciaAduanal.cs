/*
 * Exposes SelectAgenciaAduanal as a script-callable ASMX method. It logs in with configured
 * service credentials, asks EntidadBLL for entities of type 'A' under the login's company and
 * returns them as a List.
 */
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Web;
using System.Web.Services;



namespace SupplyTrack.Reportes.Autocomplete
{
    /// <summary>
    /// Summary description for AgenciaAduanal
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.Web.Script.Services.ScriptService]
    [System.ComponentModel.ToolboxItem(false)]
    public class AgenciaAduanal : System.Web.Services.WebService
    {
        private static string log = ConfigurationSettings.AppSettings["WebServiceCN_User"];
        private static string pwd = ConfigurationSettings.AppSettings["WebServiceCN_Password"];

        [WebMethod(EnableSession = true)]
        public List<ObjectWS> SelectAgenciaAduanal()
        {
            LoginInfo LoggedUser = WebServiceClass.GetLoginInfo(log, pwd);
            EntidadBLL bll = new EntidadBLL(LoggedUser);
            EntidadFinder f = new EntidadFinder();
            f.IdEntidadP = LoggedUser.IdCompany;
            // The method takes no parameters, so every caller gets the same 'A' filter scoped to
            // the login's IdCompany.
            f.Tipo = 'A';
            IList<ObjectWS> d = bll.GetListEntitiesByType(f);
            // ToList copies the IList into a new List<ObjectWS>, matching the declared return
            // type.
            return d.ToList();
        }

    }
}
