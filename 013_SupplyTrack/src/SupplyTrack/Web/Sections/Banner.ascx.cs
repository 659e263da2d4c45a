/*
 * Renders the page banner for a signed-in user. At init it applies the session culture to the
 * thread, loads a resource manager and fixed top content from configuration, then sets the company
 * logo and builds the company switch list as raw HTML in two server elements. Both the logo and
 * the list take one of two paths chosen by session flags: a local path that reads companies from
 * the entity business layer, and a remote path that uses a configured avatar URL or calls a SOAP
 * service. Clicking the logo button redirects to a menu page taken from a culture-specific XML
 * file, or to the welcome page.
 */
using System;
using System.Collections;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Resources;
using System.Reflection;
using System.Threading;
using System.Globalization;
using SupplyTrack.Objects;
using SupplyTrack.BLL;
using SupplyTrack.Tools;
using System.Net.Mail;
using SupplyTrack.WSGetCompaniesInformationByUser;
using System.Collections.Generic;
using System.Xml;

namespace SupplyTrack.WEB.Sections
{
    /// <summary>
    /// Every control field is filled during OnInit, before the base init runs.
    /// </summary>
    public class Banner : System.Web.UI.UserControl
    {
        protected System.Web.UI.HtmlControls.HtmlGenericControl Contenido;
        protected System.Web.UI.WebControls.Button btnMainLOGO;
        protected System.Web.UI.HtmlControls.HtmlGenericControl compactual;
        protected System.Web.UI.HtmlControls.HtmlGenericControl describe;
        protected System.Web.UI.HtmlControls.HtmlImage ImgLOGO;
        /// <summary>
        /// Created in OnInit from the base name in the AppStrings setting, over this assembly.
        /// </summary>
        protected System.Resources.ResourceManager resourceManager;

        /// <summary>
        /// Path appended to a configured site address in SetCompanyLogo, where the #guid# token is
        /// replaced with a decrypted session GUID or the configured default GUID.
        /// </summary>
        private static string AvatarTemplateUrl = "/CMSModules/Avatars/CMSPages/GetAvatar.aspx?avatarguid=#guid#&amp;width=180&amp;height=60";

        protected override void OnInit(EventArgs e)
        {
            // Set first so that formatting and resource lookups in this control use the user's
            // culture; a missing session culture passes null, and CultureInfo throws on a null
            // name.
            CultureInfo culture = new CultureInfo((string)Session["culture"]);
            Thread.CurrentThread.CurrentCulture = culture;
            Thread.CurrentThread.CurrentUICulture = culture;

            String strApplication = ConfigurationSettings.AppSettings["AppStrings"];
            resourceManager = new ResourceManager(strApplication, Assembly.GetExecutingAssembly());

            // Top content comes from configuration as raw HTML and is written as is.
            Contenido.InnerHtml = ConfigurationSettings.AppSettings["TopContent"];

            //Se establece el Logo de la empresa
            SetCompanyLogo();

            //Se crea la lista de las diferentes remontas que se puede logear el usuario
            SetDDLCompanies();
            base.OnInit(e);
        }

