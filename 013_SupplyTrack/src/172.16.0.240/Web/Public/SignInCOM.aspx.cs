/*
 * Sign-in page that takes two encrypted values, a login value and a hash value, from the query
 * string or from text boxes. It decrypts them and authenticates the user. It then fills the
 * session and sends the user to the cargo monitor for an office. Page_Load fills the boxes from
 * the query string and, when auto=true, calls IniciarSesion right away; txtOffice_TextChanged also
 * calls it. IniciarSesion decrypts both values with the PublicKeyEncrypt key and splits each on
 * '|'. It sets the idCompany field, then requires both validarPassword and ValidarSesionUsuario,
 * which read that field, to pass. On success it writes the session keys, logs the access and
 * redirects with the office's location id.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using SupplyTrack.Tools;
using System.Resources;
using MELTEMEX.SupplyTrack.Clases;


namespace SupplyTrack.WEB.Public
{
    public partial class SignInCOM : System.Web.UI.Page
    {
        /// <summary>
        /// Ends in "IdOffice=", so the location id found in IniciarSesion is appended directly.
        /// </summary>
        String welcomePage = "../Forms/Pag_CargoOrderMonitor.aspx?fullscreen=1&MasterType=fs&IdOffice=";
        /// <summary>
        /// Set in IniciarSesion before validarPassword and ValidarSesionUsuario read it, so it must
        /// be assigned before either check runs.
        /// </summary>
        int idCompany = 0;

        #region Properties
        private string IP
        {
            get
            {
                // Fifteen characters is the longest dotted IPv4 text, so a longer value such as an
                // IPv6 address is replaced with the server's second listed address. It throws if
                // the host lists fewer than two addresses.
                if (Request.UserHostAddress.Length > 15)
                {

                    string strHostName = System.Net.Dns.GetHostName();

                    System.Net.IPHostEntry ipEntry = System.Net.Dns.GetHostEntry(strHostName);

                    System.Net.IPAddress[] addr = ipEntry.AddressList;

                    return System.Net.Dns.GetHostEntry(System.Net.Dns.GetHostName()).AddressList[1].ToString();
                }
                else
                {
                    return Request.UserHostAddress;
                }



            }
        }
        #endregion

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                txtLogin.Attributes.Add("onkeyup", "onChangePass();");
                txtHash.Attributes.Add("onkeyup", "onChangeLocation();");
                lblHash.Text = lblHash.Text + ":";
                // Clears any earlier session on the first request, so a new sign-in always starts
                // from empty session state.
                Session.RemoveAll();

                EntidadBLL BEntidad = new EntidadBLL(new LoginInfo());
                EntidadFinder FEntidad = new EntidadFinder();
                IList<Entidad> ListaEntidades = new List<Entidad>();
                if (Request.QueryString["login"] != null)
                {
                    txtLogin.Text = Request.QueryString["login"].ToString();
                }
                if (Request.QueryString["hash"] != null)
                {
                    txtHash.Text = Request.QueryString["hash"].ToString();
                }
                // The match is case-sensitive, so only "true" signs in automatically. Both login
                // and hash must also be present.
                if (Request.QueryString["auto"] != null && (Request.QueryString["auto"].Equals("true")))
                {
                    if (Request.QueryString["login"] != null && Request.QueryString["hash"] != null)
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
        private void IniciarSesion()
        {
            bool blnAutorizado = false;
           
            try
            {
                Encryption64 objEncrypt = new Encryption64();
                String queryString;

                String[] arregloLogin = new String[2];
                String[] arregloHash = new String[2];
                CompaniaBLL BCompania = new CompaniaBLL(new LoginInfo());


                #region decifra 1
                string password = txtLogin.Text;
                // Trailing commas are stripped before decrypting.
                password = password.TrimEnd(',');
                password = objEncrypt.Decrypt(password, ConfigurationSettings.AppSettings["PublicKeyEncrypt"]);

                // Index 0 is used as the user login and index 1 as the password. Fewer than two
                // parts throws, and the catch below shows that message in lblError.
                string[] MydecriptPassword = password.Split('|');


                #endregion
                #region decifra 2
                string hash = txtHash.Text;
                hash = hash.TrimEnd(',');
                hash = objEncrypt.Decrypt(hash, ConfigurationSettings.AppSettings["PublicKeyEncrypt"]);



                // Index 0 identifies the company for ValidCompany, and index 1 names the office
                // used to find the location.
                string[] MydecriptHash = hash.Split('|');
                #endregion
                
                idCompany = BCompania.ValidCompany(MydecriptHash[0]);

                String Pass = MydecriptPassword[1] + "<PASSWORD_SALT>";

                // The password with a fixed suffix is hashed with SHA1. This helper returns
                // uppercase hex, and validarPassword compares it case-sensitively with the stored
                // value.
                string pwdCrypt = FormsAuthentication.HashPasswordForStoringInConfigFile(Pass, "SHA1");
                LoginInfo objLogin = new LoginInfo();
                objLogin = LoginInfo.Authenticate(MydecriptPassword[0], pwdCrypt, idCompany, idCompany);
                // The && short-circuits, so the session is registered and company membership
                // checked only after the password matches. validarPassword also fills several
                // session keys when it succeeds.
                if (validarPassword(MydecriptPassword[0], pwdCrypt) && ValidarSesionUsuario(MydecriptPassword[0]))
                {
                    LoginInfo objLog = new LoginInfo();
                    UserBLL objUsuario = new UserBLL(objLogin);
                    User user = new User();
                    UserFinder FUser = new UserFinder();
                    FUser.Login = MydecriptPassword[0];
                    user = objUsuario.Select(MydecriptPassword[0]);
                    // "en" maps to en-US and every other language to es-MX.
                    Session["culture"] = user.NotificationLanguage == "en" ? "en-US" : "es-MX" ;
                    // These writes come after validarPassword, so they replace the IdEntidad,
                    // Login and Tipo values it stored. Login ends as the trimmed decrypted login.
                    Session["IdEntidad"] = user.IdCompany;
                    Session["Login"] = MydecriptPassword[0].Trim();
                    Session["IdCompania"] = idCompany;

                    Session["Tipo"] = "C";
                    Session["Desarrollo"] = "false";
                    // false makes the authentication cookie last only for the browser session.
                    FormsAuthentication.SetAuthCookie(Session["Login"].ToString(), false);

                    objLogin.Culture = Session["culture"].ToString();
                    // Later pages read the login object from this key, for example the order item
                    // popup's FillGridOrderItems.
                    Session["objLoginInfo"] = objLogin;
                    // Se registra el evento

                    AccessLog Acceso = new AccessLog();
                    Acceso.User = objLogin.Login;
                    Acceso.IP = IP;
                    Acceso.IdCompany = objLogin.IdCompany;
                    AccessLogBLL registrarAcceso = new AccessLogBLL(objLogin);
                    registrarAcceso.Insert(Acceso);

                    //Get the company name
                    if (Session["IdCompania"] != null)
                    {
                        // The company short name is stored under both Compania and CompanyName
                        // when the lookup finds a row.
                        idCompany = int.Parse(Session["IdCompania"].ToString());
                        CompaniaBLL CompanyBLL = new CompaniaBLL(objLogin);
                        EntidadFinder companyFinder = new EntidadFinder();
                        Compania company = new Compania();
                        companyFinder.IdEntidad = idCompany;
                        company = CompanyBLL.SelectCompanyShortName(companyFinder);

                        if (company != null)
                        {
                            Session["Compania"] = Session["CompanyName"] = company.NombreCorto;
                        }
                    }

                    blnAutorizado = true;
                    int ID = 0;
                    UbicacionBLL BUbicacion = new UbicacionBLL(objLogin);
                    // Only the first matching location is used. When no location matches, or its
                    // ID is not positive, the session is cleared again and access is denied.
                    IList<Ubicacion> ListaUbicacion = BUbicacion.SelectUbicacionOficina(MydecriptHash[1]);
                    if (ListaUbicacion.Count > 0)
                    {
                        ID = ListaUbicacion[0].ID;
                    }
                    if (ID > 0)
                    {
                        String redirectUrl = "";
                        redirectUrl = welcomePage + ID.ToString();
                        Response.Redirect(redirectUrl);
                    }
                    else
                    {
                        Session.RemoveAll();
                        lblError.Text = "Access Denied";
                    }

                }
                else
                {
                    lblError.Text = "Invalid Credentials";
                }
            }
            catch (Exception err)
            {
                // Any failure in the sign-in steps ends here, and its message is shown to the
                // user.
                lblError.Text = err.Message;
            }
        }
        /// <summary>
        /// Runs GT_CheckPassword for the login and compares the first column of the first row with
        /// the computed hash. Only on a match does it load the user's profile data and write it
        /// into the session.
        /// </summary>
        private bool validarPassword(String user, String hash)
        {
            Boolean blnExiste = false;
            System.Data.SqlClient.SqlConnection SqlConn = new System.Data.SqlClient.SqlConnection(ApplicationSettings.ConnectionString);
            try
            {
                String Hash;
                System.Data.SqlClient.SqlParameter[] Parametros = new System.Data.SqlClient.SqlParameter[1];
                Parametros[0] = new System.Data.SqlClient.SqlParameter("@login", user);
                System.Data.DataTableReader DataReader = Microsoft.ApplicationBlocks.Data.SqlHelper.ExecuteDataset(ApplicationSettings.ConnectionString, CommandType.StoredProcedure, "GT_CheckPassword", Parametros).CreateDataReader();
                DataReader.Read();
                // When the procedure returns no row, HasRows is false and the result stays false.
                if (DataReader.HasRows)
                {
                    Hash = DataReader.GetString(0);
                    if (Hash.Equals(hash))
                    {
                        blnExiste = true;
                    }
                }
                //Se buscan los datos del usuario para asignarlos a las variables de sesion

                if (blnExiste)
                {
                    String cnnstr = ApplicationSettings.ConnectionString;
                    System.Data.DataTable Tabla = new System.Data.DataTable();
                    // The lookup uses the idCompany field and Session["culture"].
                    Tabla = clsAcceso.ConsultarDatosUsuario(cnnstr, user.Trim(), idCompany, Session["culture"].ToString()).Tables[0];
                    // These defaults are stored in the session when the user data query returns no
                    // rows.
                    int IdEntidad = int.MinValue;
                    String Tipo = "C";
                    String login = user.Trim();
                    String Perfil = "Sin Perfil";
                    String Logo = " ";
                    String Entidad = " ";
                    String Email = String.Empty;
                    String LoginShip = String.Empty;
                    int longnombre = 0;
                    String NumeroEntidad = string.Empty;
                    if (Tabla.Rows.Count > 0)
                    {
                        IdEntidad = int.Parse(Tabla.Rows[0]["IdEntidad"].ToString()); ;
                        Tipo = Tabla.Rows[0]["Tipo"].ToString();
                        Entidad = "";
                        longnombre = Tabla.Rows[0]["RazonSocial"].ToString().Length;
                        // When NombreCorto is blank, RazonSocial is cut to at most 10 characters
                        // plus "...". For example, a 14-character name keeps its first 10, and a
                        // 6-character name is kept whole with "..." added.
                        if (longnombre > 10)
                            longnombre = 10;
                        if ((Tabla.Rows[0]["NombreCorto"].ToString().Trim() != String.Empty) &&
                           (Tabla.Rows[0]["NombreCorto"].ToString() != null))
                            Entidad = Tabla.Rows[0]["NombreCorto"].ToString();
                        else
                            Entidad = Tabla.Rows[0]["RazonSocial"].ToString().Substring(0, longnombre) + "...";
                        Logo = "~\\Web\\Images\\Icono-1.jpg";
                        LoginShip = Tabla.Rows[0]["LOGIN"].ToString();
                        // The appended space guarantees at least two parts after Split, so
                        // sNombre[1] exists, possibly empty. The two-word form is kept only when
                        // both words total 15 characters or fewer and the second has at least 4.
                        // For example, "Abc Defgh" stays whole, while "Abc De" becomes "Abc".
                        login = Tabla.Rows[0]["UserName"].ToString() + " ";
                        String[] sNombre = login.Split(' ');
                        String NombreUsuario = String.Empty;
                        int CantidadCaracteres = sNombre[0].Length + sNombre[1].Length;

                        if (CantidadCaracteres > 15 || sNombre[1].Length < 4)
                            login = sNombre[0];
                        else
                            login = sNombre[0] + " " + sNombre[1];
                        Perfil = Tabla.Rows[0]["Perfil"].ToString();
                        // Convert.ToDateTime parses using the current thread culture.
                        this.ViewState["FechaPassword"] = Convert.ToDateTime(Tabla.Rows[0]["FechaPassword"].ToString());
                        NumeroEntidad = Tabla.Rows[0]["NumeroEntidad"].ToString();
                    }
                    //Almacenamiento en variables de sesión

                    Session.Remove("Nombre");
                    Session.Add("Nombre", login);
                    Session.Remove("Perfil");
                    Session.Add("Perfil", Perfil);
                    Session.Remove("Logo");
                    Session.Add("Logo", Logo);
                    Session.Remove("IdEntidad");
                    Session.Add("IdEntidad", IdEntidad);
                    Session.Remove("Tipo");
                    Session.Add("Tipo", Tipo);
                    Session.Remove("Entidad");
                    Session.Add("Entidad", Entidad);
                    Session.Remove("Login");
                    // Holds the LOGIN column for now. IniciarSesion overwrites it with the
                    // decrypted login right after this method returns.
                    Session.Add("Login", LoginShip);
                    Session.Remove("NumeroEntidad");
                    Session.Add("NumeroEntidad", NumeroEntidad);

                }
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }
            finally
            {
                SqlConn.Close();
            }

            return blnExiste;
        }
        protected void txtOffice_TextChanged(object sender, EventArgs e)
        {
            IniciarSesion();
        }

        /// <summary>
        /// Registers the user's session through LogueaUsuario, then returns true only when the user
        /// has entity rows for idCompany. Users that CompruebaROOT accepts are logged with their
        /// request address, and all others with the loopback address.
        /// </summary>
        private bool ValidarSesionUsuario(string user)
        {
            bool bResultado = false;
            string sVerificarSesion = ConfigurationSettings.AppSettings["CheckSession"];
            try
            {
                if (clsAcceso.CompruebaROOT(user.Trim()))
                    clsAcceso.LogueaUsuario(ApplicationSettings.ConnectionString, user, Request.UserHostAddress, Session.SessionID);
                else
                    clsAcceso.LogueaUsuario(ApplicationSettings.ConnectionString, user, "127.0.0.1", Session.SessionID);
                // Se valida que el usuario pertenezca a la empresa que está intentando iniciar sesion
                DataSet Datos = clsAcceso.ConsultaEntidadesXUsuario(ApplicationSettings.ConnectionString, user, idCompany);
                if (Datos.Tables[0].Rows.Count > 0)
                    bResultado = true;
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                string Message = string.Empty;
                ResourceManager LocRM = new ResourceManager(System.Configuration.ConfigurationSettings.AppSettings["AppStrings"], System.Reflection.Assembly.GetExecutingAssembly());
                // Error numbers 44444 to 44447 each use the resource string named "SQL" plus the
                // number. Any other number leaves an empty script.
                switch (ex.Number)
                {
                    case 44444:
                        Message = "alert('" + LocRM.GetString("SQL44444") + "');";
                        break;
                    case 44445:
                        Message = "alert('" + LocRM.GetString("SQL44445") + "');";
                        break;
                    case 44446:
                        Message = "alert('" + LocRM.GetString("SQL44446") + "');";
                        break;
                    case 44447:
                        Message = "alert('" + LocRM.GetString("SQL44447") + "');";
                        break;
                }
                // When the CheckSession setting is anything but "0", the alert is queued, Login is
                // removed and false is returned. When it is "0", the SQL error is ignored and the
                // user is accepted without the membership check. Exceptions that are not
                // SqlException reach IniciarSesion's catch.
                if (sVerificarSesion != "0")
                {
                    ClientScript.RegisterStartupScript(this.GetType(), "al", Message, true);
                    Session.Remove("Login");
                }
                else
                    bResultado = true;
                return bResultado;
            }
            return bResultado;
        }

    }
}
