/*
 * Lets the logged-in user choose which dashboard view opens for them, and stores that choice by
 * login. Page_Load sets the thread culture from session. On the first request it shows the user's
 * name, builds the view dropdown from a culture-specific XML menu file, then selects the stored
 * choice. Dropdown values have the form "parentId/childId". Apply splits the value into Menu and
 * Vista, updates or inserts the record, and reselects it. Two serializable field-only classes,
 * Incrementables and Decrementables, are also declared here.
 */
#region

using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using SupplyTrack.Exceptions;
using SupplyTrack.BLL;
using SupplyTrack.Objects;
using System.Xml;
using System.Reflection;
using System.Resources;
using System.Globalization;
using System.Configuration;

#endregion

namespace SupplyTrack.WEB.Forms
{
    public class Pag_UserSettings : SupplyTrackPage
    {
        #region Controls

        protected ScriptManager ScriptManager1;
        protected UpdatePanel UpdatePanel1;

        protected Label lblTitle;
        protected Button btnApply;
        protected Label lblExceptions;
        protected Label lblEjecutivo;
        protected Label lblUser;
        protected Label lblUserName;
        protected Label lblViewLogin;
        protected Label lblGuardado;
        protected DropDownList ddlViewLogin;

        protected System.Resources.ResourceManager LocRM;

        #endregion

        #region LoadPage

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // With a session culture such as "es-MX", CreateSpecificCulture drives formatting
                // and the UI culture drives resource lookup. Both are set on every request,
                // because thread culture does not carry over between requests.
                System.Threading.Thread.CurrentThread.CurrentCulture = CultureInfo.CreateSpecificCulture((string)Session["culture"]);
                System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo((string)Session["culture"]);
                LocRM = new ResourceManager
                (
                 System.Configuration.ConfigurationSettings.AppSettings["AppStrings"], Assembly.GetExecutingAssembly()
                );