        /// <summary>
        /// In development mode it looks up the current company by IdCompania and uses that
        /// company's stored logo URL, or a bundled placeholder image when the URL is empty.
        /// Otherwise it builds the avatar URL and fills the token from the CompanyLOGO session
        /// value, or from the default GUID when that value is absent.
        /// </summary>
        private void SetCompanyLogo()
        {
            // Read outside the try so the catch block can still use it; a missing setting makes
            // ToString throw here, outside the handler.
            string strGuidLogoCompanyDefault = ConfigurationSettings.AppSettings["GuidLogoCompanyDefault"].ToString();
            try
            {
                // Equals on the session object compares by value, so a stored string "true"
                // matches.
                if (Session["desarrollo"] != null && Session["desarrollo"].Equals("true"))
                {
                    int companyId = int.Parse(Session["IdCompania"].ToString());
                    EntidadBLL entidadBll = new EntidadBLL(new LoginInfo());
                    EntidadFinder entidadFinder = new EntidadFinder();
                    entidadFinder.IdEntidad = companyId;
                    IList<Entidad> entity = entidadBll.SelectentityById(entidadFinder);                    
                    // An empty lookup result makes entity[0] throw, and control passes to the
                    // catch block.
                    if (String.IsNullOrEmpty(entity[0].URLLogo))
                    {
                        ImgLOGO.Src = @"~\Web\Images\avatar-company.png";
                    }
                    else
                    {
                        ImgLOGO.Src = entity[0].URLLogo;
                    }
                }
                else
                {
                    object appName = ConfigurationSettings.AppSettings["BRIMELORSite"];
                    // The token stays in place here so that both branches below, and the catch,
                    // can substitute into the same string.
                    ImgLOGO.Src = appName.ToString() + AvatarTemplateUrl;

                    object guidLogoCompany = Session["CompanyLOGO"];
                    if (guidLogoCompany != null)
                    {
                        string PubKeyEncrypt = ConfigurationSettings.AppSettings["PublicKeyEncrypt"];
                        Encryption64 enc = new Encryption64();
                        // The session holds the GUID encrypted, so it is decrypted with the
                        // configured key; if decryption fails, the catch puts the default GUID in
                        // instead.
                        guidLogoCompany = enc.Decrypt(guidLogoCompany.ToString(), PubKeyEncrypt);
                        ImgLOGO.Src = ImgLOGO.Src.Replace("#guid#", guidLogoCompany.ToString());
                    }
                    else
                        ImgLOGO.Src = ImgLOGO.Src.Replace("#guid#", strGuidLogoCompanyDefault);
                }

            }
            catch (Exception ex)
            {
                // This has an effect only when Src already holds the #guid# token, that is, when
                // the failure came after the avatar URL was assigned; on the development path no
                // token is present.
                ImgLOGO.Src = ImgLOGO.Src.Replace("#guid#", strGuidLogoCompanyDefault);
            }
        }

