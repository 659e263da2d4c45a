/*
 * Signs a user in from a login box and a password box, either through the Enter button or
 * automatically on the first load when the query string has auto=true together with company, login
 * and hash. IniciarSesion drives the flow: it reads the user's salt, hashes the entered value with
 * it, authenticates, and then requires validarPassword (stored hash comparison plus profile data
 * loaded into session) and ValidarSesionUsuario (session record and a company-entity check). Only
 * when both pass does it write the remaining session keys, set the forms cookie, store a language
 * preference, log the access and redirect. GetIdEntidadByTipe re-queries the user's entities from
 * the login text each time it is called.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using Microsoft.ApplicationBlocks.Data;

using System.Resources;
using System.Reflection;
using System.Net;

using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.Tools;

namespace SupplyTrack.WEB.Public
{
    public class SignInG : System.Web.UI.Page
    {
        protected HtmlHead Head1;
        protected HtmlForm form1;
        protected Label lblLogin;
        protected TextBox txtLogin;
        protected RequiredFieldValidator vldTxtLogin;
        protected Label lblHash;
        protected TextBox txtHash;
        protected RequiredFieldValidator vldTxtHash;
        protected Label lblError;
        protected Button btnEnter;

        private string welcomePage = "../../Formas/Bienvenida.aspx";

        /// <summary>
        /// A host address of at most 15 characters fits dotted IPv4 text, whose longest form has 15
        /// characters, and is returned as is. Longer text, such as an IPv6 address, is replaced by
        /// the second address listed for this server's own host name. In that case the value logged
        /// is the server's, and the lookup needs at least two entries.
        /// </summary>
        private String IP
        {
            get
            {
                if (Request.UserHostAddress.Length <= 15)
                    return Request.UserHostAddress;
                else
                {

                    string strHostName = System.Net.Dns.GetHostName();
                    IPHostEntry ipEntry = System.Net.Dns.GetHostEntry(strHostName);
                    IPAddress[] addr = ipEntry.AddressList;
                    return System.Net.Dns.GetHostEntry(System.Net.Dns.GetHostName()).AddressList[1].ToString();
                }
            }
        }
        
            
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // Clears any earlier session on every first load, so a visit to this page drops
                // prior sign-in state before anything else runs.
                Session.RemoveAll();

                EntidadBLL bll = new EntidadBLL(new LoginInfo());
                EntidadFinder finder = new EntidadFinder();

                if (Request.QueryString["login"] != null)
                {
                    txtLogin.Text = Request.QueryString["login"].ToString();
                }

                if (Request.QueryString["hash"] != null)
                {
                    txtHash.Text = Request.QueryString["hash"].ToString();
                }

                // Only the presence of "company" is checked. The company id actually used later
                // comes from GetIdEntidadByTipe('C'), which works from the login text.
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
            return LoginInfo.accesosUsuario(txtLogin.Text);
        }


        private void IniciarSesion()
        {
            try
            {
                //Rescatamos salt de la db
                string salt = LoginInfo.SelectSALTUsuario(txtLogin.Text);

                // A null or empty salt means the login was not found. It produces the same
                // "Invalid Credentials" text as a wrong password.
                if (!String.IsNullOrEmpty(salt))
                {
                    // The entered text is hashed with the stored salt. validarPassword then
                    // compares this result with the stored hash.
                    string passwordHash = PasswordTool.CreatePasswordHash(txtHash.Text, salt);
                    
                    LoginInfo userData = new LoginInfo();
                    userData = LoginInfo.Authenticate(txtLogin.Text, passwordHash, GetIdEntidadByTipe('G'), GetIdEntidadByTipe('C'));
                    // This must be set before validarPassword, which passes Session["culture"] to
                    // ConsultarDatosUsuario. Because it is always "es-MX", the language update
                    // further down always resolves to "es".
                    Session["culture"] = "es-MX";

                    // Because && short-circuits, ValidarSesionUsuario records the session only
                    // after the password has matched.
                    if (validarPassword(txtLogin.Text, passwordHash) && ValidarSesionUsuario())
                    {
                        // These writes run after validarPassword and overwrite the session keys it
                        // set. Login becomes the trimmed box text instead of the LOGIN column, and
                        // IdEntidad becomes the 'G' entity id instead of the row's IdEntidad.
                        Session["Pass"] = passwordHash;
                        Session["Login"] = txtLogin.Text.Trim();
                        Session["IdCompania"] = GetIdEntidadByTipe('C');
                        Session["IdEntidad"] = GetIdEntidadByTipe('G');

                        AppSettingsBLL abll = new AppSettingsBLL(userData);
                        // The "SessionTypeSignInG" setting overrides the Tipo that validarPassword
                        // stored. When the setting is null, the fallback is the char 'C', not a
                        // string, although ToString on either gives "C".
                        string tipoSession = abll.GetValueString("SessionTypeSignInG");
                        if (tipoSession != null)
                        {
                            Session["Tipo"] = tipoSession;
                        }
                        else
                        {
                            Session["Tipo"] = 'C';
                        }
                        Session["Desarrollo"] = "true";

                        //Obtener accesos principales del usuario
                        string accessos = accesosUsuario();
                        int count = accessos.Length;

                        // Passing false makes the forms-authentication cookie non-persistent, so
                        // it is not kept once the browser session ends.
                        FormsAuthentication.SetAuthCookie(Session["Login"].ToString(), false);
                        Session["objLoginInfo"] = userData;

                        //ActualizarPreferenciaIdioma
                        if (!String.IsNullOrEmpty(Session["culture"].ToString()))
                        {
                            UserBLL userBLL = new UserBLL(userData);
                            User f = new User();
                            // Worked example: "es-MX".Contains("en") is false, so
                            // NotificationLanguage becomes "es". A culture such as "en-US" would
                            // give "en".
                            f.NotificationLanguage = (Session["culture"].ToString().Contains("en")) ? "en" : "es";
                            f.Login = userData.Login;
                            userBLL.Update(f);
                        }

                        AccessLog log = new AccessLog();
                        log.User = userData.Login;
                        log.IP = IP;
                        log.IdCompany = userData.IdCompany;
                        AccessLogBLL accessLogBll = new AccessLogBLL(userData);
                        accessLogBll.Insert(log);

                        if (Session["IdCompania"] != null)
                        {
                            int IdCompania = int.Parse(Session["IdCompania"].ToString());
                            CompaniaBLL abll2 = new CompaniaBLL(userData);
                            EntidadFinder finder = new EntidadFinder();
                            Compania comp = new Compania();
                            finder.IdEntidad = IdCompania;

                            comp = abll2.SelectCompanyShortName(finder);

                            if (comp != null)
                            {
                                // The chained assignment stores the company short name under both
                                // the Compania and CompanyName keys. A null lookup result leaves
                                // both keys unset.
                                Session["Compania"] = Session["CompanyName"] = comp.NombreCorto;
                            }
                        }

                        // Redirect ends the request by aborting the thread. The catch below
                        // receives that ThreadAbortException, but the runtime rethrows it when the
                        // catch finishes, so the redirect still completes.
                        Response.Redirect(welcomePage);
                    }
                    else
                    {
                        lblError.Text = "Invalid Credentials";
                    }
                }
                else
                {
                    lblError.Text = "Invalid Credentials";
                }
            }
            catch (Exception exc)
            {
                // Any failure in the flow, including database errors rethrown by validarPassword,
                // surfaces only as its message in lblError.
                lblError.Text = exc.Message;
            }
        }

        private bool validarPassword(string user, string hash)
        {
            bool isValid = false;
            SqlConnection conn = new SqlConnection(ApplicationSettings.ConnectionString);

            try
            {
                string passwordAsignado;

                // GT_CheckPassword is looked up by login, and only its first column of the first
                // row is used as the stored hash.
                DataTableReader data = SqlHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.StoredProcedure, "GT_CheckPassword",
                                     new SqlParameter("@login", user)).CreateDataReader();

                // HasRows stays true even after Read consumed the row, so the check still works. A
                // DBNull hash would make GetString throw.
                data.Read();

                if (data.HasRows)
                {
                    passwordAsignado = data.GetString(0);
                    // The comparison is ordinal and case-sensitive, so the stored hash must match
                    // the computed one exactly.
                    if (passwordAsignado.Equals(hash))
                    {
                        isValid = true;
                    }
                }
                if (isValid)
                {
                    string conexion = ApplicationSettings.ConnectionString;
                    DataTable dt = new DataTable();

                    // Profile data is loaded only on a match, for the company found by
                    // GetIdEntidadByTipe('C') and the session culture.
                    dt = MELTEMEX.SupplyTrack.Clases.clsAcceso.ConsultarDatosUsuario(conexion, txtLogin.Text.Trim(), GetIdEntidadByTipe('C'), Session["culture"].ToString()).Tables[0];

                    //Llenamos a usuarios
                    int iEntidad = int.MinValue;
                    // These defaults go into session when the profile query returns no row: type
                    // "C", the login text as the name, "Sin Perfil", a single space for entity and
                    // logo, an empty login and int.MinValue as the entity id.
                    string Tipo = "C";
                    string Nombre = txtLogin.Text.Trim();
                    string Perfil = "Sin Perfil";
                    string Entidad = " ";
                    string Logo = " ";
                    string Login = "";
                    string NumeroEntidad = "";
                    int longitudRazonSocial = 0;

                    if (dt.Rows.Count > 0)
                    {
                        iEntidad = int.Parse(dt.Rows[0]["IdEntidad"].ToString());
                        Tipo = dt.Rows[0]["Tipo"].ToString();
                        Entidad = "";

                        // The legal name is cut to at most 10 characters plus "...", and it is
                        // used only when NombreCorto is blank. A 25-character name becomes its
                        // first 10 characters followed by "...", while a 6-character name keeps
                        // all 6 followed by "...".
                        longitudRazonSocial = dt.Rows[0]["RazonSocial"].ToString().Length;

                        if (longitudRazonSocial > 10)
                            longitudRazonSocial = 10;
                        if (dt.Rows[0]["NombreCorto"].ToString().Trim() != string.Empty)
                            Entidad = dt.Rows[0]["NombreCorto"].ToString();
                        else
                            Entidad = dt.Rows[0]["RazonSocial"].ToString().Substring(0, longitudRazonSocial) + "...";

                        Logo = "~\\Web\\Images\\Icono-1.jpg";
                        Login = dt.Rows[0]["LOGIN"].ToString();

                        // Appending a space guarantees that Split yields at least two parts, so
                        // arrayNombre[1] always exists. "Abc" becomes ["Abc", ""], and the empty
                        // second part (shorter than 4) keeps only the first word. A 6-letter word
                        // plus an 8-letter word totals 14, which is at most 15, so both words are
                        // kept.
                        Nombre = dt.Rows[0]["UserName"].ToString() + " ";
                        string[] arrayNombre = Nombre.Split(' ');
                        string nombreCorto = string.Empty;
                        int longitud = arrayNombre[0].Length + arrayNombre[1].Length;
                        if (longitud > 15 || arrayNombre[1].Length < 4)
                            Nombre = arrayNombre[0];
                        else
                            Nombre = arrayNombre[0] + " " + arrayNombre[1];
                        Perfil = dt.Rows[0]["Perfil"].ToString();
                        // The date is parsed from its string form with the current culture and
                        // kept in ViewState for this page only.
                        this.ViewState["FechaPassword"] = Convert.ToDateTime(dt.Rows[0]["FechaPassword"].ToString());
                        NumeroEntidad = dt.Rows[0]["NumeroEntidad"].ToString();                        
                    }

                    // Each key is removed and then added, so any earlier value is replaced rather
                    // than duplicated.
                    Session.Remove("Nombre");
                    Session.Add("Nombre", Nombre);

                    Session.Remove("Perfil");
                    Session.Add("Perfil", Perfil);

                    Session.Remove("Logo");
                    Session.Add("Logo", Logo);

                    Session.Remove("IdEntidad");
                    Session.Add("IdEntidad", iEntidad);

                    Session.Remove("Tipo");
                    Session.Add("Tipo", Tipo);

                    Session.Remove("Entidad");
                    Session.Add("Entidad", Entidad);

                    Session.Remove("Login");
                    Session.Add("Login", Login);

                    Session.Remove("NumeroEntidad");
                    Session.Add("NumeroEntidad", NumeroEntidad);
                }
            }
            catch (Exception ex)
            {
                // Callers receive a plain Exception that carries only the original message, which
                // IniciarSesion then shows in lblError.
                throw new Exception(ex.Message);
            }
            finally
            {
                conn.Close();
            }
            return isValid;
        }

        protected void btnEnter_Click(object sender, EventArgs e)
        {
            IniciarSesion();
        }

        private bool ValidarSesionUsuario()
        {
            bool isValid = false;
            // When CheckSession is "0", SQL errors raised while logging the session are ignored
            // and the user is let through. A missing key behaves like any non-"0" value.
            string key = ConfigurationSettings.AppSettings["CheckSession"];
            try
            {
                // Logins accepted by CompruebaROOT are recorded with the client's address; all
                // other logins are recorded with a fixed local address.
                if (MELTEMEX.SupplyTrack.Clases.clsAcceso.CompruebaROOT(txtLogin.Text.Trim()))
                    MELTEMEX.SupplyTrack.Clases.clsAcceso.LogueaUsuario(ApplicationSettings.ConnectionString, txtLogin.Text, Request.UserHostAddress, Session.SessionID);
                else
                    MELTEMEX.SupplyTrack.Clases.clsAcceso.LogueaUsuario(ApplicationSettings.ConnectionString, txtLogin.Text, "127.0.0.1", Session.SessionID);

                DataSet ds = MELTEMEX.SupplyTrack.Clases.clsAcceso.ConsultaEntidadesXUsuario(ApplicationSettings.ConnectionString, txtLogin.Text, GetIdEntidadByTipe('C'));

                // The session is valid only if the user has at least one entity row for the
                // company id.
                if (ds.Tables[0].Rows.Count > 0)
                    isValid = true;
            }
            catch (SqlException exs)
            {
                string Script = string.Empty;
                ResourceManager resources;
                resources = new ResourceManager(ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly());

                // Each handled SQL error number maps to the resource string named "SQL" plus that
                // number. Any other number leaves Script empty, so the registered alert script is
                // empty.
                switch (exs.Number)
                {
                    case 44444:
                        Script = "alert('" + resources.GetString("SQL44444") + "');";
                        break;
                    case 44445:
                        Script = "alert('" + resources.GetString("SQL44445") + "');";
                        break;
                    case 44446:
                        Script = "alert('" + resources.GetString("SQL44446") + "');";
                        break;
                    case 44447:
                        Script = "alert('" + resources.GetString("SQL44447") + "');";
                        break;
                }

                // With checking on, the user gets an alert, the Login key is removed and false is
                // returned. Exceptions that are not SqlException propagate to IniciarSesion's
                // catch.
                if (key != "0")
                {
                    ClientScript.RegisterStartupScript(GetType(), "al", Script, true);
                    Session.Remove("Login");
                }
                else
                {
                    isValid = true;
                }
                return isValid;
            }
            return isValid;
        }

        /// <summary>
        /// Returns the saved dashboard configuration for the login, or null when none exists.
        /// </summary>
        public ConfigurationDashboard GetConfigurationDashboard(string login)
        {
            ConfigurationDashboardBLL dashBLL = new ConfigurationDashboardBLL();
            ConfigurationDashboard dashboard = new ConfigurationDashboard();
            dashboard.Login = login;

            if (dashBLL.ExistsConfigurationDashboardByLogin(dashboard))
            {
                dashboard = dashBLL.SelectConfigurationDashboardByLogin(login);
                return dashboard;
            }

            dashboard = null;

            return dashboard;
        }

        /// <summary>
        /// Looks up every entity tied to the current login text under an empty LoginInfo. If
        /// several entities share the type, the last one wins, and 0 is returned when none matches.
        /// txtLogin must therefore be filled before this is called.
        /// </summary>
        public int GetIdEntidadByTipe(char Tipo)
        {
            int result = 0;
            EntidadBLL bll = new EntidadBLL(new LoginInfo());
            EntidadFinder finder = new EntidadFinder();
            finder.Login = txtLogin.Text;
            IList<Entidad> userList = bll.SelectEntityByUser(finder);
            foreach (Entidad item in userList)
            {
                if (item.Tipo == Tipo)
                {
                    result = item.IdEntidad;
                }
            }
            return result;
        }
    }
}