                if (!IsPostBack)
                {
                    LoginInfo loginInfo = new LoginInfo();
                    loginInfo.Culture = Session["culture"].ToString();
                    loginInfo.Login = Session["Login"].ToString();
                    loginInfo.IdCompany = Int32.Parse(Session["IdCompania"].ToString());
                    // Order matters: LlenarDDL must fill the items before LoadUserConfiguration
                    // can select one by value.
                    SetlblUsername();
                    LlenarDDL();
                    LoadUserConfiguration();
                }
            }
            catch (SupplyTrackValidationException SPex)
            {
                // Only SupplyTrackValidationException is caught and shown in the label; any other
                // exception leaves the method.
                lblExceptions.Text = getSupplyTrackErrorMessage(SPex.Message);
            }
        }

        #endregion

        #region SetlblUsername

        /// <summary>
        /// Shows the name of the first user whose login matches the session login; users[0] throws
        /// if the lookup returns no rows.
        /// </summary>
        public void SetlblUsername()
        {
            UserFinder userFinder = new UserFinder();
            IList<User> users = new List<User>();
            LoginInfo loginInfo = LoginInfo.CurrentLoginInfo;
            UserBLL userBLL = new UserBLL(loginInfo);
            userFinder.Login = Session["Login"].ToString();
            users = userBLL.SelectByLogin(userFinder);
            lblUserName.Text = users[0].Name;
        }

        #endregion

        #region LoadUserConfiguration
        /// <summary>
        /// Carga la vista inicial del dashboard configurada para el usuario;
        /// </summary>
        public void LoadUserConfiguration()
        {

            // A missing record, or one with both Menu and Vista null, selects index 0, the "None"
            // item. Otherwise the value is rebuilt as Menu + "/" + Vista, so Menu "P1" and Vista
            // "C2" select "P1/C2", the same format LlenarDDL gives item values.
            ConfigurationDashboardBLL ctaDashBBLL = new ConfigurationDashboardBLL();
            ConfigurationDashboard ctaDash = new ConfigurationDashboard();
            ctaDash = ctaDashBBLL.SelectConfigurationDashboardByLogin(Session["Login"].ToString());

            if (ctaDash != null)
            {
                if (ctaDash.Vista == null && ctaDash.Menu == null)
                {
                    ddlViewLogin.SelectedIndex = 0;
                }
                else
                {
                    
                    ddlViewLogin.SelectedValue = ctaDash.Menu + "/" + ctaDash.Vista;
                }
            }
            else
            {
                ddlViewLogin.SelectedIndex = 0;
            }
        }
        #endregion

        #region LlenarDDL

        /// <summary>
        /// Reads the dashboard menu XML for the current language and binds only second-level items
        /// to ddlViewLogin, with combined labels and "parent/child" values.
        /// </summary>
        public void LlenarDDL()
        {
            IList<MenuItemDashboard> Menu = new List<MenuItemDashboard>();

            string culture = "en"; //ingles default

            string path = string.Empty;
            
            try
            {
                // Takes the first two letters of the culture, so "es-MX" gives "es", and falls
                // back to LoginInfo.DefaultCulture when there is no session value. Any exception,
                // such as a culture shorter than two characters, leaves "en".
                culture = (Session["culture"] != null) ? Session["culture"].ToString().Substring(0, 2) : LoginInfo.DefaultCulture.Substring(0, 2); //culture es ej: es-MX
            }
            catch (Exception)
            {
            }
            // Only "en" and "es" have menu files.
            switch (culture)
            {
                case "en":
                    path = "~/WEB/Resources/Menu/DashboardMenuEn.xml";
                    break;

                case "es":
                    path = "~/WEB/Resources/Menu/DashboardMenuEs.xml";
                    break;
            }

            XmlDocument doc = new XmlDocument();
            doc.Load(Server.MapPath(path));

            string ID;
            string AttachTo;
            string InnerHTML;
            string Align;
            string width;
            XmlNodeList ParentNode;
            XmlNodeList ChildNodes;
            ParentNode = doc.SelectNodes("//MenuPrincipal");
            ChildNodes = doc.SelectNodes("//MenuItem");
            // Each MenuPrincipal node is added as a parent entry, followed by its direct MenuItem
            // children. Each attribute read here must be present, or .Value throws
            // NullReferenceException.
            foreach (XmlNode Node in ParentNode)
            {
                ID = Node.Attributes["ID"].Value;
                AttachTo = Node.Attributes["AttachTo"].Value;
                InnerHTML = Node.Attributes["InnerHTML"].Value;
                Align = Node.Attributes["Align"].Value;
                width = Node.Attributes["width"].Value;
                MenuItemDashboard MPadre = new MenuItemDashboard();
                MPadre.ID = ID;
                MPadre.AttachTo = AttachTo;
                MPadre.InnerHTML = InnerHTML;
                Menu.Add(MPadre);

                // Only children of parents with an empty AttachTo get PadreID and PadreInner. That
                // makes them the only entries kept for the dropdown; children of other parents get
                // Role and Url instead and are filtered out below.
                if (AttachTo == "")
                {
                    XmlNodeList SubItems = Node.SelectNodes("MenuItem");
                    foreach (XmlNode currentNode in SubItems)
                    {
                        MenuItemDashboard current = new MenuItemDashboard();

                        string idItem = currentNode.Attributes["ID"].Value;
                        string innerHtmlItem = currentNode.Attributes["InnerHTML"].Value;
                        current.PadreInner = Node.Attributes["InnerHTML"].Value;
                        current.PadreID = Node.Attributes["ID"].Value;
                        current.ID = idItem;
                        current.InnerHTML = innerHtmlItem;
                        Menu.Add(current);
                        
                    }
                }
                else
                {
                    XmlNodeList SubItems = Node.SelectNodes("MenuItem");
                    LoginInfo loginInfo = (LoginInfo)Session["objLoginInfo"];
                    foreach (XmlNode currentNode in SubItems)
                    {
                        MenuItemDashboard current = new MenuItemDashboard();

                        string idItem = currentNode.Attributes["ID"].Value;
                        string innerHtmlItem = currentNode.Attributes["InnerHTML"].Value;
                        string role = currentNode.Attributes["Role"].Value;
                        string url = currentNode.Attributes["Url"].Value;
                        current.ID = idItem;
                        current.InnerHTML = innerHtmlItem;
                        current.Role = role;
                        current.Url = url;
                        Menu.Add(current);
                    }

                }
                

            }
            // Keeps only entries with a parent id, which drops every parent entry and every child
            // of an attached parent.
            IList<MenuItemDashboard> ddl = new List<MenuItemDashboard>();
            foreach (MenuItemDashboard current in Menu)
            {
                if (!String.IsNullOrEmpty(current.PadreID))
                {
                    ddl.Add(current);
                }
            }
            // Relabels each kept entry. For parent "P1"/"Sales" and child "C2"/"Orders", the text
            // becomes "Dashboard - Sales - Orders" and the value becomes "P1/C2". These are the
            // same objects held in Menu.
            foreach (MenuItemDashboard current in ddl)
            {
                current.InnerHTML = "Dashboard - " + current.PadreInner + " - " + current.InnerHTML;
                current.ID = current.PadreID + "/" + current.ID;
            }
            ListItem itemNone = new ListItem(Resources.SupplyTrack.None2, "-1");
            ddlViewLogin.DataSource = ddl;
            ddlViewLogin.DataTextField = "InnerHTML";
            ddlViewLogin.DataValueField = "ID";
            ddlViewLogin.DataBind();
            // The "None" item (value "-1") is inserted after DataBind, because binding replaces
            // the items. Index 0 then means "no view" to both LoadUserConfiguration and
            // btnApply_Click.
            ddlViewLogin.Items.Insert(0, itemNone);

        }
        #endregion

        /// <summary>
        /// Guarda la configuración del usuario;;
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btnApply_Click(object sender, EventArgs e)
        {
            ConfigurationDashboardBLL ctaDashBBLL = new ConfigurationDashboardBLL();
            ConfigurationDashboard ctaDash = new ConfigurationDashboard();
            //Pedimos los valores de cada uno de los dropdownlist;
            ctaDash.Login = Session["Login"].ToString();
            // Index 0 is "None" and stores null Menu and Vista. Any other value is split on '/',
            // so "P1/C2" gives Menu "P1" and Vista "C2".
            if (ddlViewLogin.SelectedIndex > 0)
            {
                String[] valor = ddlViewLogin.SelectedValue.Split('/');
                ctaDash.Menu = valor[0];
                ctaDash.Vista = valor[1];
            }
            else
            {
                ctaDash.Menu = null;
                ctaDash.Vista = null;
            }
            try
            {
                
                // Whether a record exists for the login decides update versus insert; both paths
                // show the Saved message.
                if (ctaDashBBLL.ExistsConfigurationDashboardByLogin(ctaDash))
                {
                    ctaDashBBLL.UpdateConfigurationByUser(ctaDash);
                    lblGuardado.Text = Resources.SupplyTrack.Saved;
                }
                else
                {
                    ctaDashBBLL.InsertConfigurationByUser(ctaDash);
                    lblGuardado.Text = Resources.SupplyTrack.Saved;
                }
                // Reloads from storage so the dropdown reflects what was actually saved.
                LoadUserConfiguration();
            }
            catch (Exception)
            {
                throw;
            }
        }

        
    }

    /// <summary>
    /// Serializable holder with public fields only. Ids and the currency id are ints, while the
    /// type, date, amount, exchange rate and importer charge are kept as strings.
    /// </summary>
    [System.SerializableAttribute()]
    public class Incrementables
    {
        public int IdMVInformacionCove;
        public int IdMVIncrementables;
        public string TipoIncrementable;
        public string FechaErogacion;
        public string Importe;
        public int IdTipoMoneda;
        public string TipoCambio;
        public string CargoImportador;
    }

    /// <summary>
    /// Same shape as Incrementables, except it has a decrement type in place of the increment type
    /// and no importer charge field.
    /// </summary>
    [System.SerializableAttribute()]
    public class Decrementables
    {
        public int IdMVInformacionCove;
        public int IdMVDecrementables;
        public string TipoDecrementable;
        public string FechaErogacion;
        public string Importe;
        public int IdTipoMoneda;
        public string TipoCambio;
    }
}