        /// <summary>
        /// Redirects the user to their configured dashboard menu page. The two-letter culture
        /// prefix picks the menu XML file. The user needs a stored dashboard configuration with a
        /// view and the role checked below; otherwise they go to the welcome page. The redirect
        /// target is the Url of a MenuPrincipal node whose ID equals the configured menu.
        /// </summary>
        protected void btnMainLOGO_click(object sender, EventArgs e)
        {
            string urlDefalt = "~/formas/Bienvenida.aspx";
            string urlConfiguallert = string.Empty;

            string LanguageSite = "en";

            try
            {
                // Example: culture "es-MX" gives "es". A culture string shorter than two
                // characters makes Substring throw, and the empty catch keeps the "en" default.
                LanguageSite = (Session["culture"] != null)
                            ? Session["culture"].ToString().Substring(0, 2)
                            : LoginInfo.DefaultCulture.Substring(0, 2);
            }
            catch (Exception excep)
            {}

            // Only "es" and "en" pick a file; any other prefix leaves the path empty, and that
            // empty path reaches doc.Load below.
            switch (LanguageSite)
            {
                case "es": //Spanish
                    urlConfiguallert = "~/WEB/Resources/Menu/DashboardMenuEs.xml";
                    break;
                case "en": //English
                    urlConfiguallert = "~/WEB/Resources/Menu/DashboardMenuEn.xml";
                    break;
            }

            ConfigurationDashboard confdashboard = new ConfigurationDashboard();
            // A null result means no configuration is stored for this login; Session["Login"] must
            // already be set.
            confdashboard = GetConfigurationDashboard(Session["Login"].ToString());           
            if (confdashboard == null)
            {
                // Response.Redirect with one argument ends the response, so nothing after it runs
                // for this request.
                Response.Redirect(urlDefalt);
            }
            else
            {
                //Se obtiene informacion del usuario logeado
                LoginInfo loginInfo = LoginInfo.CurrentLoginInfo;
                SecurityBLL boSecurity = new SecurityBLL(loginInfo);

                // Failing this check redirects, and because the redirect ends the response, the
                // menu lookup below is skipped.
                if (!boSecurity.IsInRole("1787"))
                {
                    Response.Redirect(urlDefalt);
                }
                if (confdashboard.Vista == null || confdashboard == null)
                {
                    Response.Redirect(urlDefalt);
                }
                else
                {
                    XmlDocument doc = new XmlDocument();
                    doc.Load(Server.MapPath(urlConfiguallert));
                    // //MenuPrincipal matches elements of that name at any depth; each one needs
                    // ID and Url attributes, or .Value is read from null and throws.
                    XmlNodeList nodes = doc.SelectNodes("//MenuPrincipal");
                    foreach (XmlNode node in nodes)
                    {
                        string ID = node.Attributes["ID"].Value;
                        string url = node.Attributes["Url"].Value;

                        if (confdashboard.Menu == ID)
                        {
                            if (!string.IsNullOrEmpty(url))
                            {
                                // The first matching node with a non-empty Url wins, because the
                                // redirect ends the response; if no node matches, the handler
                                // simply returns.
                                Response.Redirect(url);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The existence check runs first, so the select is only called for logins that have a
        /// record; otherwise null is returned.
        /// </summary>
        public ConfigurationDashboard GetConfigurationDashboard(string login)
        {
            ConfigurationDashboardBLL bl = new ConfigurationDashboardBLL();
            ConfigurationDashboard finder = new ConfigurationDashboard();
            finder.Login = login;
            if (bl.ExistsConfigurationDashboardByLogin(finder))
            {
                finder = bl.SelectConfigurationDashboardByLogin(login);
                return finder;
            }
            else
            {
                finder = null;
                return finder;
            }
        }

        /// <summary>
        /// Writes the current company's name into compactual and a &lt;ul&gt; of the user's
        /// companies into describe. The current company is the IdCompany query value when present,
        /// else the IdEntidad session value. Any exception is swallowed, and both elements keep
        /// whatever they held.
        /// </summary>
        private void SetDDLCompanies() {
            try {
                //Validar si esta logeado como TEST
                if (Session["Desarrollo"] == "true") {
                    EntidadBLL entidadBll = new EntidadBLL(new LoginInfo());
                    EntidadFinder entidadFinder = new EntidadFinder();
                    
                    IList<Entidad> ListCompaniasUser = new List<Entidad>();
                    List<Entidad> ListCompanyIdAndName = new List<Entidad>();

                    /*Se obtienen las distintas compañias*/
                    entidadFinder.Login = Session["login"].ToString();
                    // Local path: companies come from the entity business layer by login.
                    ListCompaniasUser = entidadBll.SelectCompanysByUser(entidadFinder);
                    
                    string pass=Session["Pass"].ToString();
                    string login=Session["login"].ToString();
                    string MergeString = string.Empty;
                    MergeString += "<ul class='BorderALL'>";

                    // In this branch no company gets a link, and compactual is overwritten on each
                    // pass, so it ends up showing the last company in the list.
                    foreach (Entidad Comp in ListCompaniasUser) {
                        if (Session["Tipo"] == "G") {
                            compactual.InnerHtml = "<a class='TextBannerDDL'>" + Comp.RazonSocial + "</a>"+
                            "<input class='arrowdllcomp' style='margin-left: 5px;'>";
                            MergeString += "<li id='" + Comp.IdEntidad + "' class='LineaDivisoraGrid'><a class='TextBannerDDL'>" + Comp.RazonSocial + "</a></li>";
                        }
                        else {
                            ///Valida si el IdEntidad Corresponde a la comañia que esta Logeado el usuario
                            if(Comp.IdEntidad == (string.IsNullOrEmpty(Request.QueryString["IdCompany"]) ? Convert.ToInt32(Session["IdEntidad"]) : Convert.ToInt32(Request.QueryString["IdCompany"]))) {
                                // For the current company, the name and an arrow input go into the
                                // banner, and its list item has no link.
                                compactual.InnerHtml = "<a class='TextBannerDDL'>" + Comp.RazonSocial + "</a>"+
                                "<input class='arrowdllcomp' style='margin-left: 5px;'>";
                                MergeString += "<li id='" + Comp.IdEntidad + "' class='LineaDivisoraGrid'><a class='TextBannerDDL'>" + Comp.RazonSocial + "</a></li>";
                            }
                            else {
                                // For other companies, the link goes to the sign-in page, with
                                // auto=true, the company id and the session's Pass and login
                                // values in the query.
                                String Url = ApplicationSettings.SiteAddress + "/WEB/Public/SignIn.aspx?auto=true&company=" + Comp.IdEntidad + "&hash=" + pass +"&login="+login;
                                MergeString += "<li id='" + Comp.IdEntidad + "' class='LineaDivisoraGrid'><a href='" + Url + "' class='TextBannerDDL'>" + Comp.RazonSocial + "</a></li>";
                            }
                        }
                    }
                    MergeString += "</ul>";
                    describe.InnerHtml = MergeString;
                }
                    //else, se carga del Web Service
                else {
                    // Remote path: the SOAP client is disposed in the finally block, whether or
                    // not the calls below succeed.
                    GetCompaniesInformationByUserSoapClient GetCompanies = WebServiceTool.GetCompanies();                    

                    try {
                        string IdEntidad = Session["IdEntidad"].ToString();
                        string CurrentUser;

                        CurrentUser = Session["Login"].ToString();

                        LoginInfo loginInterface = LoginInfo.CurrentLoginInfo;

                        //Se obtiene el Email para validar el usuario con el Web Service
                        UserBLL userBLL = new UserBLL(loginInterface);
                        SupplyTrack.Objects.User searchUser = new SupplyTrack.Objects.User();
                        searchUser.Login = CurrentUser;
                        // The web service is queried by email, so the login is first resolved to a
                        // user record.
                        SupplyTrack.Objects.User userGral = userBLL.SelectUserLoginEmail(searchUser);

                        IList<Company> Result = new List<Company>();
                        Result = GetCompanies.ST_GetCompaniesInformationByUser(userGral.Email);
                        
                        EntidadBLL entityBLL = new EntidadBLL(loginInterface);
                        var comp = new Company();
                        var cmps = new List<Company>();

                        /**Se hace una depuracion de las distintas companias*/
                        foreach (Company cmp in Result) {
                            comp = cmp;
                            int IdBrimelorD = comp.IdCompany;
                            // A company is kept only if its id is positive and the company also
                            // exists locally; example: ids 5, 0 and 9, with only 5 known locally,
                            // keep just 5.
                            if (IdBrimelorD > 0) {
                                if(entityBLL.ExistsCompanyById(IdBrimelorD)){ 
                                    cmps.Add(comp);
                                }
                            }
                        }

                        // With no companies kept, describe and compactual are left untouched.
                        if (cmps.Count > 0) {
                            string MergeString = string.Empty;
                            MergeString += "<ul class='BorderALL'>";
                            foreach (Company cmp in cmps) {
                                comp = cmp;
                                if (comp.IdCompany == (string.IsNullOrEmpty(Request.QueryString["IdCompany"]) ? Convert.ToInt32(Session["IdEntidad"]) : Convert.ToInt32(Request.QueryString["IdCompany"]))) {
                                    compactual.InnerHtml = "<a class='TextBannerDDL'>" + comp.CompanyName + "</a>"+
                                    "<input class='arrowdllcomp' style='margin-left: 5px;'>";
                                    MergeString += "<li id='" + comp.IdCompany + "' class='LineaDivisoraGrid'><a class='TextBannerDDL'>" + comp.CompanyName + "</a></li>";
                                }
                                else {
                                    // Companies other than the current one link to the URL the
                                    // service returned for them.
                                    MergeString += "<li id='" + comp.IdCompany + "' class='LineaDivisoraGrid'><a href='" + comp.URL + "' class='TextBannerDDL'>" + comp.CompanyName + "</a></li>";
                                }
                            }
                            MergeString += "</ul>";
                            describe.InnerHtml = MergeString;
                        }
                    }
                    finally {
                        if(GetCompanies!=null)
                            ((IDisposable)GetCompanies).Dispose();
                    }
                }
            }
            catch (Exception error) {
            }
        }
    }
}
