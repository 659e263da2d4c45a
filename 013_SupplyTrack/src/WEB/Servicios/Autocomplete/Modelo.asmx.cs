/*
 * Script-callable web methods that return ObjectWS suggestion lists for models, part-model pairs
 * and parts, plus a part lookup by company part number. Each call deserializes a JSON ObjectWS
 * from its string argument and logs in with service credentials from app settings through
 * WebServiceClass.GetLoginInfo. It then scopes a query object to that login's company and asks the
 * matching BLL for rows. The three list methods filter in memory for values containing the
 * upper-cased search text and return at most eight. The last method returns every row the BLL
 * gives back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Configuration;

using SupplyTrack.Objects;
using SupplyTrack.BLL;

using Newtonsoft.Json;

namespace SupplyTrack.Servicios.Autocomplete
{
    [WebService(Namespace = "urn:brimelor:BELVIREL.Servicios.Autocomplete.Modelo")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    [System.Web.Script.Services.ScriptService]
    public class Modelo : System.Web.Services.WebService
    {

        /// <summary>
        /// Read once when the type initializes. Only GetPartModelUMPDescription uses these static
        /// values; the other methods reread the same keys on every call.
        /// </summary>
        private static string login = ConfigurationSettings.AppSettings["WebServiceCN_User"];
        private static string password = ConfigurationSettings.AppSettings["WebServiceCN_Password"];
        [WebMethod(EnableSession = true)]
        public List<ObjectWS> GetModeloList(string value)
        {
            // The argument is a JSON document, not a bare search term. Its Value must be non-null,
            // since ToUpper is called on it below.
            ObjectWS query = JsonConvert.DeserializeObject<ObjectWS>(value);
            string ConfigUsuario = ConfigurationSettings.AppSettings["WebServiceCN_User"];
            string ConfigPassword = ConfigurationSettings.AppSettings["WebServiceCN_Password"];
            LoginInfo _LoginInformacion = WebServiceClass.GetLoginInfo(ConfigUsuario, ConfigPassword);
            ModeloBLL _ModeloBll = new ModeloBLL(_LoginInformacion);
            SupplyTrack.Objects.Modelo _Modelo = new SupplyTrack.Objects.Modelo();
            _Modelo.IdCompania = _LoginInformacion.IdCompany;
            // String.Contains is case-sensitive and only the search text is upper-cased. For
            // example, input "ab" becomes "AB" and matches a row value "XAB1" but not "xab1".
            // Filtering runs after the BLL call returns its rows.
            var resultados = _ModeloBll.SelectModeloWS(_Modelo).Where(m => m.Value.Contains(query.Value.ToUpper()));
            // Caps the suggestions at eight, kept in the order the BLL returned them.
            return resultados.Take(8).ToList<ObjectWS>();
        }

        [WebMethod(EnableSession = true)]
        public List<ObjectWS> GetPartModelList(string value)
        {
            ObjectWS query = JsonConvert.DeserializeObject<ObjectWS>(value);
            string ConfigUsuario = ConfigurationSettings.AppSettings["WebServiceCN_User"];
            string ConfigPassword = ConfigurationSettings.AppSettings["WebServiceCN_Password"];
            LoginInfo _LoginInformacion = WebServiceClass.GetLoginInfo(ConfigUsuario, ConfigPassword);
            ParteModeloBLL _ParteModeloBLL = new ParteModeloBLL(_LoginInformacion);
            ParteModelo _ParteModelo = new ParteModelo();
            _ParteModelo.IdCompania = _LoginInformacion.IdCompany;
            // Same filter and eight-item cap as GetModeloList, applied to the part-model rows.
            var resultados = _ParteModeloBLL.SelectPartModelWS(_ParteModelo).Where(m => m.Value.Contains(query.Value.ToUpper()));
            return resultados.Take(8).ToList<ObjectWS>();
        }

        [WebMethod(EnableSession = true)]
        public List<ObjectWS> GetPartList(string value)
        {
            ObjectWS query = JsonConvert.DeserializeObject<ObjectWS>(value);
            string ConfigUsuario = ConfigurationSettings.AppSettings["WebServiceCN_User"];
            string ConfigPassword = ConfigurationSettings.AppSettings["WebServiceCN_Password"];
            LoginInfo _LoginInformacion = WebServiceClass.GetLoginInfo(ConfigUsuario, ConfigPassword);
            ParteModeloBLL _ParteModelosBLL = new ParteModeloBLL(_LoginInformacion);
            ParteModelo _PartesModelo = new ParteModelo();
            _PartesModelo.IdCompania = _LoginInformacion.IdCompany;
            // Same filter and cap again, applied to the part rows.
            var resultados = _ParteModelosBLL.SelectPartWS(_PartesModelo).Where(m => m.Value.Contains(query.Value.ToUpper()));
            return resultados.Take(8).ToList<ObjectWS>();
        }

        [WebMethod(EnableSession = true)]
        public List<ObjectWS> GetPartModelUMPDescription(string value)
        {
            ObjectWS query = JsonConvert.DeserializeObject<ObjectWS>(value);
            LoginInfo _LoginInformacion = WebServiceClass.GetLoginInfo(login, password);
            ParteModeloBLL _ParteModeloBLL = new ParteModeloBLL(_LoginInformacion);
            ParteModelo _PartesModelo = new ParteModelo();
            _PartesModelo.IdCompania = _LoginInformacion.IdCompany;
            // The search text is passed unchanged, with no upper-casing; how it is matched is left
            // to SelectPartModelUMPDescriptionWS.
            _PartesModelo.NumeroParteCompania = query.Value;
            IList<ObjectWS> resultados = _ParteModeloBLL.SelectPartModelUMPDescriptionWS(_PartesModelo);
            // No cap here: every returned row goes back to the caller.
            return resultados.ToList<ObjectWS>();
        }
    }
}
