/*
 * Builds pop-up menus from an XML file and adds them to a placeholder. LoadMenu walks the EasyMenu
 * elements in document order. One with an empty AttachTo becomes a root menu through
 * CreateRootNode, any other a sub-menu through CreateSubMenu, and each MenuItem child goes through
 * AddMenuItem. AddMenuItem filters items by the current user's roles. For items without a role it
 * asks hasSubMenus, which reloads the file and searches it recursively. The CSS class names held
 * in the properties are copied onto each menu as it is built, so they must be set before LoadMenu
 * runs.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Xml;
using DrameTec.EasyMenu_Pro;
using MenuItem = DrameTec.EasyMenu_Pro.MenuItem;

namespace WebControlsEx
{
    [ToolboxData("<{0}:EasyMenuEx runat=server></{0}:EasyMenuEx>")]
    public class EasyMenuEx : System.Web.UI.WebControls.WebControl
    {
        /// <summary>
        /// Class names for items of root menus, handed to the library in normal/hover pairs for the
        /// item, its content cell, its icon cell and its sub-menu cell.
        /// </summary>
        protected string _ParentItem = "ParentItem";
        protected string _ParentItemOver = "ParentItemOver";
        protected string _ParentItemContentCell = "ParentItemContentCell";
        protected string _ParentItemContentCellOver = "ParentItemContentCellOver";
        protected string _ParentItemIconCell = "ParentItemIconCell";
        protected string _ParentItemIconCellOver = "ParentItemIconCellOver";
        protected string _ParentItemSubMenuCell = "ParentItemSubMenuCell";
        protected string _ParentItemSubMenuCellOver = "ParentItemSubMenuCellOver";
        public string ParentItem { get { return _ParentItem; } set { this._ParentItem = value; } }
        public string ParentItemOver { get { return _ParentItemOver; } set { this._ParentItemOver = value; } }
        public string ParentItemContentCell { get { return _ParentItemContentCell; } set { this._ParentItemContentCell = value; } }
        public string ParentItemContentCellOver { get { return _ParentItemContentCellOver; } set { this._ParentItemContentCellOver = value; } }
        public string ParentItemIconCell { get { return _ParentItemIconCell; } set { this._ParentItemIconCell = value; } }
        public string ParentItemIconCellOver { get { return _ParentItemIconCellOver; } set { this._ParentItemIconCellOver = value; } }
        public string ParentItemSubMenuCell { get { return _ParentItemSubMenuCell; } set { this._ParentItemSubMenuCell = value; } }
        public string ParentItemSubMenuCellOver { get { return _ParentItemSubMenuCellOver; } set { this._ParentItemSubMenuCellOver = value; } }


        /// <summary>
        /// Class names for items of sub-menus, passed in CreateSubMenu in the same order as the
        /// root-menu set.
        /// </summary>
        protected string _ChildItem = "easyMenuItem";
        protected string _ChildItemOver = "easyMenuItemOver";
        protected string _ChildItemContentCell = "easyMenuItemContentCell";
        protected string _ChildItemContentCellOver = "easyMenuItemContentCellOver";
        protected string _ChildItemIconCell = "easyMenuItemIconCell";
        protected string _ChildItemIconCellOver = "easyMenuItemIconCellOver";
        protected string _ChildItemSubMenuCell = "easyMenuItemSubMenuCell";
        protected string _ChildItemSubMenuCellOver = "easyMenuItemSubMenuCellOver";
        public string ChildItem { get { return _ChildItem; } set { this._ChildItem = value; } }
        public string ChildItemOver { get { return _ChildItemOver; } set { this._ChildItemOver = value; } }
        public string ChildItemContentCell { get { return _ChildItemContentCell; } set { this._ChildItemContentCell = value; } }
        public string ChildItemContentCellOver { get { return _ChildItemContentCellOver; } set { this._ChildItemContentCellOver = value; } }
        public string ChildItemIconCell { get { return _ChildItemIconCell; } set { this._ChildItemIconCell = value; } }
        public string ChildItemIconCellOver { get { return _ChildItemIconCellOver; } set { this._ChildItemIconCellOver = value; } }
        public string ChildItemSubMenuCell { get { return _ChildItemSubMenuCell; } set { this._ChildItemSubMenuCell = value; } }
        public string ChildItemSubMenuCellOver { get { return _ChildItemSubMenuCellOver; } set { this._ChildItemSubMenuCellOver = value; } }

        /// <summary>
        /// Separator class names, registered only on root menus; CreateSubMenu registers no
        /// separator set.
        /// </summary>
        protected string _ParentSeparator = "ParentSeparator";
        protected string _ParentSeparatorOver = "ParentSeparatorOver";
        protected string _ParentSeparatorContentCell = "ParentSeparatorContentCell";
        protected string _ParentSeparatorContentCellOver = "ParentSeparatorContentCellOver";
        protected string _ParentSeparatorIconCell = "ParentSeparatorIconCell";
        protected string _ParentSeparatorIconCellOver = "ParentSeparatorIconCellOver";
        protected string _ParentSeparatorSubMenuCell = "ParentSeparatorSubMenuCell";
        protected string _ParentSeparatorSubMenuCellOver = "ParentSeparatorSubMenuCellOver";
        public string ParentSeparator { get { return _ParentSeparator; } set { this._ParentSeparator = value; } }
        public string ParentSeparatorOver { get { return _ParentSeparatorOver; } set { this._ParentSeparatorOver = value; } }
        public string ParentSeparatorContentCell { get { return _ParentSeparatorContentCell; } set { this._ParentSeparatorContentCell = value; } }
        public string ParentSeparatorContentCellOver { get { return _ParentSeparatorContentCellOver; } set { this._ParentSeparatorContentCellOver = value; } }
        public string ParentSeparatorIconCell { get { return _ParentSeparatorIconCell; } set { this._ParentSeparatorIconCell = value; } }
        public string ParentSeparatorIconCellOver { get { return _ParentSeparatorIconCellOver; } set { this._ParentSeparatorIconCellOver = value; } }
        public string ParentSeparatorSubMenuCell { get { return _ParentSeparatorSubMenuCell; } set { this._ParentSeparatorSubMenuCell = value; } }
        public string ParentSeparatorSubMenuCellOver { get { return _ParentSeparatorSubMenuCellOver; } set { this._ParentSeparatorSubMenuCellOver = value; } }

        /// <summary>
        /// Assigned to CSSMenu of root menus; the item container and the child counterparts below
        /// are assigned the same way in CreateRootNode and CreateSubMenu.
        /// </summary>
        protected string _ParentMenu = "ParentMenu";
        public string ParentMenu { get { return _ParentMenu; } set { this._ParentMenu = value; } }

        protected string _ParentItemContainer = "ParentItemContainer";
        public string ParentItemContainer { get { return _ParentItemContainer; } set { this._ParentItemContainer = value; } }

        protected string _ChildMenu = "easyMenu";
        public string ChildMenu { get { return _ChildMenu; } set { this._ChildMenu = value; } }

        protected string _ChildItemContainer = "easyItemContainer";
        public string ChildItemContainer { get { return _ChildItemContainer; } set { this._ChildItemContainer = value; } }

        /// <summary>
        /// Root menus use this show event, Always by default.
        /// </summary>
        protected MenuShowEvent _MainMenuShowEvent = MenuShowEvent.Always;
        public MenuShowEvent MainMenuShowEvent { get { return _MainMenuShowEvent; } set { this._MainMenuShowEvent = value; } }

        /// <summary>
        /// Has no initializer, so sub-menus use the enum's zero value unless this is set.
        /// </summary>
        protected MenuShowEvent _SubMenuShowEvent;
        public MenuShowEvent SubMenuShowEvent { get { return _SubMenuShowEvent; } set { this._SubMenuShowEvent = value; } }

        #region protected functions
        /// <summary>
        /// Returns true when some EasyMenu attached to id holds an item the current user may see.
        /// That is an item with role % or a role the user is in, or a role-less item whose own
        /// attached menus qualify, found by recursion. For example, role-less item A whose attached
        /// menu holds item B with role % yields true. The file is loaded again on each call,
        /// recursive ones included.
        /// </summary>
        protected bool hasSubMenus(string id, string XmlPath)
        {
            XmlDocument xmlDoc = new XmlDocument();
            // With no resolver set, external resources referenced by the document are not fetched.
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(XmlPath);
            XmlNodeList XMLItemList = xmlDoc.SelectNodes("//EasyMenu");
            foreach (XmlNode ItemNode in XMLItemList)
            {
                // Every EasyMenu element needs an AttachTo attribute, or this line throws.
                string subMenuId = ItemNode.Attributes["AttachTo"].Value;
                if (subMenuId == id)
                {
                    XmlNodeList XMLSubItemsList = ItemNode.SelectNodes("MenuItem");
                    foreach (XmlNode subItemNode in XMLSubItemsList)
                    {
                        string subItemId = (subItemNode.Attributes["ID"] != null) ? subItemNode.Attributes["ID"].Value : string.Empty;
                        string subItemRole = (subItemNode.Attributes["Role"] != null) ? subItemNode.Attributes["Role"].Value : string.Empty;
                        // A role-less item counts only through its descendants; the first
                        // qualifying item ends the whole search.
                        if (subItemRole.Equals(string.Empty) && hasSubMenus(subItemId, XmlPath))
                        {
                            return true;
                        }
                        if (Context.User.IsInRole(subItemRole) || subItemRole.Equals("%"))
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Creates a root menu from an EasyMenu node. It is absolutely positioned, shown per
        /// MainMenuShowEvent, and styled with the Parent* classes for both items and separators.
        /// The ID, AttachTo and width attributes are required.
        /// </summary>
        protected EasyMenu CreateRootNode(XmlNode menuNode, string StyleFolder)
        {
            try
            {
                //read menu attributes
                string menuId = menuNode.Attributes["ID"].Value;
                string attachTo = menuNode.Attributes["AttachTo"].Value;
                string width = menuNode.Attributes["width"].Value;

                // create menu
                EasyMenu thisMenu = new EasyMenu();
                thisMenu.ID = menuId;
                thisMenu.StyleFolder = StyleFolder;
                thisMenu.ShowEvent = this._MainMenuShowEvent;
                thisMenu.Position = MenuPosition.Absolute;
                thisMenu.Width = width;
                //assign css classes
                thisMenu.CSSMenu = this._ParentMenu;
                thisMenu.CSSMenuItemContainer = this._ParentItemContainer;
                MenuItem mi = new MenuItem();
                // The class set is keyed by the runtime type of a fresh MenuItem; the separator
                // set below is keyed the same way by MenuSeparator.
                CSSClasses MenuItemClasses = new CSSClasses(mi.GetType(), _ParentItem, _ParentItemOver, _ParentItemContentCell, _ParentItemContentCellOver, _ParentItemIconCell, _ParentItemIconCellOver, _ParentItemSubMenuCell, _ParentItemSubMenuCellOver);
                thisMenu.CSSClassesCollection.Add(MenuItemClasses);
                MenuSeparator ms = new MenuSeparator();
                CSSClasses MenuSeparatorClasses = new CSSClasses(ms.GetType(), _ParentSeparator, _ParentSeparatorOver, _ParentSeparatorContentCell, _ParentSeparatorContentCellOver, _ParentSeparatorIconCell, _ParentSeparatorIconCellOver, _ParentSeparatorSubMenuCell, _ParentSeparatorSubMenuCellOver);
                thisMenu.CSSClassesCollection.Add(MenuSeparatorClasses);
                //return
                return thisMenu;
            }
            catch
            {
                // Any failure, such as a missing attribute, is replaced by a plain Exception with
                // this message, so the original error is not carried along.
                throw new Exception("Error in CreateRootNode");
            }
        }

        /// <summary>
        /// Creates a sub-menu attached to the element named by AttachTo, styled with the Child*
        /// item classes and shown per SubMenuShowEvent. The ID, AttachTo, Align and width
        /// attributes are required.
        /// </summary>
        protected EasyMenu CreateSubMenu(XmlNode menuNode, string StyleFolder)
        {
            try
            {
                //read menu attributes
                string menuId = menuNode.Attributes["ID"].Value;
                string attachTo = menuNode.Attributes["AttachTo"].Value;
                string align = menuNode.Attributes["Align"].Value;
                string width = menuNode.Attributes["width"].Value;

                // create menu
                EasyMenu thisMenu = new EasyMenu();
                thisMenu.ID = menuId;
                thisMenu.StyleFolder = StyleFolder;
                thisMenu.Width = width;
                thisMenu.ShowEvent = this._SubMenuShowEvent;
                //assign css classes
                thisMenu.CSSMenu = this._ChildMenu;
                thisMenu.CSSMenuItemContainer = this._ChildItemContainer;
                MenuItem mi = new MenuItem();
                CSSClasses MenuItemClasses = new CSSClasses(mi.GetType(), _ChildItem, _ChildItemOver, _ChildItemContentCell, _ChildItemContentCellOver, _ChildItemIconCell, _ChildItemIconCellOver, _ChildItemSubMenuCell, _ChildItemSubMenuCellOver);
                thisMenu.CSSClassesCollection.Add(MenuItemClasses);
                //configure alignment
                switch (align.ToLower())
                {
                    case "left":
                        thisMenu.Align = MenuAlign.Left;
                        break;
                    case "right":
                        thisMenu.Align = MenuAlign.Right;
                        break;
                    case "under":
                        thisMenu.Align = MenuAlign.Under;
                        break;
                    case "cursor":
                        thisMenu.Align = MenuAlign.OnCursor;
                        break;
                    case "above":
                        thisMenu.Align = MenuAlign.Above;
                        break;
                    default:
                        break;
                }
                thisMenu.AttachTo = attachTo;
                //return
                return thisMenu;
            }
            catch
            {
                // As in CreateRootNode, any failure surfaces only as this generic message.
                throw new Exception("Error in CreateSubMenu");
            }
        }

        /// <summary>
        /// Adds one MenuItem node to Menu, or adds nothing when the user may not see it. Items with
        /// a role are shown for % or for a role the user holds. Items without a role are shown only
        /// when hasSubMenus finds a visible descendant, so they act as headers for their sub-menus.
        /// Every attribute is optional and reads as empty when absent.
        /// </summary>
        protected void AddMenuItem(EasyMenu Menu, XmlNode menuItemNode, string XmlPath)
        {
            try
            {
                // read attributes
                string itemId = (menuItemNode.Attributes["ID"] != null) ? menuItemNode.Attributes["ID"].Value : string.Empty;
                string itemText = (menuItemNode.Attributes["InnerHTML"] != null) ? menuItemNode.Attributes["InnerHTML"].Value : string.Empty;
                string itemType = (menuItemNode.Attributes["Type"] != null) ? menuItemNode.Attributes["Type"].Value : string.Empty;
                string itemRole = (menuItemNode.Attributes["Role"] != null) ? menuItemNode.Attributes["Role"].Value : string.Empty;
                string itemUrl = (menuItemNode.Attributes["Url"] != null) ? menuItemNode.Attributes["Url"].Value : string.Empty;
                string itemTarget = (menuItemNode.Attributes["Target"] != null) ? menuItemNode.Attributes["Target"].Value : string.Empty;
                string itemIcon = (menuItemNode.Attributes["Icon"] != null) ? menuItemNode.Attributes["Icon"].Value : string.Empty;

                string onClick = string.Empty;
                // Any icon turns icons on for the whole menu. This happens before the visibility
                // check, so even a hidden item does it.
                if (!itemIcon.Equals(string.Empty))
                {
                    Menu.UseIcons = true;
                }
                // check url
                if (!itemUrl.Equals(string.Empty) && itemTarget.Equals(string.Empty))
                {
                    onClick = "location.href='" + itemUrl + "'";
                }
                if (itemRole.Equals(string.Empty) && !hasSubMenus(itemId, XmlPath))
                {
                    return;
                }
                // An empty role gets this far only after hasSubMenus has returned true.
                if (itemRole.Equals(string.Empty) || itemRole.Equals("%") || Context.User.IsInRole(itemRole))
                {
                    if (itemType.ToLower() == "separator")
                    {
                        // A separator is skipped while the menu is still empty, so no menu starts
                        // with one; its ID is Sep followed by the item ID.
                        if (Menu.Components.Count > 0)
                            Menu.AddItem(new MenuSeparator("Sep" + itemId, itemText));
                    }
                    else
                    {
                        Menu.AddItem(new MenuItem(itemId, itemText, itemIcon, itemUrl, itemTarget, onClick));
                    }
                }
            }
            catch
            {
                throw new Exception("Error in AddMenuItem");
            }
        }
        #endregion

        #region public functions
        /// <summary>
        /// Builds every menu in the file, each with StylePath as its style folder. Any exception,
        /// including those rethrown by the helpers, is caught and ignored, which ends the load;
        /// menus already added stay in the placeholder.
        /// </summary>
        public void LoadMenu(string XmlPath, string StylePath, System.Web.UI.WebControls.PlaceHolder placeHolder)
        {
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(XmlPath);
                XmlNodeList XmlMenuList = xmlDoc.SelectNodes("//EasyMenu");
                string stylePath = StylePath;
                foreach (XmlNode menuNode in XmlMenuList)
                {
                    EasyMenu m = new EasyMenu();
                    // create root menu or sub menu
                    if (menuNode.Attributes["AttachTo"].Value == "")
                    {
                        m = CreateRootNode(menuNode, stylePath);
                    }
                    else
                    {
                        m = CreateSubMenu(menuNode, stylePath);
                    }
                    // get all child nodes
                    XmlNodeList XMLItemList = menuNode.SelectNodes("MenuItem");

                    //add items to menu
                    foreach (XmlNode itemNode in XMLItemList)
                    {
                        // Each role-less item makes hasSubMenus reload XmlPath, possibly several
                        // times through recursion.
                        AddMenuItem(m, itemNode, XmlPath);
                    }
                    // Menus left with no components, for example when every item was hidden by
                    // role, are not added.
                    if (m.Components.Count > 0)
                        placeHolder.Controls.Add(m);
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion
    }
}
