/*
 * Exposes script-callable ASMX web methods for autocomplete lists and for unit-of-measure
 * conversion factors. Most methods first build a LoginInfo from the web-service user and password
 * in app settings, then pass it, or its culture, to a DAL or BLL catalog query. The lookups return
 * at most eight ObjectWS items. Both conversion methods resolve IdParteXOrdenCompra to a part id,
 * a supplier id and then a part-supplier id before they read or write a factor. GetListState and
 * GetListCity also append a value read from session state to the query.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Data;
using SupplyTrack.Objects;
using SupplyTrack.DAL;
using SupplyTrack.BLL;
using Newtonsoft.Json;
using System.ComponentModel;
using BrimelorD.Logic;
using System.Drawing.Imaging;
using System.Security.Cryptography;
using SupplyTrack.Tools;
using SupplyTrack.Diccionario;
using System.Web.Script.Serialization;


namespace SupplyTrack.Reportes.Autocomplete
{
    /// <summary>
    /// Descripción breve de Catalogos
    /// </summary>
    [WebService(Namespace = "urn:brimelor:MLD.WS.Users")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [System.ComponentModel.ToolboxItem(false)]
    [System.Web.Script.Services.ScriptService]
    public class Catalogos : System.Web.Services.WebService
    {
        /// <summary>
        /// Loads every measure unit for the login culture and keeps those whose Value contains the
        /// uppercased input. For input kg, only values containing KG pass; at most eight are
        /// returned.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public List<ObjectWS> GetUnitMeasure(string value)
        {
            string user = ConfigurationSettings.AppSettings["WebServiceCN_User"];
            string password = ConfigurationSettings.AppSettings["WebServiceCN_Password"];

            LoginInfo _loginInfo = WebServiceClass.GetLoginInfo(user, password);

            CatMeasureUnitDAL _catMeasureUnitDAL = new CatMeasureUnitDAL();
            CatalogFinder _catalogFinder = new CatalogFinder();
            _catalogFinder.Culture = _loginInfo.Culture;
            IEnumerable<ObjectWS> filterByQuery =null;
            
            
            // Where is lazy, so the filter runs only when Take(8).ToList() enumerates. A null
            // value throws on ToUpper.
            filterByQuery =  _catMeasureUnitDAL.SelectMeasureUnitWS(_catalogFinder).Where(m => m.Value.Contains(value.ToUpper()));
            return filterByQuery.Take(8).ToList();
        }

        /// <summary>
        /// Returns the first factor stored for the UMP and UMC names and the resolved part-supplier
        /// id, or -1 when there is none.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public double GetConversionFactor(string UMP, string UMC, int IdParteXOrdenCompra)
        {


            double factor = -1;
            OrdenDetalleDAL _OrdenDetalleDAL = new OrdenDetalleDAL();
           OrdenDetalleFinder _OrdenDetalleFinder = new OrdenDetalleFinder();
            
            _OrdenDetalleFinder.IdPartesXOrdenCompra = IdParteXOrdenCompra;

            // The part and supplier ids are read with the finder and then written back onto it.
            // getOnlyIdParteXProveedor reads them, so these assignments must come before that
            // call.
            int IdParte = _OrdenDetalleDAL.getOnlyIdParte(_OrdenDetalleFinder);
            int IdSupplier = _OrdenDetalleDAL.getOnlyIdSupplier(_OrdenDetalleFinder);
             _OrdenDetalleFinder.IdPartModel = IdParte;
            _OrdenDetalleFinder.IdProveedor = IdSupplier;


            int idpxp = _OrdenDetalleDAL.getOnlyIdParteXProveedor (_OrdenDetalleFinder);
            ConversionesUnidadesMedidaFinder finder;
            ConversionesUnidadesMedidaDAL ConvDAL;
            finder = new ConversionesUnidadesMedidaFinder();
            ConvDAL = new ConversionesUnidadesMedidaDAL();

            finder.UMP = UMP;
            finder.UMC = UMC;
            finder.IdParteProveedor = idpxp;
           
            IList<double> ls = ConvDAL.GetConversionFactorWs(finder);

            // When several factors match, only the first is returned; -1 means none was found.
            if (ls.Count > 0)
                return  ls[0];
            else
                return   factor;
        }

        /// <summary>
        /// Looks up the UMP and UMC units by name, finds any existing conversion row for that pair
        /// and part-supplier id, and passes the factor to
        /// clsPartes.AplicarConversionesUnidadesMedida. It returns true on every path, including
        /// when either name matches no unit and nothing is applied.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public bool InsertUpdateFactor(string UMP, string UMC, int IdParteXOrdenCompra,float Factor)
        {
            string user =ConfigurationSettings.AppSettings["WebServiceCN_User"];
            string password = ConfigurationSettings.AppSettings["WebServiceCN_Password"];

            LoginInfo _loginInfo = WebServiceClass.GetLoginInfo(user, password);

            OrdenDetalleDAL _OrdenDetalleDAL = new OrdenDetalleDAL();
            OrdenDetalleFinder _OrdenDetalleFinder = new OrdenDetalleFinder();
            
            _OrdenDetalleFinder.IdPartesXOrdenCompra = IdParteXOrdenCompra;

            int IdParte = _OrdenDetalleDAL.getOnlyIdParte(_OrdenDetalleFinder);
            int IdSupplier = _OrdenDetalleDAL.getOnlyIdSupplier(_OrdenDetalleFinder);

            _OrdenDetalleFinder.IdPartModel = IdParte;
            _OrdenDetalleFinder.IdProveedor = IdSupplier;
           
            int idpxp = _OrdenDetalleDAL.getOnlyIdParteXProveedor (_OrdenDetalleFinder);
           
            CatalogFinder finder;
            
            CatMeasureUnitBLL UMBLL ;

            finder = new CatalogFinder();
            UMBLL = new CatMeasureUnitBLL(_loginInfo);
            // One finder serves both lookups: Name is UMP for the first Select and is then
            // overwritten with UMC. Each Select must run right after its own assignment.
            finder.Name = UMP;

            IList<CatMeasureUnit> ls = UMBLL.Select(finder);
            
            finder.Name = UMC;
          
            IList<CatMeasureUnit> ls1 = UMBLL.Select(finder);
            // Proceeds only when both names match, and uses the first match of each as the origin
            // and destination unit ids.
            if (ls.Count > 0 && ls1.Count>0)
            {
                  // Stays int.MinValue when no conversion row exists and is passed on unchanged in
                  // that case. Otherwise it takes the first row's IdConversion, parsed from its
                  // string form.
                  int idConversion = int.MinValue;
                    int idUMOrigen = (int)ls[0].IdCatalog ;
                    int idUMDestino = (int)ls1[0].IdCatalog;
                    
                    DataTable dtDataTable = MELTEMEX.SupplyTrack.Clases.clsPartes.ConsultarFactorConversion(ApplicationSettings.ConnectionString, idUMOrigen, idUMDestino, idpxp).Tables[0];

                    if (dtDataTable.Rows.Count > 0)
                        idConversion = int.Parse(dtDataTable.Rows[0]["IdConversion"].ToString());

                    MELTEMEX.SupplyTrack.Clases.clsPartes.AplicarConversionesUnidadesMedida(ApplicationSettings.ConnectionString, idConversion, idUMOrigen, idUMDestino, Factor, idpxp, true,-1);
            }
            return true;
        }

        [WebMethod(EnableSession = true)]
        public List<ObjectWS> GetListCountry(string value)
        {
            // The argument is a JSON object deserialized into ObjectWS. Only its Value is sent to
            // SelectPaisAutocomplete, and at most eight matches come back.
            ObjectWS value1 = JsonConvert.DeserializeObject<ObjectWS>(value);
            string user = ConfigurationSettings.AppSettings["WebServiceCN_User"];
            string password = ConfigurationSettings.AppSettings["WebServiceCN_Password"];

            LoginInfo _loginInfo = WebServiceClass.GetLoginInfo(user, password);
            CatalogoBLL _BLL = new CatalogoBLL(_loginInfo);
            IList<ObjectWS> _objectWSs = _BLL.SelectPaisAutocomplete(value1.Value);
            return _objectWSs.Take(8).ToList();
        }

        [WebMethod(EnableSession = true)]
        public List<ObjectWS> GetListState(string value)
        {
            ObjectWS value1 = JsonConvert.DeserializeObject<ObjectWS>(value);
            string user = ConfigurationSettings.AppSettings["WebServiceCN_User"];
            string password = ConfigurationSettings.AppSettings["WebServiceCN_Password"];

            LoginInfo _loginInfo = WebServiceClass.GetLoginInfo(user, password);
            CatalogoBLL _BLL = new CatalogoBLL(_loginInfo);
            // Appends the session's Country entry after a comma, so input Mon with a stored X
            // becomes Mon,X. When the entry is absent, the cast gives null and the result ends
            // with a bare comma, Mon,.
            string country = (string)Session["Country"];
            string value2 = value1.Value + "," + country;
            IList<ObjectWS> _objectWSs = _BLL.SelectEstadoAutocomplete(value2);
            return _objectWSs.Take(8).ToList();
        }

        [WebMethod(EnableSession = true)]
        public List<ObjectWS> GetListCity(string value)
        {
            ObjectWS value1 = JsonConvert.DeserializeObject<ObjectWS>(value);
            string user = ConfigurationSettings.AppSettings["WebServiceCN_User"];
            string password = ConfigurationSettings.AppSettings["WebServiceCN_Password"];

            LoginInfo _loginInfo = WebServiceClass.GetLoginInfo(user, password);
            CatalogoBLL _BLL = new CatalogoBLL(_loginInfo);
            // Same pattern as the state lookup, using the session's State entry as the part after
            // the comma.
            string state = (string)Session["State"];
            string value2 = value1.Value + "," + state;
            IList<ObjectWS> _objectWSs = _BLL.SelectCiudadAutocomplete (value2);
            return _objectWSs.Take(8).ToList();
        }

        [WebMethod(EnableSession = true)]
        public List<ObjectWS> GetListEquipment(string value)
        {
            ObjectWS query = JsonConvert.DeserializeObject<ObjectWS>(value);
            string user = ConfigurationSettings.AppSettings["WebServiceCN_User"];
            string password = ConfigurationSettings.AppSettings["WebServiceCN_Password"];
            LoginInfo _loginInfo = WebServiceClass.GetLoginInfo(user, password) ;
            CatalogoBLL _BLL = new CatalogoBLL(_loginInfo);

            // Unlike the country, state and city lookups, equipment is filtered in memory. The
            // whole list for the login culture is loaded and kept where Value contains the
            // uppercased query Value.
            IEnumerable<ObjectWS> filterByQuery = _BLL.SelectEquipmentAutocomplete(_loginInfo.Culture).Where(m => m.Value.Contains ( query.Value.ToUpper()));
            return filterByQuery.Take(8).ToList();
        }
    }
}
