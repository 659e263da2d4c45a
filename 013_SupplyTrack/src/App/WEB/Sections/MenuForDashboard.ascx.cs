/*
 * Builds a role-filtered dashboard menu from a culture-specific XML file and places its controls
 * in a placeholder. OnInit picks the Spanish or English file from the session culture and calls
 * LoadMenu when the session's FSDB value is absent or "0". LoadMenuFS makes the same culture
 * choice and runs the same build inline, whatever the FSDB value. The build makes one
 * always-visible top menu from the EasyMenu node with an empty AttachTo and one mouse-over submenu
 * for each other node, adding only items whose Role is among the logged-in user's Rights. It then
 * removes items that neither link anywhere nor lead, within three levels, to a linked item, and
 * removes top items that no granted item attaches to.
 */
using System;
using System.Net;
using System.Web;
using System.Web.UI.WebControls;
using DrameTec.EasyMenu_Pro;
using System.Data;
using System.Collections;
using System.Xml;
using SupplyTrack.BLLC.AutorizeAccess;
using WebControlsEx;
using MenuItem = DrameTec.EasyMenu_Pro.MenuItem;

 

namespace SupplyTrack.WEB.Sections
{
    /// <summary>
    /// Holds no menu state of its own between calls; each build reads session values (culture,
    /// FSDB, objLoginInfo) and writes new controls into hldMainMenu.
    /// </summary>
    public class MenuForDashboard : System.Web.UI.UserControl
    {
        /// <summary>
        /// Receives the top menu and every submenu. Pruning later reaches a submenu by its XML ID
        /// through FindControl on this placeholder, so all menus must be added here before the
        /// removal passes run.
        /// </summary>
        protected PlaceHolder hldMainMenu;
        protected SupplyTrack.WEB.UserControls.NotificationBell IdNotificationBell;
        /// <summary>
        /// Shows the translated message when a SupplyTrackValidationException escapes the menu
        /// build; other exception types are not caught by either build.
        /// </summary>
        protected Label lblError;

        #region Properties
        /// <summary>
        /// Resolves the web server's own host name, not the client's, and returns the first address
        /// that DNS lists; whether that is IPv4 or IPv6 follows the resolver's ordering.
        /// </summary>
        private string IPMac { get { return Dns.GetHostEntry(Dns.GetHostName()).AddressList[0].ToString(); } }
        #endregion

        #region OnInit
        /// <summary>
        /// Runs during control initialisation, so the menus are already in the control tree before
        /// later page stages.
        /// </summary>
        protected override void OnInit(EventArgs e)
        {
            try
            {
                String strXmlPathMain = String.Empty;

                String strXmlPathOption = String.Empty;

                // "en" stays as the fallback if reading the culture throws, for example when the
                // stored value is shorter than two characters or DefaultCulture is null.
                String cultura = "en";
                try
                {
                    // Only the two-letter language prefix counts: "es-MX" gives "es" and "en-US"
                    // gives "en"; the session value takes precedence over DefaultCulture.
                    cultura = Session["culture"] != null ? Session["culture"].ToString().Substring(0, 2) : SupplyTrack.Objects.LoginInfo.DefaultCulture.Substring(0, 2);
                }
                catch (Exception)
                {
                }


                // Any language other than es or en leaves both paths empty, and that empty string
                // is what LoadMenu then receives.
                switch (cultura)
                {
                    case "es":
                        {
                            strXmlPathMain = "~/WEB/Resources/Menu/MainMenuEs.xml";
                            // Both the main and the option paths are chosen, but only the main
                            // path is passed on below.
                            strXmlPathOption = "~/WEB/Resources/Menu/OptionMenuEs.xml";
                            break;
                        }
                    case "en":
                        {
                            strXmlPathMain = "~/WEB/Resources/Menu/MainMenuEn.xml";
                            strXmlPathOption = "~/WEB/Resources/Menu/OptionMenuEn.xml";
                            break;
                        }
                    default:
                        {
                            break;
                        }
                }
                //
                // Child Items
                //


                EasyMenuEx menuSubMenu = new EasyMenuEx();
                menuSubMenu.ChildMenu = "OpChildMenu";
                menuSubMenu.ChildItemContainer = "OpChildItemContainer";
                menuSubMenu.ChildItem = "OpChildItem";
                menuSubMenu.ChildItemOver = "OpChildItemOver";
                menuSubMenu.ChildItemContentCell = "OpChildItemContentCell";
                menuSubMenu.ChildItemContentCellOver = "OpChildItemContentCellOver";
                menuSubMenu.ChildItemIconCell = "OpChildItemIconCell";
                menuSubMenu.ChildItemIconCellOver = "OpChildItemIconCellOver";
                menuSubMenu.ChildItemSubMenuCell = "OpChildItemSubMenuCell";
                menuSubMenu.ChildItemSubMenuCellOver = "OpChildItemSubMenuCellOver";


                EasyMenuEx Menu = new EasyMenuEx();



                // Reads through HttpContext.Current rather than the control's Session property; a
                // missing value is treated as "0".
                String tipo = (HttpContext.Current.Session["FSDB"] ?? "0").ToString();

                // Any other FSDB value skips the build here and leaves the placeholder empty
                // unless LoadMenuFS is called.
                if (tipo == "0")
                    LoadMenu(strXmlPathMain);

            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException sEx)
            {
                // The exception message goes through the page's lookup to get the text shown to
                // the user.
                lblError.Text = SupplyTrackPage.getSupplyTrackErrorMessageWebMethod(sEx.Message);
            }

            // base.OnInit runs after the menu build, and also after a caught validation error.
            base.OnInit(e);
        }





