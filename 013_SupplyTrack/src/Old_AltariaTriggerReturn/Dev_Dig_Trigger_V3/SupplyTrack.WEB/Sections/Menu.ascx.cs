/*
 * Builds the site's navigation menus from a culture-specific XML file when the control
 * initialises, and adds them to the placeholder. OnInit picks the Spanish or English file from the
 * session culture and calls LoadMenu; if a validation error is thrown, it shows the message in the
 * label. LoadMenu creates the top-level menu, whose items are added without checks, and one
 * submenu per other XML menu element, whose items are added only when the user's session rights
 * include the item's role. It then removes branch items that lead to no granted link, and
 * top-level items that no granted submenu item attaches to.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Net;
using SupplyTrack.Tools;
using DrameTec.EasyMenu_Pro;
using System.Xml;
using SupplyTrack.Objects;
using System.Collections;
using WebControlsEx;
using SupplyTrack.Exceptions;
using MenuItem = DrameTec.EasyMenu_Pro.MenuItem;

namespace SupplyTrack.WEB.Sections
{
    public partial class Menu : System.Web.UI.UserControl
    {
        /// <summary>
        /// For get IP Machine
        /// </summary>
        private string IPMac
        {
            // Resolves the server's own host name, not the requesting client's, and returns the
            // first address the lookup gives; an empty address list makes the index throw.
            get
            {
                return Dns.GetHostEntry(Dns.GetHostName()).AddressList[0].ToString();
            }
        }

        protected override void OnInit(EventArgs e)
        {
            try
            {
                string mainMenuPath = string.Empty;
                string optionMenuPath = string.Empty;
                string culture = "en";
                try
                {
                    // Takes the first two letters of the session culture, or of the default one,
                    // e.g. "es-MX" gives "es"; a culture shorter than two characters makes
                    // Substring throw, and the empty catch then leaves "en".
                    culture = (Session["culture"] != null) ? Session["culture"].ToString().Substring(0, 2) : LoginInfo.DefaultCulture.Substring(0, 2);
                }
                catch (Exception)
                { }
                // Only "es" selects the Spanish files; "en" and every other code fall back to the
                // English ones.
                switch (culture)
                {
                    case "es":
                        mainMenuPath = "~/WEB/Resources/Menu/MainMenuEs.xml";
                        optionMenuPath = "~/WEB/Resources/Menu/OptionMenuEs.xml";
                        break;
                    case "en":
                        mainMenuPath = "~/WEB/Resources/Menu/MainMenuEn.xml";
                        optionMenuPath = "~/WEB/Resources/Menu/OptionMenuEn.xml";
                        break;
                    default:
                        mainMenuPath = "~/WEB/Resources/Menu/MainMenuEn.xml";
                        optionMenuPath = "~/WEB/Resources/Menu/OptionMenuEn.xml";
                        break;
                }

                // For dynamic menu
                EasyMenuEx menuTemplate = new EasyMenuEx();
                menuTemplate.ChildMenu = "OpChildMenu";
                menuTemplate.ChildItemContainer = "OpChildItemContainer";
                menuTemplate.ChildItem = "OpChildItem";
                menuTemplate.ChildItemOver = "OpChildItemOver";
                menuTemplate.ChildItemContentCell = "OpChildItemContentCell";
                menuTemplate.ChildItemContentCellOver = "OpChildItemContentCellOver";
                menuTemplate.ChildItemIconCell = "OpChildItemIconCell";
                menuTemplate.ChildItemIconCellOver = "OpChildItemIconCellOver";
                menuTemplate.ChildItemSubMenuCell = "OpChildItemSubMenuCell";
                menuTemplate.ChildItemSubMenuCellOver = "OpChildItemSubMenuCellOver";

                EasyMenuEx menuEx = new EasyMenuEx();

                // Only the main menu file is passed to LoadMenu.
                LoadMenu(mainMenuPath);
            }
            catch (SupplyTrackValidationException ex)
            {
                // Only validation exceptions are caught and shown in the label; any other
                // exception leaves OnInit before base.OnInit is reached.
                lblError.Text = SupplyTrackPage.getSupplyTrackErrorMessageWebMethod(ex.Message);
            }
            // Runs after the menus are in the placeholder, and also after a caught validation
            // error.
            base.OnInit(e);
        }

        /// <summary>
        /// Reads the XML file, creates one menu control per EasyMenu element and adds each to
        /// hldMainMenu, then removes items the user should not see. Items with a Url are links;
        /// items without one open another submenu and are tracked in allOptions, so that branches
        /// with no granted link beneath them can be removed afterwards.
        /// </summary>
        private void LoadMenu(string xmlPath)
        {            
            XmlDocument doc = new XmlDocument();
            // With no resolver, references in the file to external resources are not fetched while
            // loading.
            doc.XmlResolver = null;
            doc.Load(Server.MapPath(xmlPath));

            // The // path selects every EasyMenu element at any depth, in document order; each one
            // describes one menu.
            XmlNodeList listnodesBuilding = doc.SelectNodes("//EasyMenu");
            XmlNodeList listnodesOptions;
            
            //Getting values from file Xml
            ArrayList listIdPadre = new ArrayList();
            // AttachTo values of granted link items, i.e. the ids of the branch items whose
            // submenus hold a link.
            ArrayList listIdAttachTo = new ArrayList();
            ArrayList IdOptionAttachTo = new ArrayList();
            
            // One row per granted branch item (an item without Url): its own ID, the item it
            // attaches to, and the ID of the menu control holding it. Rows that lead to a link are
            // deleted later, and the items of the remaining rows are removed from their menus.
            DataTable allOptions = new DataTable();
            
            allOptions.Columns.Add("ID", typeof(string));
            allOptions.Columns.Add("IdAttachTo", typeof(string));
            allOptions.Columns.Add("IdMenu", typeof(string));

            //Creating the eModel object to Configurate the menu
            EasyMenu mnu = new EasyMenu();
            mnu.ID = "menuPrincipal";
            mnu.StyleFolder = "~/WEB/Resources/Menu/MenuStyle/";
            mnu.ShowEvent = MenuShowEvent.MouseOver;
            mnu.Position = MenuPosition.Relative;
            
            mnu.CSSMenu = "ParentMenu";
            mnu.CSSMenuItemContainer = "ParentItemContainer";

            // Add returns the index of the new entry, so the indexer hands back that same instance
            // to configure.
            CSSClasses menuItemCSS = mnu.CSSClassesCollection[mnu.CSSClassesCollection.Add(new CSSClasses(typeof(MenuItem)))];
            menuItemCSS.ComponentSubMenuCellOver = "ParentItemSubMenuCellOver";
            menuItemCSS.ComponentContentCell = "ParentItemContentCell";
            menuItemCSS.Component = "ParentItem";
            menuItemCSS.ComponentSubMenuCell = "ParentItemSubMenuCell";
            menuItemCSS.ComponentOver = "ParentItemOver";
            menuItemCSS.ComponentContentCellOver = "ParentItemContentCellOver";
            mnu.CSSClassesCollection.Add(menuItemCSS);
            
            CSSClasses menuSeparatorCSS = mnu.CSSClassesCollection[mnu.CSSClassesCollection.Add(new CSSClasses(typeof(MenuSeparator)))];
            menuSeparatorCSS.ComponentSubMenuCellOver = "ParentSeparatorSubMenuCellOver";
            menuSeparatorCSS.ComponentContentCell = "ParentSeparatorContentCell";
            menuSeparatorCSS.Component = "ParentSeparator";
            menuSeparatorCSS.ComponentSubMenuCell = "ParentSeparatorSubMenuCell";
            menuSeparatorCSS.ComponentIconCellOver = "ParentSeparatorIconCellOver";
            menuSeparatorCSS.ComponentIconCell = "ParentSeparatorIconCell";
            menuSeparatorCSS.ComponentOver = "ParentSeparatorOver";
            menuSeparatorCSS.ComponentContentCellOver = "ParentSeparatorContentCellOver";
            mnu.CSSClassesCollection.Add(menuSeparatorCSS);

            // Top-level item ids, each followed by a comma, e.g. "mHome,mAdmin,".
            string idMainMenu = string.Empty;
            // AttachTo values of every granted submenu item, each followed by a comma; a top-level
            // item missing from this list is removed at the end.
            string idOptionMenu = string.Empty;

            //Building the MainMenu and assign permisions
            foreach (XmlNode listnodeBuild in listnodesBuilding)
            {
                // All four attributes must exist on every EasyMenu element, otherwise .Value
                // throws a NullReferenceException that OnInit does not catch.
                String id = listnodeBuild.Attributes["ID"].Value;
                String attachTo = listnodeBuild.Attributes["AttachTo"].Value;
                String align = listnodeBuild.Attributes["Align"].Value;
                String width = listnodeBuild.Attributes["width"].Value;
                // An empty AttachTo marks the top-level menu; its items are added without any
                // rights check.
                if (attachTo == "")
                {
                    // An Align value other than these three leaves the menu's current alignment
                    // unchanged.
                    switch (align)
                    {
                        case "under":
                            mnu.Align = MenuAlign.Under;
                            break;
                        case "right":
                            mnu.Align = MenuAlign.Right;
                            break;
                        case "left":
                            mnu.Align = MenuAlign.Left;
                            break;
                    }                    
                    mnu.Width = width;
                    listnodesOptions = listnodeBuild.SelectNodes("MenuItem");
                    foreach (XmlNode listnodeOption in listnodesOptions)
                    {
                        String idListNodeOption = listnodeOption.Attributes["ID"].Value;
                        String innerHTMLListNodeOption = listnodeOption.Attributes["InnerHTML"].Value;

                        mnu.AddItem(new MenuItem(idListNodeOption, innerHTMLListNodeOption, "", ""));
                        idMainMenu += idListNodeOption + ",";
                    }
                    hldMainMenu.Controls.Add(mnu);
                }
                else
                {
                    // Any other element becomes a submenu attached to the item whose id is in
                    // AttachTo.
                    EasyMenu menu = new EasyMenu();
                    listIdPadre.Add(id);
                    //Creating a subMenu
                    menu.ID = id;
                    menu.AttachTo = attachTo;
                    menu.StyleFolder = "~/WEB/Resources/Menu/MenuStyle/";

                    // Selecting ths way to show and the position of the menu
                    menu.ShowEvent = MenuShowEvent.Default;                    
                    menu.Width = width;
                    menu.ExpandStyle = ExpandStyle.Accelerated;
                    menu.DropdownIncrement = 20;
                    menu.DropInterval = 5;

                    switch (align)
                    {
                        case "under":
                            menu.Align = MenuAlign.Under;
                            break;
                        case "right":
                            menu.Align = MenuAlign.Right;
                            break;
                        case "left":
                            menu.Align = MenuAlign.Left;
                            break;
                    }
                    listnodesOptions = listnodeBuild.SelectNodes("MenuItem");
                    // A missing session login leaves this null, so reading Rights below throws and
                    // the catch redirects.
                    LoginInfo objLoginInfo = (LoginInfo)Session["objLoginInfo"];

                    //Assigning the options depending of Rights
                    foreach (XmlNode listnodeOption in listnodesOptions)
                    {
                        String idListNodeOption = listnodeOption.Attributes["ID"].Value;
                        String innerHTMLListNodeOption = listnodeOption.Attributes["InnerHTML"].Value;
                        String listNodeOptionRole = listnodeOption.Attributes["Role"].Value;
                        String listNodeOptionUrl = string.Empty;
                        try
                        {
                            // The item is added once per right equal to its Role, so a right
                            // listed twice adds the item twice; with no matching right, the item
                            // is skipped.
                            foreach (string right in objLoginInfo.Rights)
                            {
                                if (right.Equals(listNodeOptionRole))
                                {
                                    // An item with a Url is a link; its AttachTo is recorded as
                                    // the start of a chain to keep.
                                    if (listnodeOption.Attributes["Url"] != null)
                                    {
                                        listNodeOptionUrl = listnodeOption.Attributes["Url"].Value;
                                        menu.AddItem(new MenuItem(idListNodeOption, innerHTMLListNodeOption, null, listNodeOptionUrl));
                                        listIdAttachTo.Add(attachTo);
                                    }
                                    else
                                    {
                                        // Without a Url the item only opens a further submenu, so
                                        // it is recorded for pruning.
                                        menu.AddItem(new MenuItem(idListNodeOption, innerHTMLListNodeOption));
                                        
                                        DataRow item = allOptions.NewRow();
                                        item["ID"] = idListNodeOption;
                                        item["IdAttachTo"] = attachTo;
                                        item["IdMenu"] = id;
                                        allOptions.Rows.Add(item);
                                    }
                                    // Recorded for every granted item, whether link or branch.
                                    idOptionMenu += attachTo + ",";
                                }
                            }
                        }
                        catch
                        {
                            // Any exception while checking rights, including a null login,
                            // redirects to the access page of the configured site.
                            Response.Redirect(ApplicationSettings.BrimelorSite + "/AppsAccess.aspx");
                        }
                    }
                    hldMainMenu.Controls.Add(menu);
                }
            }
            //validating the submenu for back attachs

            DataTable backMenu = new DataTable();
            backMenu.Columns.Add("ID", typeof(string));
            backMenu.Columns.Add("IdAttachTo", typeof(string));
            backMenu.Columns.Add("IdMenu", typeof(string));

            ArrayList listFirst = new ArrayList();

            //get the first attach
            foreach (String submenu in listIdAttachTo)
            {
                foreach (DataRow row in allOptions.Rows)
                {
                    if (submenu == row[0].ToString())
                    {
                        listFirst.Add(row[1].ToString());
                        DataRow item = backMenu.NewRow();
                        item["ID"] = row[0].ToString();
                        item["IdAttachTo"] = row[1].ToString();
                        item["IdMenu"] = row[2].ToString();
                        backMenu.Rows.Add(item);
                    }
                }
            }

            //Here is for second attach
            ArrayList listSecond = new ArrayList();
            // Second level: continuing the example, if A is itself a branch row it is kept, and
            // the item it attaches to goes to listSecond.
            foreach (String first in listFirst)
            {
                foreach (DataRow row in allOptions.Rows)
                {
                    if (first == row[0].ToString())
                    {
                        listSecond.Add(row[1].ToString());
                        DataRow item = backMenu.NewRow();
                        item["ID"] = row[0].ToString();
                        item["IdAttachTo"] = row[1].ToString();
                        item["IdMenu"] = row[2].ToString();
                        backMenu.Rows.Add(item);
                    }
                }
            }

            // Third level: branch items are kept only up to three levels above a granted link; a
            // branch further up is never reached.
            foreach (String second in listSecond)
            {
                foreach (DataRow row in allOptions.Rows)
                {
                    if (second == row[0].ToString())
                    {
                        DataRow item = backMenu.NewRow();
                        item["ID"] = row[0].ToString();
                        item["IdAttachTo"] = row[1].ToString();
                        item["IdMenu"] = row[2].ToString();
                        backMenu.Rows.Add(item);
                    }
                }
            }

            // Collects the allOptions positions of every row copied to backMenu; one row can be
            // reached from several links, which gives repeated positions.
            ArrayList listRowToDelete = new ArrayList();
            foreach (DataRow row in backMenu.Rows)
            {
                int i = 0;
                foreach (DataRow row1 in allOptions.Rows)
                {
                    if (row[0].ToString() == row1[0].ToString())
                    {
                        listRowToDelete.Add(i);
                    }
                    i++;
                }
            }

            //go for the repeated
            listRowToDelete.Sort();
            int ol = 0;
            while (ol < listRowToDelete.Count - 1)
            {
                if (listRowToDelete[ol].ToString() == listRowToDelete[ol + 1].ToString())
                {
                    listRowToDelete.RemoveAt(ol);
                }
                else
                {
                    ol++;
                }
            }
            //delete all menu's that are not been atached
            listRowToDelete.Reverse();
            foreach (int row in listRowToDelete)
            {
                allOptions.Rows[row].Delete();
            }

            // The rows left are branch items with no granted link within reach; each is removed
            // from the menu control named in its IdMenu column, and if no control with that ID is
            // found, the null result makes the call throw.
            foreach (DataRow row in allOptions.Rows)
            {
                EasyMenu menu = (EasyMenu)hldMainMenu.FindControl(row[2].ToString());
                menu.RemoveItemByID(row[0].ToString());
            }

            // Both lists end with a comma, so Split adds an empty entry to each; those empty
            // entries match each other, so the empty id is never removed.
            string[] listMenu = idMainMenu.Split(',');
            string[] listOptionMenu = idOptionMenu.Split(',');

            // A top-level item is kept only if some granted submenu item named it as AttachTo;
            // e.g. with idOptionMenu "mAdmin,", the item "mHome" is removed from the main menu.
            foreach (string menu in listMenu)
            {
                bool bandera = true;
                foreach (string menuop in listOptionMenu)
                {
                    if (menu.Equals(menuop))
                        bandera = false;
                }

                if (bandera)
                {
                    mnu = (EasyMenu)hldMainMenu.FindControl("menuPrincipal");
                    mnu.RemoveItemByID(menu);
                }
            }
        }
    }
}
