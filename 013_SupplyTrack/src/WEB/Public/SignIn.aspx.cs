/*
 * Signs a user in to a company. The first request empties the session, fills the company list with
 * a placeholder plus each type 'C' entity, and copies culture, company, login and hash from the
 * query string, signing in at once when auto=true and all three credentials are present.
 * IniciarSesion is reached from that path or from the Enter button; it runs validarPassword before
 * ValidarSesionUsuario, so the session values the password check writes exist first and some are
 * overwritten afterwards. Only clients whose address is listed in the DEV_IP_LIST setting go on to
 * the dashboard or welcome redirects; all others get an emptied session and "Access Denied".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using SupplyTrack.BLL;
using SupplyTrack.Objects;
using System.Collections;
using System.Net;
using Microsoft.ApplicationBlocks.Data;
using System.Data.SqlClient;
using MELTEMEX.SupplyTrack.Clases;
using System.Data;
using System.Configuration;
using SupplyTrack.Tools;
using System.Security.Principal;
using System.Xml;
using System.Resources;
using System.Reflection;

namespace SupplyTrack.WEB.Public
{
    public partial class SignIn : System.Web.UI.Page
    {
        /// <summary>
        /// Relative fallback target for every redirect that does not lead to a dashboard menu URL.
        /// </summary>
        string welcomePage = "../../Formas/Bienvenida.aspx";

        private string IP
        {
            get 
            {
                if (Request.UserHostAddress.Length > 15)
                {
                    string hostName = Dns.GetHostName();

                    IPHostEntry myIP = Dns.GetHostEntry(hostName);
                    IPAddress[] aryLocalAddr = myIP.AddressList;
                    // Index 1 is taken from the local host's address list, so a list with fewer
                    // than two entries throws here.
                    return Dns.GetHostEntry(Dns.GetHostName()).AddressList[1].ToString();
                }
                else
                {
                    return Request.UserHostAddress;
                }
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Only the first request clears the session and builds the form, so each fresh visit
            // drops any earlier sign-in state held in session.
            if (!IsPostBack)
            {
                Session.RemoveAll();

                EntidadBLL entidadBLL = new EntidadBLL(new LoginInfo());

                EntidadFinder entidadFinder = new EntidadFinder();

                IList<Entidad> lstCompanies = new List<Entidad>();

                List<Entidad> lstCompaniesAux = new List<Entidad>();

                // Only type 'C' entities fill the company list, matching the "C" stored later in
                // Session["Tipo"].
                entidadFinder.Tipo = 'C';

                lstCompanies = entidadBLL.SelectAllEntitiesByType(entidadFinder);

                Entidad entidad = new Entidad();

                // A placeholder with id -1 and text "(---)" goes first, ahead of the loaded
                // companies.
                entidad.IdEntidad = -1;
                entidad.RazonSocial = "(---)";

                lstCompaniesAux.Add(entidad);

                foreach (Entidad e_loopVariable in lstCompanies)
                {
                    // Each display text becomes number, slash, name; for example, number 120 with
                    // name X shows as "120 / X".
                    e_loopVariable.RazonSocial = e_loopVariable.NumeroEntidad + " / " + e_loopVariable.RazonSocial;
                    lstCompaniesAux.Add(e_loopVariable);
                }

                ddlCompany.DataSource = lstCompaniesAux;
                ddlCompany.DataTextField = "RazonSocial";
                // The lowercase field name still binds to IdEntidad because data-binding property
                // lookup ignores case.
                ddlCompany.DataValueField = "identidad";
                ddlCompany.DataBind();

                if (Request.QueryString["culture"] != null)
                {
                    // Only "es-MX" is taken from the culture parameter; any other value leaves the
                    // list's default selection.
                    if (Request.QueryString["culture"].Equals("es-MX"))
                    {
                        ddlCulture.SelectedValue = Request.QueryString["culture"].ToString();
                    }
                }
                if (Request.QueryString["company"] != null)
                {
                    // The list is already bound, so a company id that is not among its values
                    // makes the SelectedValue setter throw.
                    ddlCompany.SelectedValue = Request.QueryString["company"].ToString();
                }
                if (Request.QueryString["login"] != null)
                {
                    txtLogin.Text = Request.QueryString["login"].ToString();
                }
                if (Request.QueryString["hash"] != null)
                {
                    txtHash.Text = Request.QueryString["hash"].ToString();
                }
                // Automatic sign-in needs auto=true plus company, login and hash; if any is
                // missing, only a message is shown and the prefilled fields remain for manual
                // entry.
                if (Request.QueryString["auto"] != null && Request.QueryString["auto"].Equals("true"))
                {
                    if (Request.QueryString["company"] != null && Request.QueryString["login"] != null && Request.QueryString["hash"] != null)
                    {
                        IniciarSesion();
                    }
                    else
                    {
                        lblError.Text = "Can't sign in automatically because some login information was missed";
                    }
                }
            }
        }
        private string accesosUsuario()
        {
            // Passes the login text as typed, without trimming.
            string LogAccesosUsuario = LoginInfo.accesosUsuario(txtLogin.Text);
            return LogAccesosUsuario;
        }

        /// <summary>
        /// Shared sign-in sequence; any exception inside it ends in lblError showing the
        /// exception's message.
        /// </summary>
        private void IniciarSesion()
        {
            Boolean ipallowed = false;

            try
            {
                LoginInfo objLoginInfo = new LoginInfo();

                // The selected company id is passed as both the third and the fourth argument; a
                // non-numeric value makes Int32.Parse throw into the catch below.
                objLoginInfo = LoginInfo.Authenticate(txtLogin.Text, txtHash.Text, Int32.Parse(ddlCompany.SelectedItem.Value), Int32.Parse(ddlCompany.SelectedItem.Value));

                // Stored before validarPassword runs, because that method reads Session["culture"]
                // when it queries the user's data.
                Session["culture"] = ddlCulture.SelectedValue;                
                // The && short-circuits, so ValidarSesionUsuario runs only after the password
                // matches, by which point validarPassword has written its session values.
                if (validarPassword(txtLogin.Text, txtHash.Text) && ValidarSesionUsuario())
                {
                        Session["Pass"] = txtHash.Text;

                        // These run after validarPassword, so they replace its Login, IdEntidad
                        // and Tipo values with the trimmed typed login, the selected company id
                        // and "C".
                        Session["Login"] = txtLogin.Text.Trim();  //Ubicacion del usuario logueado.

                        Session["IdCompania"] = ddlCompany.SelectedValue; Session["IdEntidad"] = int.Parse(ddlCompany.SelectedValue);

                        Session["Tipo"] = "C";

                        //variable de sesion que indica si existe un quemado de identificacion
                        //de cliente / proveedor.
                        Session["Desarrollo"] = "true";

                        string LogAccesosUsuario = accesosUsuario();

                        int IndexAccesUser = LogAccesosUsuario.Length;

                        // Mandamos activar la sesión.
                        System.Web.Security.FormsAuthentication.SetAuthCookie(Session["Login"].ToString(), false);

                        Session["objLoginInfo"] = objLoginInfo;

                        #region CARGAR CULTURA
                        // SelectedValue gives an empty string rather than null when nothing is
                        // selected, so this ToString does not fail. Any culture containing "en"
                        // stores "en" as the notification language and every other one stores
                        // "es"; for example, "es-MX" gives "es".
                        if (!string.IsNullOrEmpty(Session["culture"].ToString()))
                        {
                            UserBLL obj = new UserBLL(objLoginInfo);
                            User u = new User();
                            u.NotificationLanguage = Session["culture"].ToString().Contains("en") ? "en" : "es";
                            u.Login = objLoginInfo.Login;
                            obj.Update(u);
                        }
                        #endregion

                        #region INSERT ACCESSLOGS
                        //CUADNO EL LOGIN ES SATISFACTORIO SE INSERTAN LOGS EN ACCESSLOG
                        AccessLog objAccessLog = new AccessLog();
                        objAccessLog.User = objLoginInfo.Login;
                        // Uses the IP property, so long client addresses are logged as the
                        // server's own address.
                        objAccessLog.IP = IP;
                        objAccessLog.IdCompany = objLoginInfo.IdCompany;
                        AccessLogBLL objAccessLogBLL = new AccessLogBLL(objLoginInfo);
                        objAccessLogBLL.Insert(objAccessLog);
                        #endregion 

                        // IdCompania was set just above, so this branch runs; when no short name
                        // is found, Compania and CompanyName stay unset.
                        if (Session["IdCompania"] != null)
                        {
                            int idCompany = int.Parse(Session["IdCompania"].ToString());

                            CompaniaBLL companyBLL = new CompaniaBLL(objLoginInfo);
                            EntidadFinder entityFinder = new EntidadFinder();
                            Compania company = new Compania();

                            entityFinder.IdEntidad = idCompany;
                            company = companyBLL.SelectCompanyShortName(entityFinder);

                            if (company != null)
                                Session["Compania"] = Session["CompanyName"] = company.NombreCorto;
                        }

                        /*** CHECK DEVELOPMENT ENVIRONMENT ***/
                        AppSettingsBLL appSettingsBLL = new AppSettingsBLL(objLoginInfo);
                        AppSettings appSettings = new AppSettings();

                        // The setting is split on commas and each part is compared exactly with
                        // IP, so spaces break matches; for example, "A, B" yields " B", which
                        // matches no address.
                        appSettings = appSettingsBLL.SelectAppSettingsByKey("DEV_IP_LIST");

                        if (appSettings != null)
                        {
                            string[] ips = appSettings.Value.Split(',');
                            for (int k = 0; k < ips.Count(); k++)
                            {
                                if (ips[k].Equals(IP))
                                {
                                    ipallowed = true;
                                }
                            }
                        }

                        // Only a listed address continues to the dashboard logic; any other clears
                        // the whole session, including the values just set, and shows the denial
                        // message.
                        if (ipallowed == true)
                        {
                            string PathMenuXML = string.Empty;

                            string lang = "en";

                            //Agarra El Idioma que esta almacenado en la variable de Session
                            try
                            {
                                // Takes the first two letters of the culture, so "es-MX" gives
                                // "es". An empty culture makes Substring throw, and the empty
                                // catch leaves lang as "en".
                                lang = (Session["culture"] != null) ? Session["culture"].ToString().Substring(0, 2) : LoginInfo.DefaultCulture.Substring(0, 2);
                            }
                            catch (Exception ex) { }

                            // A language other than es or en leaves PathMenuXML empty.
                            switch (lang)
                            {
                                case "es":  //ESPAÑOL
                                    PathMenuXML = "~/WEB/Resources/Menu/DashboardMenuEs.xml";
                                    break;
                                case "en":
                                    PathMenuXML = "~/WEB/Resources/Menu/DashboardMenuEn.xml";
                                    break;
                            }

                            ConfigurationDashboard configDashboard = new ConfigurationDashboard();
                            // A login with no dashboard configuration gets null and goes to the
                            // welcome page.
                            configDashboard = this.GetConfigurationDashboard(Session["Login"].ToString());

                            if (configDashboard == null)
                            {
                                Response.Redirect(this.welcomePage);
                            }
                            else
                            {
                                SecurityBLL securityBll = new SecurityBLL(objLoginInfo);
                            
                                // Without role "1787" the user is sent to the welcome page;
                                // Response.Redirect ends the response, so the steps below are not
                                // reached.
                                if (!securityBll.IsInRole("1787"))
                                {
                                    Response.Redirect(this.welcomePage);
                                }

                                // A configuration without Vista also falls back to the welcome
                                // page.
                                if (configDashboard.Vista == null || configDashboard == null)
                                    Response.Redirect(this.welcomePage);
                                else
                                {
                                    XmlDocument xdoc = new XmlDocument();
                                    // With no resolver, loading the menu file resolves no external
                                    // resources.
                                    xdoc.XmlResolver = null;
                                    xdoc.Load(Server.MapPath(PathMenuXML));
                                    // Every MenuPrincipal element is scanned. The first one whose
                                    // ID equals the configured Menu and whose Url is not empty
                                    // causes a redirect, which ends the response. If none matches,
                                    // the sign-in page renders again. An element lacking ID or Url
                                    // throws when read.
                                    XmlNodeList lista = xdoc.SelectNodes("//MenuPrincipal");
                                    foreach (XmlNode nodo in lista)
                                    {
                                        var menuDashID = nodo.Attributes["ID"].Value;
                                        var urlamigable = nodo.Attributes["Url"].Value;

                                        if (configDashboard.Menu == menuDashID)
                                        {
                                            if (!string.IsNullOrEmpty(urlamigable))
                                                Response.Redirect(urlamigable);
                                        }

                                    }
                                }
                            }
                        }
                        else
                        {
                            Session.RemoveAll();

                            lblError.Text = "Access Denied";
                        }
                }
                else
                {
                    lblError.Text =  "Invalid Credentials";
                }
                
            }
            catch (Exception ex)
            {
                lblError.Text = ex.Message;
            }
        }

        /// <summary>
        /// Compares the text GT_CheckPassword returns for the login with the typed value, exactly
        /// and case-sensitively. On a match it loads the user's details and rewrites the session
        /// keys that describe the signed-in user; otherwise it returns false and touches no session
        /// keys.
        /// </summary>
        private Boolean validarPassword(string user, string pass)
        {
            Boolean result = false;

            SqlConnection con = new SqlConnection(ApplicationSettings.ConnectionString);

            try
            {
                SqlParameter[] parametros = new SqlParameter[]
                                            {
                                                new SqlParameter("@login", user)                                                
                                            };

                DataTableReader dr = SqlHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.StoredProcedure, "GT_CheckPassword", parametros).CreateDataReader();

                // Read runs before HasRows; when there are no rows, pwd stays empty and result
                // stays false.
                dr.Read();

                string pwd = string.Empty;

                if (dr.HasRows)
                {
                    pwd = dr.GetString(0);

                    if (pwd.Equals(pass))
                    {
                        result = true;
                    }
                }

                if (result)
                {
                    string ObjetoConexion = ApplicationSettings.ConnectionString;

                    DataTable ConsultaUsuario = new DataTable();

                    // Depends on IniciarSesion having stored Session["culture"] first.
                    ConsultaUsuario = clsAcceso.ConsultarDatosUsuario(ObjetoConexion, txtLogin.Text.Trim(), Int32.Parse(ddlCompany.SelectedValue),Session["culture"].ToString()).Tables[0];

                    // These defaults stay when the user query returns no rows: entity id
                    // Int32.MinValue, type "C", the typed login as name and "Sin Perfil" as
                    // profile.
                    int idEntidad = Int32.MinValue;
                    string tipo = "C";
                    string nombreCompletoUsuario = txtLogin.Text.Trim();
                    string nombrePerfilUsuario = "Sin Perfil";
                    string fotoUsuario = " ";
                    string nombreCortoEntidad = " ";
                    string contraseña = string.Empty;
                    string numeroEntidad = string.Empty;
                    Int16 largoNombreCompleto = 0;

                    if (ConsultaUsuario.Rows.Count > 0)
                    {

                        idEntidad = Int32.Parse(ConsultaUsuario.Rows[0]["IdEntidad"].ToString());

                        tipo = ConsultaUsuario.Rows[0]["Tipo"].ToString();

                        nombreCortoEntidad = string.Empty;


                        //SE SACA EL LARGO DE LA RAZON SOCIAL
                        largoNombreCompleto = (short)ConsultaUsuario.Rows[0]["RazonSocial"].ToString().Length;
                        // Capping at 10 keeps the Substring fallback inside the string. A
                        // 25-character name gives its first 10 characters plus "...", and a
                        // 6-character name gives all 6 plus "...".
                        if (largoNombreCompleto > 10) largoNombreCompleto = 10;

                        //SI SE DEFINIO UN NOMBRE CORTO, DE LO CONTRARIO SACAR LOS PRIMERO 10 CARACTERES DE LA RAZON SOCIAL
                        if (ConsultaUsuario.Rows[0]["NombreCorto"].ToString().Trim() != string.Empty && ConsultaUsuario.Rows[0]["NombreCorto"].ToString() != null)
                            nombreCortoEntidad = ConsultaUsuario.Rows[0]["NombreCorto"].ToString();
                        else
                            nombreCortoEntidad = ConsultaUsuario.Rows[0]["RazonSocial"].ToString().Substring(0, largoNombreCompleto) + "...";

                        //OBTENER LA FOTO DEL USUARIO CONECTADO
                        fotoUsuario = @"~\Web\Images\Icono-1.jpg";

                        contraseña = ConsultaUsuario.Rows[0]["LOGIN"].ToString();

                        // The appended space makes Split return at least two parts, so arreglo[1]
                        // exists even for a one-word name; for example, "X" splits into "X" and
                        // "".
                        nombreCompletoUsuario = ConsultaUsuario.Rows[0]["UserName"].ToString() + " ";

                        String[] arreglo = nombreCompletoUsuario.Split(' ');

                        String uno = String.Empty;
                        Int16 largoNombre = (Int16)(arreglo[0].Length + arreglo[1].Length);

                        // Both words are shown only when together they are at most 15 characters
                        // and the second has 4 or more. For example, 6 + 5 = 11 keeps both, while
                        // a 3-letter second word keeps only the first.
                        if (largoNombre > 15 || (arreglo[1].Length < 4))
                            nombreCompletoUsuario = arreglo[0];
                        else
                            nombreCompletoUsuario = arreglo[0] + " " + arreglo[1];

                        //PERFIL DE USUARIO
                        nombrePerfilUsuario = ConsultaUsuario.Rows[0]["Perfil"].ToString();

                        // Convert.ToDateTime throws when the column's text is not a date, and the
                        // outer catch turns that into a failed sign-in message.
                        ViewState["FechaPassword"] = Convert.ToDateTime(ConsultaUsuario.Rows[0]["FechaPassword"].ToString());

                        numeroEntidad = ConsultaUsuario.Rows[0]["NumeroEntidad"].ToString();
                    }
                    else
                    {
                    }

                    // Each key is removed and then added again. Login receives the LOGIN column
                    // value and IdEntidad the queried entity id, both of which IniciarSesion
                    // overwrites afterwards.
                    Session.Remove("Nombre");
                    Session.Add("Nombre", nombreCompletoUsuario);
                    Session.Remove("Perfil");
                    Session.Add("Perfil", nombrePerfilUsuario);
                    Session.Remove("Logo");
                    Session.Add("Logo", fotoUsuario);
                    Session.Remove("IdEntidad");
                    Session.Add("IdEntidad", idEntidad);
                    Session.Remove("Tipo");
                    Session.Add("Tipo", tipo);
                    Session.Remove("Entidad");
                    Session.Add("Entidad", nombreCortoEntidad);
                    Session.Remove("Login");
                    Session.Add("Login", contraseña );
                    Session.Remove("NumeroEntidad");
                    Session.Add("NumeroEntidad", numeroEntidad);
                }
            }
            catch (Exception ex)
            {
                // Any failure is rethrown with the same message, which IniciarSesion then shows in
                // lblError.
                throw new Exception(ex.Message);
            }
            finally
            {
                con.Close();
            }
            return result;
        }

        protected void btnEnter_Click(object sender, EventArgs e)
        {
            IniciarSesion();
        }

        /// <summary>
        /// Logs the session through clsAcceso.LogueaUsuario and succeeds when the user has at least
        /// one entity row for the selected company. SQL errors are handled below, and any other
        /// exception type propagates to IniciarSesion.
        /// </summary>
        private Boolean ValidarSesionUsuario()
        {
            Boolean valido = false;

            // Read before the try so the catch can use it; a missing key gives null, which is not
            // "0" and so takes the alert path.
            string results = System.Configuration.ConfigurationSettings.AppSettings["CheckSession"];

            try
            {

                // The client's address is logged only when CompruebaROOT returns true for the
                // login; otherwise the fixed loopback text is logged.
                if (clsAcceso.CompruebaROOT(txtLogin.Text.Trim()))
                    clsAcceso.LogueaUsuario(ApplicationSettings.ConnectionString, txtLogin.Text, Request.UserHostAddress, Session.SessionID);
                else
                    clsAcceso.LogueaUsuario(ApplicationSettings.ConnectionString, txtLogin.Text, "127.0.0.1", Session.SessionID);


                DataSet dsEntidades = clsAcceso.ConsultaEntidadesXUsuario(ApplicationSettings.ConnectionString, txtLogin.Text, Int32.Parse(ddlCompany.SelectedValue));

                if (dsEntidades.Tables[0].Rows.Count > 0)
                    valido = true;
            }
            catch (SqlException jojo)
            {
                string Script = string.Empty;
                // The resource base name comes from the AppStrings setting and is resolved against
                // this assembly.
                string path = System.Configuration.ConfigurationSettings.AppSettings["AppStrings"];
                System.Reflection.Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();
                System.Resources.ResourceManager resourceManager = new System.Resources.ResourceManager(path, assembly);

                // SQL error numbers 44444 to 44447 each map to the resource string named "SQL"
                // plus that number; any other number leaves Script empty.
                if (jojo.Number == 44444)
                {
                    Script = "alert('" + resourceManager.GetString("SQL44444") + "');";
                }
                else
                {
                    if (jojo.Number == 44445)
                    {
                        Script = "alert('" + resourceManager.GetString("SQL44445") + "');";
                    }
                    else
                    {
                        if (jojo.Number == 44446)
                        {
                            Script = "alert('" + resourceManager.GetString("SQL44446") + "');";
                        }
                        else
                        {
                            if (jojo.Number == 44447)
                            {
                                Script = "alert('" + resourceManager.GetString("SQL44447") + "');";
                            }
                        }
                    }
                }

                // When CheckSession is "0", a SQL error still counts as a valid session. Any other
                // value registers the alert and removes Session["Login"] and returns false.
                if (results != "0")
                {
                    ClientScript.RegisterStartupScript(GetType(), "al", Script, true);

                    Session.Remove("Login");
                }
                else
                {
                    valido = true;
                }

                return valido;
            }
            return valido;
        }

        /// <summary>
        /// Checks for a configuration first and loads it by login only when one exists; otherwise
        /// it returns null, which IniciarSesion treats as no dashboard.
        /// </summary>
        public ConfigurationDashboard GetConfigurationDashboard(string login)
        {
            ConfigurationDashboardBLL bll = new ConfigurationDashboardBLL();
            ConfigurationDashboard objEntity = new ConfigurationDashboard();

            objEntity.Login = login;

            if (bll.ExistsConfigurationDashboardByLogin(objEntity))
            {
                objEntity = bll.SelectConfigurationDashboardByLogin(login);

                return objEntity;
            }
            else
            {
                objEntity = null;
                return objEntity;
            }
        }
    }
}
