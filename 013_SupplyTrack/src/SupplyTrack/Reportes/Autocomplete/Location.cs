/*
 * Script-callable web service that returns short autocomplete suggestion lists for cities, ports,
 * locations, origin/destination entries and prepedimentos. Each method first obtains a LoginInfo
 * from WebServiceClass.GetLoginInfo using service credentials taken from app settings. It then
 * either runs the stored procedure ST_Consulta_Autocomplete_Ports itself through a SqlDataReader,
 * or hands the search to a BLL object built with that login. The result is cut to its first 10 or
 * 8 items. GetListCity, GetLocationsByCompany and GetListOD expect the argument as JSON for an
 * ObjectWS and search on its Value; the other methods use the raw string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Data.SqlClient;
using System.Data;
using SupplyTrack.Objects;
using Newtonsoft.Json;
using SupplyTrack.Tools;
using SupplyTrack.BLL;
using Microsoft.ApplicationBlocks.Data;
using System.Configuration;
using SupplyTrack.DAL;

namespace SupplyTrack.Reportes.Autocomplete
{
    [WebService(Namespace = "urn:brimelor:BELVIREL.Reportes.Autocomplete.Location")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    [System.Web.Script.Services.ScriptService]
    public class Location : System.Web.Services.WebService
    {
        /// <summary>
        /// Service credentials shared by every request, read from app settings once when the class
        /// is initialized; three methods below declare locals with the same names that hide these.
        /// </summary>
        static string log = ConfigurationSettings.AppSettings["WebServiceCN_User"];
        static string pwd = ConfigurationSettings.AppSettings["WebServiceCN_Password"];
        [WebMethod(EnableSession = true)]
        public List<ObjectWS> GetListCity(string value)
        {
            //Deserializar la cadena
            ObjectWS o = JsonConvert.DeserializeObject<ObjectWS>(value);
            LoginInfo login = WebServiceClass.GetLoginInfo(log, pwd);
            using (SqlConnection CONN = new SqlConnection(ApplicationSettings.ConnectionString))
            {
                SqlCommand cmd = new SqlCommand("ST_Consulta_Autocomplete_Ports", CONN);
                cmd.CommandType = CommandType.StoredProcedure;
                // The procedure receives the login culture as @Param1 and the search text as
                // @Param2; these names must match the procedure's parameters.
                cmd.Parameters.AddWithValue("@Param1", login.Culture);
                cmd.Parameters.AddWithValue("@Param2", o.Value);
                cmd.Connection.Open();
                SqlDataReader dr = null;
                dr = cmd.ExecuteReader();
                List<ObjectWS> list = new List<ObjectWS>();
                while (dr.Read())
                {
                    ObjectWS x = new ObjectWS();
                    // Convert.ToInt32 throws on a DBNull IdCiudad, so every row must carry an id;
                    // a null PortName or Country becomes an empty string instead.
                    x.ID = Convert.ToInt32(dr["IdCiudad"]);
                    // The label is "port/country": PortName "A" and Country "B" give "A/B".
                    x.Value =dr["PortName"].ToString()+ "/" + dr["Country"].ToString();
                    list.Add(x);
                }
                cmd.Connection.Close();
                // All rows are read before trimming, so 25 matches return the first 10 in reader
                // order, while 3 matches return all 3.
                return list.Take(10).ToList();
            }
        }

        /// <summary>
        /// Same procedure and parameters as GetListCity, but the argument is taken as plain text
        /// and the id is read from the IdDestino column.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public List<ObjectWS> GetPortList(string value)
        {
            LoginInfo login = WebServiceClass.GetLoginInfo(log, pwd);
            using (SqlConnection CONN = new SqlConnection(ApplicationSettings.ConnectionString))
            {
                SqlCommand cmd = new SqlCommand("ST_Consulta_Autocomplete_Ports", CONN);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.AddWithValue("@Param1", login.Culture);
                cmd.Parameters.AddWithValue("@Param2", value);
                cmd.Connection.Open();
                SqlDataReader dr = null;
                dr = cmd.ExecuteReader();
                List<ObjectWS> list = new List<ObjectWS>();
                while (dr.Read())
                {
                    ObjectWS x = new ObjectWS();
                    x.ID = Convert.ToInt32(dr["IdDestino"]);
                    x.Value = dr["PortName"].ToString() + "/" + dr["Country"].ToString();
                    list.Add(x);
                }
                cmd.Connection.Close();
                return list.Take(10).ToList();
            }
        }
        /// <summary>
        /// List de Ubicaciones por compañia
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        [WebMethod(EnableSession = true)]
        public List<ObjectWS> GetLocationsByCompany(string value)
        {
            // Only Value from the JSON argument is used; a JSON "null" deserializes to null and
            // fails at the next use.
            ObjectWS o = JsonConvert.DeserializeObject<ObjectWS>(value);
            LoginInfo login = WebServiceClass.GetLoginInfo(log, pwd);
            // The BLL gets the service login, while the company filter comes from
            // LoginInfo.CurrentLoginInfo, so both must be available.
            UbicacionBLL b = new UbicacionBLL(login);

            EntidadFinder e = new EntidadFinder()
            {
                IdCompania = LoginInfo.CurrentLoginInfo.IdCompany
            };
            // The same search text goes into both NumeroUbicacion and RazonSocial;
            // selectLocationWS decides how they are matched.
            e.NumeroUbicacion = o.Value;
            e.RazonSocial = o.Value;
            // IdEntidadP is given the same company id as IdCompania.
            e.IdEntidadP = LoginInfo.CurrentLoginInfo.IdCompany;
            IList<ObjectWS> lista = b.selectLocationWS(e);
            // At most 8 locations are returned, unlike the 10 of the port and origin/destination
            // lists.
            return lista.Take(8).ToList();
        }
        [WebMethod(EnableSession = true)]
        public List<ObjectWS> GetListOD(string value)
        {
            //Deserializar la cadena
            ObjectWS o = JsonConvert.DeserializeObject<ObjectWS>(value);
            LoginInfo login = WebServiceClass.GetLoginInfo(log, pwd);
            OriginDestinationBLL b = new OriginDestinationBLL(login);
            // The filtering is done by OriginDestinationBLL.GetListOD; this method only limits its
            // output to 10 entries.
            IList<ObjectWS> lista = b.GetListOD(o.Value);
            return lista.Take(10).ToList();
        }

        /// <summary>
        /// Autocompletar de puertos para Detalle de envio
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        [WebMethod(EnableSession = true)]
        public List<ObjectWS> GetPortListAutocomplete(string value)
        {
            // Local copies reread the same two settings on each call and hide the static fields
            // for the rest of this method.
            string log = ConfigurationSettings.AppSettings["WebServiceCN_User"];
            string pwd = ConfigurationSettings.AppSettings["WebServiceCN_Password"];
            LoginInfo login = WebServiceClass.GetLoginInfo(log, pwd);
            UbicacionBLL b = new UbicacionBLL(login);
            // The raw argument fills three search fields at once, and the current user's login
            // name is passed along with the company id.
            EntidadFinder e = new EntidadFinder()
            {
                NumeroEntidad = value,
                IdCompania = LoginInfo.CurrentLoginInfo.IdCompany,
                NumeroUbicacion = value,
                RazonSocial = value,
                IdEntidadP = LoginInfo.CurrentLoginInfo.IdCompany,
                Login = LoginInfo.CurrentLoginInfo.Login

            };
            IList<ObjectWS> lista = b.GetPortListAutocomplete(e);
            return lista.Take(8).ToList();
        }
        /// <summary>
        /// Listado de Prepedimentos
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        [WebMethod(EnableSession = true)]
        public List<ObjectWS> getautocompletePrepedimento(string value)
        {
            string log = ConfigurationSettings.AppSettings["WebServiceCN_User"];
            string pwd = ConfigurationSettings.AppSettings["WebServiceCN_Password"];
            LoginInfo login = WebServiceClass.GetLoginInfo(log, pwd);
            UbicacionBLL b = new UbicacionBLL(login);
            // Compared with GetPortListAutocomplete, this filter also fills NombreCorto with the
            // search text.
            EntidadFinder e = new EntidadFinder()
            {
                IdCompania = LoginInfo.CurrentLoginInfo.IdCompany,
                NumeroUbicacion = value,
                NombreCorto = value,
                NumeroEntidad = value,
                RazonSocial = value,
                IdEntidadP = LoginInfo.CurrentLoginInfo.IdCompany,
                Login = LoginInfo.CurrentLoginInfo.Login

            };
            IList<ObjectWS> lista = b.getautocompletePrepedimento(e);
            return lista.Take(8).ToList();
        }

        /// <summary>
        /// Autocompletar de puertos para Detalle de envio
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        [WebMethod(EnableSession = true)]
        public List<ObjectWS> GetPortListAutocompleteDashboard(string value)
        {
            // Builds the same filter as GetPortListAutocomplete, but sets the fields after
            // construction and queries GetPortListAutocompleteDashboard.
            string log = ConfigurationSettings.AppSettings["WebServiceCN_User"];
            string pwd = ConfigurationSettings.AppSettings["WebServiceCN_Password"];
            LoginInfo login = WebServiceClass.GetLoginInfo(log, pwd);
            UbicacionBLL b = new UbicacionBLL(login);
            EntidadFinder e = new EntidadFinder()
            {
                IdCompania = LoginInfo.CurrentLoginInfo.IdCompany
            };
            e.NumeroEntidad = value;
            e.NumeroUbicacion = value;
            e.RazonSocial = value;
            e.IdEntidadP = LoginInfo.CurrentLoginInfo.IdCompany;
            e.Login = LoginInfo.CurrentLoginInfo.Login;
            IList<ObjectWS> lista = b.GetPortListAutocompleteDashboard(e);
            // The dashboard list is also capped at 8 entries.
            return lista.Take(8).ToList();
        }
    }
}
