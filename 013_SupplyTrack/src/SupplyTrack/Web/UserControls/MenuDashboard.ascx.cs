/*
 * Builds a localized dashboard menu from an XML file during control initialization and exposes the
 * list-view choice through a hidden field. OnInit picks the menu file and cell widths from the
 * session culture, then LoadMenu reads the file's MenuPrincipal nodes into one menu control placed
 * in a placeholder. Validation errors during this setup are shown in a label instead of
 * propagating. The list-view button and the VisualizarListado property share state through the
 * hidden field's "1"/"0" value.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DrameTec.EasyMenu_Pro;
using System.Xml;
using SupplyTrack.BLL;
using SupplyTrack.Security;
using WebControlsEx;
using SupplyTrack.BLL.Permissions;
using SupplyTrack.Enums;
using SupplyTrack.Exceptions;
using SupplyTrack.Objects;
using SupplyTrack.Tools;

namespace SupplyTrack.WEB.UserControls
{
    public partial class MenuDashboard : System.Web.UI.UserControl
    {

        protected override void OnInit(EventArgs e)
        {
            try
            {
                string XMLMenuPath = string.Empty;
                // Falls back to English when the culture lookup below throws, for example on a
                // culture string shorter than two characters.
                string cultureForMenu = "en";
                try
                {
                    // Only the two-letter language prefix is used. The session culture wins over
                    // LoginInfo.DefaultCulture.
                    cultureForMenu = Session["culture"] != null ? Session["culture"].ToString().Substring(0,2) : LoginInfo.DefaultCulture.Substring(0,2);
                }
                catch (Exception ex)
                { }
                // Each language sets its own menu file and cell widths. The Spanish layout uses
                // 75px and 12.5%, the English one 70px and 9.6%.
                switch (cultureForMenu)
                {                    
                    case "es":
                        XMLMenuPath = "~/WEB/Resources/Menu/DashboardMenuEs.xml";
                        tdopcion1.Style.Clear();
                        tdopcion1.Style.Add("width", "75px");
                        tdopcion1.Style.Add("display", "inline-block");
                        tdopcion2.Style.Clear();
                        tdopcion2.Style.Add("width", "12.5%");
                        break;

                    case "en":
                        XMLMenuPath = "~/WEB/Resources/Menu/DashboardMenuEn.xml";
                        tdopcion1.Style.Clear();
                        tdopcion1.Style.Add("width", "70px");
                        tdopcion1.Style.Add("display", "inline-block");
                        tdopcion2.Style.Clear();
                        tdopcion2.Style.Add("width", "9.6%");
                        break;
                }


                WebControlsEx.EasyMenuEx xMenu;
                xMenu = new WebControlsEx.EasyMenuEx();
                xMenu.ChildMenu = "OpChildMenuDash";
                xMenu.ChildItemContainer = "OpChildItemContainerDash";
                xMenu.ChildItem = "OpChildItemDash";
                xMenu.ChildItemOver = "OpChildItemOverDash";
                xMenu.ChildItemContentCell = "OpChildItemContentCellDash";
                xMenu.ChildItemContentCellOver = "OpChildItemContentCellOverDash";
                xMenu.ChildItemIconCell = "OpChildItemIconCellDash";
                xMenu.ChildItemIconCellOver = "OpChildItemIconCellOverDash";
                xMenu.ChildItemSubMenuCell = "OpChildItemSubMenuCellDash";
                xMenu.ChildItemSubMenuCellOver = "OpChildItemSubMenuCellOverDash";


                WebControlsEx.EasyMenuEx xMenuCirculo;
                xMenuCirculo = new WebControlsEx.EasyMenuEx();

                // The menu is built in OnInit, so the dynamically added control exists before view
                // state is loaded on postback.
                LoadMenu(XMLMenuPath);
            }
            catch (SupplyTrackValidationException stex)
            {
                // Only SupplyTrackValidationException is caught and shown. Any other exception
                // propagates and skips base.OnInit.
                this.lblError.Text = SupplyTrackPage.getSupplyTrackErrorMessageWebMethod(stex.Message);
            }

            // Base initialization runs after the menu is built or a validation error is reported.
            base.OnInit(e);
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
            }
        }

        public string IdVisualizarListado
        {
            get;
            set;
        }

        public bool VisualizarListado
        {
            // Reads true only when the hidden field holds exactly "1"; the setter writes "1" or
            // "0".
            get { return (hdnVistaListado.Value == "1"); }
            set { hdnVistaListado.Value = value == true ? "1" : "0"; }
        }

        public string URLWSDashboard
        {
            // The dashboard web method's address is built from the configured site address.
            get { return ApplicationSettings.SiteAddress + "/Servicios/Dashboard.asmx/setFS"; }
        }

         #region Menu

        /// <summary>
        /// Every MenuPrincipal element anywhere in the document is read into a single menu control
        /// with fixed style classes.
        /// </summary>
        private void LoadMenu(string xmlPath)
        {
            //Load the XML document
            System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
            // The virtual path is mapped to a physical file before loading. A missing or malformed
            // file throws from Load.
            xmlDoc.Load(Server.MapPath(xmlPath));

            //Select nodes 'MenuPrincipal'

            XmlNodeList menuArray = xmlDoc.SelectNodes("//MenuPrincipal");

            
            

            DrameTec.EasyMenu_Pro.EasyMenu menuPrincipal;
            menuPrincipal = new DrameTec.EasyMenu_Pro.EasyMenu();
            menuPrincipal.ID = "menuPrincipal1";
            menuPrincipal.StyleFolder = "~/WEB/Resources/Menu/MenuDashboardStyle/";
            menuPrincipal.ShowEvent = MenuShowEvent.OnMouseOverMenu;
            menuPrincipal.Position = MenuPosition.BelowItem;
            menuPrincipal.CSSMenu = "ParentMenuDash";
            menuPrincipal.CSSMenuItemContainer = "ParentItemContainerDash";


            // Add returns the index of the new CSS class set, and the indexer fetches that entry
            // so it can be configured below.
            DrameTec.EasyMenu_Pro.CSSClasses colorItemPrincipal = menuPrincipal.CSSClassesCollection[menuPrincipal.CSSClassesCollection.Add(new DrameTec.EasyMenu_Pro.CSSClasses(typeof(DrameTec.EasyMenu_Pro.MenuItem)))];

            colorItemPrincipal.ComponentSubMenuCellOver = "ParentItemSubMenuCellOverDash";
            colorItemPrincipal.ComponentContentCell = "ParentItemContentCellDash";
            colorItemPrincipal.Component = "ParentItemDash";
            colorItemPrincipal.ComponentSubMenuCell = "ParentItemSubMenuCellDash";
            colorItemPrincipal.ComponentOver = "ParentItemOverDash";
            colorItemPrincipal.ComponentContentCellOver = "ParentItemContentCellOverDash";


            menuPrincipal.CSSClassesCollection.Add(colorItemPrincipal);


            string AttachToPadre = string.Empty;
            string Align = string.Empty;

            //Loop through and build the menu
            foreach (XmlNode myNode in menuArray)
            {
                //Set Node Variables
                string childId = myNode.Attributes["ID"].Value;
                // Each node must carry all six attributes. A missing one makes Attributes[...]
                // return null and .Value throw.
                string childText = myNode.Attributes["InnerHTML"].Value;
                string childAttachId = myNode.Attributes["AttachTo"].Value;
                string childAlign = myNode.Attributes["Align"].Value;
                string childWidth = myNode.Attributes["width"].Value;
                string childHref = myNode.Attributes["Url"].Value;

                //Main form Elements  
                if (childAttachId == "")
                {
                    // Only nodes with an empty AttachTo are used. Their Align value sets the whole
                    // menu's alignment, so the last such node decides it, and unknown values leave
                    // it unchanged.
                    switch (childAlign)
                    {
                        case "under":
                            menuPrincipal.Align = MenuAlign.Under;
                            break;
                        case "right":
                            menuPrincipal.Align = MenuAlign.Right;
                            break;
                        case "left":
                            menuPrincipal.Align = MenuAlign.Left;
                            break;
                    }

                    // Width is menu-wide too, so the last top-level node's width wins.
                    menuPrincipal.Width = childWidth;                   
                    menuPrincipal.KeepOpen = true;

                    // Each top-level node adds one item with its ID, HTML text and URL.
                    menuPrincipal.AddItem(new DrameTec.EasyMenu_Pro.MenuItem(childId, childText, "", childHref));

                    hldMainMenu2.Controls.Add(menuPrincipal);
                }
            }//End For Each
        }
        #endregion

        public void btnVistaListado_onClick(object sender, EventArgs e)
        {
            // Marks list view as chosen, so VisualizarListado reads true afterwards.
            hdnVistaListado.Value = "1";
        }

    }
}