        #endregion

        /// <summary>
        /// Public entry for building the menu on demand. It resolves the culture exactly as OnInit
        /// does, then loads the main XML and applies the same role filter and pruning as LoadMenu,
        /// without checking FSDB.
        /// </summary>
        public void LoadMenuFS()
        {
            try
            {
                String strXmlPathMain = String.Empty;

                String strXmlPathOption = String.Empty;

                String cultura = "en";
                try
                {
                    // Same two-letter prefix rule and same silent fallback to "en" as in OnInit.
                    cultura = Session["culture"] != null ? Session["culture"].ToString().Substring(0, 2) : SupplyTrack.Objects.LoginInfo.DefaultCulture.Substring(0, 2);
                }
                catch (Exception)
                {
                }


                // With a language other than es or en the main path stays empty and is still
                // handed to MapPath and Load below.
                switch (cultura)
                {
                    case "es":
                        {
                            strXmlPathMain = "~/WEB/Resources/Menu/MainMenuEs.xml";
                            strXmlPathOption = "~/WEB/Resources/Menu/OptionMenuEs.xml";
                            break;
                        }
                    case "en":
                        {
                            strXmlPathMain = "~/WEB/Resources/Menu/MainMenuEn.xml";
                            strXmlPathOption = "~/WEB/Resources/Menu/OptionMenuEn.xml";
                            break;
                        }
                    default:
                        {
                            break;
                        }
                }
                //
                // Child Items
                //


                EasyMenuEx menuSubMenu = new EasyMenuEx();
                menuSubMenu.ChildMenu = "OpChildMenu";
                menuSubMenu.ChildItemContainer = "OpChildItemContainer";
                menuSubMenu.ChildItem = "OpChildItem";
                menuSubMenu.ChildItemOver = "OpChildItemOver";
                menuSubMenu.ChildItemContentCell = "OpChildItemContentCell";
                menuSubMenu.ChildItemContentCellOver = "OpChildItemContentCellOver";
                menuSubMenu.ChildItemIconCell = "OpChildItemIconCell";
                menuSubMenu.ChildItemIconCellOver = "OpChildItemIconCellOver";
                menuSubMenu.ChildItemSubMenuCell = "OpChildItemSubMenuCell";
                menuSubMenu.ChildItemSubMenuCellOver = "OpChildItemSubMenuCellOver";




                System.Xml.XmlDocument docEasyMenu = new System.Xml.XmlDocument();
                // MapPath turns the app-relative "~/..." path into a physical file path for
                // XmlDocument.Load.
                docEasyMenu.Load(Server.MapPath(strXmlPathMain));

                // "//EasyMenu" matches EasyMenu elements at any depth, in document order, so a
                // submenu's node may come before or after the node it attaches to.
                System.Xml.XmlNodeList nodesEasyMenu = docEasyMenu.SelectNodes("//EasyMenu");
                ArrayList VecSubMenu = new ArrayList();
                ArrayList VecDt = new ArrayList();
                ArrayList VecAux = new ArrayList();
                // Gets one row per granted item that has no Url: the item's ID, the item ID its
                // menu attaches to, and its own menu's ID. The pruning passes below work only on
                // these rows.
                DataTable dtTabla = new DataTable();
                dtTabla.Columns.Add("ID", typeof(String));
                dtTabla.Columns.Add("IdAttachTo", typeof(String));
                dtTabla.Columns.Add("IdMenu", typeof(String));


                // The top menu has the fixed ID "menuPrincipal", which the final removal pass
                // looks up through FindControl.
                EasyMenu MenuPrincipal = new EasyMenu();
                MenuPrincipal.ID = "menuPrincipal";
                MenuPrincipal.StyleFolder = "~/WEB/Resources/Menu/MenuStyle/";
                MenuPrincipal.ShowEvent = MenuShowEvent.Always;
                MenuPrincipal.Position = MenuPosition.ByStaticObject;
                MenuPrincipal.CSSMenu = "ParentMenu";
                MenuPrincipal.CSSMenuItemContainer = "ParentItemContainer";

                // Add returns the index of the new entry, which is used to fetch it back and set
                // the class names for MenuItem components.
                CSSClasses cssClasses1 = MenuPrincipal.CSSClassesCollection[MenuPrincipal.CSSClassesCollection.Add(new CSSClasses(typeof(MenuItem)))];
                cssClasses1.ComponentSubMenuCellOver = "ParentItemSubMenuCellOver";
                cssClasses1.ComponentContentCell = "ParentItemContentCell";
                cssClasses1.Component = "ParentItem";
                cssClasses1.ComponentSubMenuCell = "ParentItemSubMenuCell";
                cssClasses1.ComponentOver = "ParentItemOver";
                cssClasses1.ComponentContentCellOver = "ParentItemContentCellOver";
                MenuPrincipal.CSSClassesCollection.Add(cssClasses1);

                // Same pattern for separator components, which also get icon-cell class names.
                CSSClasses cssClasses2 = MenuPrincipal.CSSClassesCollection[MenuPrincipal.CSSClassesCollection.Add(new CSSClasses(typeof(MenuSeparator)))];
                cssClasses2.ComponentSubMenuCellOver = "ParentSeparatorSubMenuCellOver";
                cssClasses2.ComponentContentCell = "ParentSeparatorContentCell";
                cssClasses2.Component = "ParentSeparator";
                cssClasses2.ComponentSubMenuCell = "ParentSeparatorSubMenuCell";
                cssClasses2.ComponentIconCellOver = "ParentSeparatorIconCellOver";
                cssClasses2.ComponentIconCell = "ParentSeparatorIconCell";
                cssClasses2.ComponentOver = "ParentSeparatorOver";
                cssClasses2.ComponentContentCellOver = "ParentSeparatorContentCellOver";
                MenuPrincipal.CSSClassesCollection.Add(cssClasses2);
                String respaldo = String.Empty;
                String respaldo2 = String.Empty;
                foreach (System.Xml.XmlNode xmlMenu in nodesEasyMenu)
                {
                    // Every EasyMenu node needs ID, AttachTo, Align and width, because reading
                    // .Value on a missing attribute throws a NullReferenceException that the
                    // validation catch does not handle.
                    String id = xmlMenu.Attributes["ID"].Value;
                    String attachTo = xmlMenu.Attributes["AttachTo"].Value;
                    String align = xmlMenu.Attributes["Align"].Value;
                    String width = xmlMenu.Attributes["width"].Value;
                    // An empty AttachTo marks the top menu; every other node becomes a submenu
                    // hanging off the item whose ID equals its AttachTo.
                    if (attachTo == "")
                    {//nodo padre

                        // Align values other than under, right or left keep the control's default
                        // alignment.
                        switch (align)
                        {
                            case "under":
                                {
                                    MenuPrincipal.Align = MenuAlign.Under;
                                    break;
                                }
                            case "right":
                                {
                                    MenuPrincipal.Align = MenuAlign.Right;
                                    break;
                                }
                            case "left":
                                {
                                    MenuPrincipal.Align = MenuAlign.Left;
                                    break;
                                }
                            default:
                                {
                                    break;
                                }
                        }
                        MenuPrincipal.Width = width;


                        XmlNodeList nodes = xmlMenu.SelectNodes("MenuItem");

                        foreach (System.Xml.XmlNode xmlMenuItem in nodes)
                        {
                            String idMenuItem = xmlMenuItem.Attributes["ID"].Value;
                            String innerHtml = xmlMenuItem.Attributes["InnerHTML"].Value;
                            // Top items are added without any role check; whether they stay is
                            // decided at the end from respaldo2.
                            MenuPrincipal.AddItem(new MenuItem(idMenuItem, innerHtml, "", ""));
                            // Top item IDs build up as "A,B," with a trailing comma, for the final
                            // removal pass.
                            respaldo += idMenuItem + ",";
                        }
                        hldMainMenu.Controls.Add(MenuPrincipal);
                    }
                    else
                    {//children
                        EasyMenu Menu = new EasyMenu();
                        VecSubMenu.Add(id);
                        Menu.ID = id;
                        Menu.AttachTo = attachTo;
                        Menu.StyleFolder = "~/WEB/Resources/Menu/MenuStyle/";
                        // Submenus open on mouse-over and drop down in 20-unit steps every 5 units
                        // of the control's interval, while the top menu is always shown.
                        Menu.ShowEvent = MenuShowEvent.MouseOver;
                        Menu.Width = width;
                        Menu.ExpandStyle = ExpandStyle.Downright;
                        Menu.DropdownIncrement = 20;
                        Menu.DropInterval = 5;

                        switch (align)
                        {
                            case "under":
                                {
                                    Menu.Align = MenuAlign.Under;
                                    break;
                                }
                            case "right":
                                {
                                    Menu.Align = MenuAlign.Right;
                                    break;
                                }
                            case "left":
                                {
                                    Menu.Align = MenuAlign.Left;
                                    break;
                                }
                            default:
                                {
                                    break;
                                }
                        }
                        XmlNodeList nodes = xmlMenu.SelectNodes("MenuItem");
                        // Read once per submenu. A missing login object makes the Rights loop
                        // throw, which leads to the redirect below.
                        SupplyTrack.Objects.LoginInfo objLogin = (SupplyTrack.Objects.LoginInfo)Session["objLoginInfo"];
                        foreach (System.Xml.XmlNode xmlMenuItem in nodes)
                        {
                            String idMenuItem = xmlMenuItem.Attributes["ID"].Value;
                            String innerHtml = xmlMenuItem.Attributes["InnerHTML"].Value;
                            String role = xmlMenuItem.Attributes["Role"].Value;
                            string urlMenu = string.Empty;
                            try
                            {
                                // An item is added once for each matching right, so a role that
                                // appears twice in Rights adds the item twice.
                                foreach (String valor in objLogin.Rights)
                                {
                                    if (valor.Equals(role))
                                    {
                                        if (xmlMenuItem.Attributes["Url"] != null)
                                        {
                                            urlMenu = xmlMenuItem.Attributes["Url"].Value;
                                            Menu.AddItem(new MenuItem(idMenuItem, innerHtml, null, urlMenu));
                                            // Records the parent item's ID, not this item's, as
                                            // having a linked child; these IDs seed the pruning
                                            // walk.
                                            VecAux.Add(attachTo);
                                        }
                                        else
                                        {
                                            Menu.AddItem(new MenuItem(idMenuItem, innerHtml));
                                            // Items without a Url are recorded for pruning, and
                                            // are removed later unless a linked item sits below
                                            // them.
                                            DataRow dtrDt = dtTabla.NewRow();
                                            dtrDt["ID"] = idMenuItem;
                                            dtrDt["IdAttachTo"] = attachTo;
                                            dtrDt["IdMenu"] = id;
                                            dtTabla.Rows.Add(dtrDt);
                                        }
                                        // Every granted item, linked or not, marks its parent item
                                        // ID as used; top items never marked are removed at the
                                        // end.
                                        respaldo2 += attachTo + ",";
                                    }
                                }
                            }
                            catch
                            {
                                // Any exception while checking rights or adding items sends the
                                // user to AppsAccess.aspx on the configured site.
                                Response.Redirect(SupplyTrack.Tools.ApplicationSettings.BrimelorSite + "/AppsAccess.aspx");
                            }

                        }
                        hldMainMenu.Controls.Add(Menu);
                    }
                }
                // The pruning from here on matches LoadMenu step for step: rows reached from
                // linked items are kept, the other non-linked items are removed from their
                // submenus, and unused top items are dropped.
                DataTable dtEliminar = new DataTable();
                dtEliminar.Columns.Add("ID", typeof(String));
                dtEliminar.Columns.Add("IdAttachTo", typeof(String));
                dtEliminar.Columns.Add("IdMenu", typeof(String));

                ArrayList VecFilter = new ArrayList();
                foreach (Object objMenu in VecAux)
                {
                    String auxiliar = (String)objMenu;
                    foreach (Object objFilas in dtTabla.Rows)
                    {
                        DataRow dtRow = (DataRow)objFilas;
                        // Matches the ID a menu attaches to against item IDs, walking one level up
                        // from a linked item.
                        if (auxiliar == dtRow[0].ToString())
                        {
                            VecFilter.Add(dtRow[1].ToString());
                            DataRow dtrDt = dtEliminar.NewRow();
                            dtrDt["ID"] = dtRow[0].ToString();
                            dtrDt["IdAttachTo"] = dtRow[1].ToString();
                            dtrDt["IdMenu"] = dtRow[2].ToString();
                            dtEliminar.Rows.Add(dtrDt);
                        }
                    }
                }

                ArrayList VecFilter2 = new ArrayList();
                foreach (object obj1 in VecFilter)
                {
                    String auxiliar = (String)obj1;
                    foreach (Object obj2 in dtTabla.Rows)
                    {
                        DataRow dtAux = (DataRow)obj2;
                        if (auxiliar == dtAux[0].ToString())
                        {
                            VecFilter2.Add(dtAux[1].ToString());
                            DataRow dtrDt = dtEliminar.NewRow();
                            dtrDt["ID"] = dtAux[0].ToString();
                            dtrDt["IdAttachTo"] = dtAux[1].ToString();
                            dtrDt["IdMenu"] = dtAux[2].ToString();
                            dtEliminar.Rows.Add(dtrDt);
                        }
                    }
                }

                foreach (object obj in VecFilter2)
                {
                    String auxiliar = (String)obj;
                    foreach (Object obj2 in dtTabla.Rows)
                    {
                        DataRow dtAux = (DataRow)obj2;
                        if (auxiliar == dtAux[0].ToString())
                        {
                            DataRow dtrDt = dtEliminar.NewRow();
                            dtrDt["ID"] = dtAux[0].ToString();
                            dtrDt["IdAttachTo"] = dtAux[1].ToString();
                            dtrDt["IdMenu"] = dtAux[2].ToString();
                            dtEliminar.Rows.Add(dtrDt);
                        }
                    }
                }



                ArrayList VecEliminar = new ArrayList();
                foreach (DataRow dt in dtEliminar.Rows)
                {

                    int j = 0;
                    foreach (DataRow dtAux in dtTabla.Rows)
                    {

                        if (dt[0].ToString() == dtAux[0].ToString())
                        {
                            VecEliminar.Add(j);

                        }
                        j++;
                    }
                }

                // Sorting, then dropping adjacent equal values, leaves each row index once.
                VecEliminar.Sort();
                int aux = 0;
                while (aux < VecEliminar.Count - 1)
                {
                    if (VecEliminar[aux].ToString() == VecEliminar[aux + 1].ToString())
                    {
                        VecEliminar.RemoveAt(aux);
                    }
                    else
                    {
                        aux++;
                    }
                }
                VecEliminar.Reverse();
                // Indexes run from highest to lowest so that deleting rows does not shift the
                // positions still to be deleted.
                foreach (int i in VecEliminar) { dtTabla.Rows[i].Delete(); }

                foreach (DataRow dtRow in dtTabla.Rows)
                {
                    EasyMenu menus = (EasyMenu)hldMainMenu.FindControl(dtRow[2].ToString());

                    // Each remaining row names its own submenu in IdMenu, so the item is removed
                    // from the menu that holds it.
                    menus.RemoveItemByID(dtRow[0].ToString());


                }

                String cadenaWeb = respaldo;
                String[] separadasWeb = cadenaWeb.Split(',');

                String cadenaBase = respaldo2;
                String[] separadasBase = cadenaBase.Split(',');

                foreach (String valor in separadasWeb)
                {
                    Boolean evaluar = true;
                    foreach (String valor2 in separadasBase)
                    {
                        // The trailing empty strings from both splits match each other whenever
                        // respaldo2 is non-empty, so the empty entry is not sent to RemoveItemByID
                        // then.
                        if (valor.Equals(valor2))
                            evaluar = false;
                    }
                    if (evaluar)
                    {
                        EasyMenu menus = (EasyMenu)hldMainMenu.FindControl("menuPrincipal");
                        // Only items under "menuPrincipal" are removed here; submenus attached to
                        // them stay in the placeholder.
                        menus.RemoveItemByID(valor);
                    }
                }
            }
            catch (SupplyTrack.Exceptions.SupplyTrackValidationException sEx)
            {
                lblError.Text = SupplyTrackPage.getSupplyTrackErrorMessageWebMethod(sEx.Message);
            }
        }


        /// <summary>
        /// Builds the whole menu from one XML file in two phases. First it creates a control for
        /// each EasyMenu node and adds the items the user's rights allow. Then it prunes items
        /// without a Url that do not lead to a linked item, and top items that no granted item
        /// attaches to. The placeholder must be empty of other controls with these IDs for the
        /// FindControl lookups to hit the right menus.
        /// </summary>
        private void LoadMenu(String xmlPath)
        {
            System.Xml.XmlDocument docEasyMenu = new System.Xml.XmlDocument();
            docEasyMenu.Load(Server.MapPath(xmlPath));

            // Document order decides the order in which submenus are added and VecAux is filled;
            // the pruning result does not depend on that order.
            System.Xml.XmlNodeList nodesEasyMenu = docEasyMenu.SelectNodes("//EasyMenu");
            ArrayList VecSubMenu = new ArrayList();
            ArrayList VecDt = new ArrayList();
            ArrayList VecAux = new ArrayList();
            // Columns are ID, IdAttachTo and IdMenu, read back by position 0, 1 and 2 in the loops
            // below.
            DataTable dtTabla = new DataTable();
            dtTabla.Columns.Add("ID", typeof(String));
            dtTabla.Columns.Add("IdAttachTo", typeof(String));
            dtTabla.Columns.Add("IdMenu", typeof(String));


            // Created before the loop and added to the placeholder only when the node with an
            // empty AttachTo is reached.
            EasyMenu MenuPrincipal = new EasyMenu();
            MenuPrincipal.ID = "menuPrincipal";
            MenuPrincipal.StyleFolder = "~/WEB/Resources/Menu/MenuStyle/";
            MenuPrincipal.ShowEvent = MenuShowEvent.Always;
            MenuPrincipal.Position = MenuPosition.ByStaticObject;
            MenuPrincipal.CSSMenu = "ParentMenu";
            MenuPrincipal.CSSMenuItemContainer = "ParentItemContainer";

            CSSClasses cssClasses1 = MenuPrincipal.CSSClassesCollection[MenuPrincipal.CSSClassesCollection.Add(new CSSClasses(typeof(MenuItem)))];
            cssClasses1.ComponentSubMenuCellOver = "ParentItemSubMenuCellOver";
            cssClasses1.ComponentContentCell = "ParentItemContentCell";
            cssClasses1.Component = "ParentItem";
            cssClasses1.ComponentSubMenuCell = "ParentItemSubMenuCell";
            cssClasses1.ComponentOver = "ParentItemOver";
            cssClasses1.ComponentContentCellOver = "ParentItemContentCellOver";
            MenuPrincipal.CSSClassesCollection.Add(cssClasses1);

            CSSClasses cssClasses2 = MenuPrincipal.CSSClassesCollection[MenuPrincipal.CSSClassesCollection.Add(new CSSClasses(typeof(MenuSeparator)))];
            cssClasses2.ComponentSubMenuCellOver = "ParentSeparatorSubMenuCellOver";
            cssClasses2.ComponentContentCell = "ParentSeparatorContentCell";
            cssClasses2.Component = "ParentSeparator";
            cssClasses2.ComponentSubMenuCell = "ParentSeparatorSubMenuCell";
            cssClasses2.ComponentIconCellOver = "ParentSeparatorIconCellOver";
            cssClasses2.ComponentIconCell = "ParentSeparatorIconCell";
            cssClasses2.ComponentOver = "ParentSeparatorOver";
            cssClasses2.ComponentContentCellOver = "ParentSeparatorContentCellOver";
            MenuPrincipal.CSSClassesCollection.Add(cssClasses2);
            String respaldo = String.Empty;
            String respaldo2 = String.Empty;
            foreach (System.Xml.XmlNode xmlMenu in nodesEasyMenu)
            {
                String id = xmlMenu.Attributes["ID"].Value;
                String attachTo = xmlMenu.Attributes["AttachTo"].Value;
                String align = xmlMenu.Attributes["Align"].Value;
                String width = xmlMenu.Attributes["width"].Value;
                // A node whose AttachTo is empty fills the top menu; any other value is taken as
                // the ID of the item this submenu opens from.
                if (attachTo == "")
                {//nodo padre

                    switch (align)
                    {
                        case "under":
                            {
                                MenuPrincipal.Align = MenuAlign.Under;
                                break;
                            }
                        case "right":
                            {
                                MenuPrincipal.Align = MenuAlign.Right;
                                break;
                            }
                        case "left":
                            {
                                MenuPrincipal.Align = MenuAlign.Left;
                                break;
                            }
                        default:
                            {
                                break;
                            }
                    }
                    // Width is copied as the raw attribute string, so units such as "px" must be
                    // written in the XML.
                    MenuPrincipal.Width = width;


                    XmlNodeList nodes = xmlMenu.SelectNodes("MenuItem");

                    foreach (System.Xml.XmlNode xmlMenuItem in nodes)
                    {
                        String idMenuItem = xmlMenuItem.Attributes["ID"].Value;
                        String innerHtml = xmlMenuItem.Attributes["InnerHTML"].Value;
                        MenuPrincipal.AddItem(new MenuItem(idMenuItem, innerHtml, "", ""));
                        // Collects each top item ID followed by a comma, for example "A,B,", and
                        // is compared against respaldo2 at the end.
                        respaldo += idMenuItem + ",";
                    }
                    hldMainMenu.Controls.Add(MenuPrincipal);
                }
                else
                {//children
                    // The submenu's ID comes from the XML and is the name FindControl uses for it
                    // later.
                    EasyMenu Menu = new EasyMenu();
                    VecSubMenu.Add(id);
                    Menu.ID = id;
                    Menu.AttachTo = attachTo;
                    Menu.StyleFolder = "~/WEB/Resources/Menu/MenuStyle/";
                    Menu.ShowEvent = MenuShowEvent.MouseOver;
                    Menu.Width = width;
                    Menu.ExpandStyle = ExpandStyle.Downright;
                    Menu.DropdownIncrement = 20;
                    Menu.DropInterval = 5;

                    switch (align)
                    {
                        case "under":
                            {
                                Menu.Align = MenuAlign.Under;
                                break;
                            }
                        case "right":
                            {
                                Menu.Align = MenuAlign.Right;
                                break;
                            }
                        case "left":
                            {
                                Menu.Align = MenuAlign.Left;
                                break;
                            }
                        default:
                            {
                                break;
                            }
                    }
                    XmlNodeList nodes = xmlMenu.SelectNodes("MenuItem");
                    // The session login object supplies Rights; when it is absent, the loop below
                    // throws and the catch redirects.
                    SupplyTrack.Objects.LoginInfo objLogin = (SupplyTrack.Objects.LoginInfo)Session["objLoginInfo"];
                    foreach (System.Xml.XmlNode xmlMenuItem in nodes)
                    {
                        String idMenuItem = xmlMenuItem.Attributes["ID"].Value;
                        String innerHtml = xmlMenuItem.Attributes["InnerHTML"].Value;
                        String role = xmlMenuItem.Attributes["Role"].Value;
                        string urlMenu = string.Empty;
                        try
                        {
                            // Role matching uses exact, case-sensitive string equality.
                            foreach (String valor in objLogin.Rights)
                            {
                                if (valor.Equals(role))
                                {
                                    // The Url attribute is optional. Its presence decides whether
                                    // the item is a link, which seeds the keep set, or a candidate
                                    // for removal, which gets a row in dtTabla.
                                    if (xmlMenuItem.Attributes["Url"] != null)
                                    {
                                        urlMenu = xmlMenuItem.Attributes["Url"].Value;
                                        Menu.AddItem(new MenuItem(idMenuItem, innerHtml, null, urlMenu));
                                        // Stores the attachTo of the linked item's own menu, that
                                        // is, the ID of the item one level up.
                                        VecAux.Add(attachTo);
                                    }
                                    else
                                    {
                                        // Non-linked items are added now and removed after the
                                        // walk if nothing linked lies below them.
                                        Menu.AddItem(new MenuItem(idMenuItem, innerHtml));
                                        DataRow dtrDt = dtTabla.NewRow();
                                        dtrDt["ID"] = idMenuItem;
                                        dtrDt["IdAttachTo"] = attachTo;
                                        dtrDt["IdMenu"] = id;
                                        dtTabla.Rows.Add(dtrDt);
                                    }
                                    // Built before any pruning, so a top item with granted
                                    // children counts as used even if all those children are
                                    // removed later.
                                    respaldo2 += attachTo + ",";
                                }
                            }
                        }
                        catch
                        {
                            // Redirect is to AppsAccess.aspx on the configured site; the rest of
                            // the build does not continue for this request once the redirect ends
                            // it.
                            Response.Redirect(SupplyTrack.Tools.ApplicationSettings.BrimelorSite + "/AppsAccess.aspx");
                        }

                    }
                    
                    hldMainMenu.Controls.Add(Menu);
                }
            }
            // Despite its name, this table collects the rows to keep: non-linked items with a
            // linked descendant up to three levels below. They are then deleted from dtTabla so
            // that they escape removal.
            DataTable dtEliminar = new DataTable();
            dtEliminar.Columns.Add("ID", typeof(String));
            dtEliminar.Columns.Add("IdAttachTo", typeof(String));
            dtEliminar.Columns.Add("IdMenu", typeof(String));

            // Example: top items A and B; menu M1 on A holds A1 (no Url) and A2 (Url); menu M2 on
            // A1 holds A1a (Url); menu M3 on B holds B1 (no Url). dtTabla gets (A1,A,M1) and
            // (B1,B,M3), and VecAux gets A and A1. Seed A matches no row, while seed A1 matches
            // row A1, which is kept and queues A, so only B1 is removed later.
            ArrayList VecFilter = new ArrayList();
            // Level one: for each seed, the non-linked row with that ID is kept and its own
            // IdAttachTo is queued for the next level.
            foreach (Object objMenu in VecAux)
            {
                String auxiliar = (String)objMenu;
                foreach (Object objFilas in dtTabla.Rows)
                {
                    DataRow dtRow = (DataRow)objFilas;
                    if (auxiliar == dtRow[0].ToString())
                    {
                        VecFilter.Add(dtRow[1].ToString());
                        DataRow dtrDt = dtEliminar.NewRow();
                        dtrDt["ID"] = dtRow[0].ToString();
                        dtrDt["IdAttachTo"] = dtRow[1].ToString();
                        dtrDt["IdMenu"] = dtRow[2].ToString();
                        dtEliminar.Rows.Add(dtrDt);
                    }
                }
            }

            // Level two repeats the match with the parent IDs queued by level one.
            ArrayList VecFilter2 = new ArrayList();
            foreach (object obj1 in VecFilter)
            {
                String auxiliar = (String)obj1;
                foreach (Object obj2 in dtTabla.Rows)
                {
                    DataRow dtAux = (DataRow)obj2;
                    if (auxiliar == dtAux[0].ToString())
                    {
                        VecFilter2.Add(dtAux[1].ToString());
                        DataRow dtrDt = dtEliminar.NewRow();
                        dtrDt["ID"] = dtAux[0].ToString();
                        dtrDt["IdAttachTo"] = dtAux[1].ToString();
                        dtrDt["IdMenu"] = dtAux[2].ToString();
                        dtEliminar.Rows.Add(dtrDt);
                    }
                }
            }

            // Level three keeps matching rows but queues nothing, so a non-linked item four or
            // more levels above its nearest link is still removed.
            foreach (object obj in VecFilter2)
            {
                String auxiliar = (String)obj;
                foreach (Object obj2 in dtTabla.Rows)
                {
                    DataRow dtAux = (DataRow)obj2;
                    if (auxiliar == dtAux[0].ToString())
                    {
                        DataRow dtrDt = dtEliminar.NewRow();
                        dtrDt["ID"] = dtAux[0].ToString();
                        dtrDt["IdAttachTo"] = dtAux[1].ToString();
                        dtrDt["IdMenu"] = dtAux[2].ToString();
                        dtEliminar.Rows.Add(dtrDt);
                    }
                }
            }



            // Turns each kept row into the positions of dtTabla rows with the same ID; a row kept
            // along several paths contributes its index several times.
            ArrayList VecEliminar = new ArrayList();
            foreach (DataRow dt in dtEliminar.Rows)
            {

                int j = 0;
                foreach (DataRow dtAux in dtTabla.Rows)
                {

                    if (dt[0].ToString() == dtAux[0].ToString())
                    {
                        VecEliminar.Add(j);

                    }
                    j++;
                }
            }

            // Sorting and then dropping adjacent equal values removes duplicates, for example
            // [2,0,2] becomes [0,2,2] and then [0,2].
            VecEliminar.Sort();
            int aux = 0;
            // The comparison uses ToString of the boxed ints; the loop stops one short of the end
            // because each step looks at aux + 1.
            while (aux < VecEliminar.Count - 1)
            {
                if (VecEliminar[aux].ToString() == VecEliminar[aux + 1].ToString())
                {
                    VecEliminar.RemoveAt(aux);
                }
                else
                {
                    aux++;
                }
            }
            // Descending order, for example [2,0], matters because Delete on a newly added DataRow
            // takes it out of Rows at once, which would shift the indexes still to be deleted.
            VecEliminar.Reverse();
            foreach (int i in VecEliminar) { dtTabla.Rows[i].Delete(); }

            // The rows left are non-linked items with no linked item within reach below them; each
            // is removed from the submenu named in IdMenu, so in the example B1 is removed from
            // M3.
            foreach (DataRow dtRow in dtTabla.Rows)
            {
                EasyMenu menus = (EasyMenu)hldMainMenu.FindControl(dtRow[2].ToString());

                menus.RemoveItemByID(dtRow[0].ToString());


            }

            // Splitting "A,B," yields "A", "B" and a trailing "".
            String cadenaWeb = respaldo;
            String[] separadasWeb = cadenaWeb.Split(',');

            // respaldo2 is built the same way, with one entry per granted item, so an ID can
            // appear several times; only its presence matters.
            String cadenaBase = respaldo2;
            String[] separadasBase = cadenaBase.Split(',');

            // A top item is removed when none of the granted items attached to it. In the example
            // respaldo2 is "A,A,A1,B,", so both A and B stay, and B stays even though its only
            // child B1 was pruned.
            foreach (String valor in separadasWeb)
            {
                Boolean evaluar = true;
                foreach (String valor2 in separadasBase)
                {
                    if (valor.Equals(valor2))
                        evaluar = false;
                }
                if (evaluar)
                {
                    // Looks the top menu up by its fixed ID instead of using the local
                    // MenuPrincipal, going through the same placeholder lookup as the submenu
                    // pass.
                    EasyMenu menus = (EasyMenu)hldMainMenu.FindControl("menuPrincipal");
                    menus.RemoveItemByID(valor);
                }
            }


        }



        
    }
}
