/*
 * Builds an ASP.NET data-bound server control that turns a list of menu components into hidden
 * HTML tables plus a script call that creates an ob_EasyMenu object in the browser. Items come
 * from markup, from the Add methods, or from data binding: rows whose parent id is "0" become
 * top-level items, and the other rows are turned into separate EasyMenu controls placed in a page
 * placeholder. Most settings live in ViewState. SaveViewState also turns the component list and
 * the CSS class sets into XML strings, and LoadViewState rebuilds both from them. All menus on a
 * page share Session entries: OnPreRender registers each menu, the first Render writes the shared
 * script, stylesheets and global arrays once, and Page_Unload clears the entries.
 */
namespace DrameTec.EasyMenu_Pro
{
	using System;
    using System.Collections;
    using System.Web.UI;
	using System.Web.UI.WebControls;
	using DrameTec.EasyMenu_Pro.Designer;
	using System.ComponentModel;
	using System.ComponentModel.Design;
    using System.Drawing;
    using System.Drawing.Design;
	using System.Reflection;
	using System.Runtime.Serialization;
    using System.Web.UI.Design;
    using System.Xml;
	using System.IO;
    using System.Text;

	/// <summary>
	/// obout_EasyMenu control class.
	/// </summary>
	[ToolboxBitmap(typeof(DrameTec.EasyMenu_Pro.EasyMenu), "EasyMenu.png")]
	[Serializable()]
    [Designer(typeof(DrameTec.EasyMenu_Pro.Designer.EasyMenuDesigner), typeof(IDesigner))]
    [ParseChildren(true)]
    [PersistChildren(false)]
    [Themeable(true)]
	public class EasyMenu : CompositeDataBoundControl, INamingContainer, System.Runtime.Serialization.ISerializable
	{
		private string _jscriptLib = string.Empty;
		/// <summary>
		/// Filled by the constructor with the year followed by the month padded to two digits, so
		/// month 3 adds "03". Render puts it into the name of the events script file.
		/// </summary>
		private string script_version = string.Empty;
		/// <summary>
		/// This field hides the inherited DesignMode property. It is true only when LicenseManager
		/// reports design time during construction, and Render then writes the static preview
		/// instead of the live markup.
		/// </summary>
		private bool DesignMode = false;
		/// <summary>
		/// Position of this menu in the Session-wide EasyMenusCollection. OnPreRender sets it from
		/// Add's return value, and the first Render moves it for entries after the first to match
		/// the list after menus without an ID are removed. It is used to index ob_em_stylePairs.
		/// </summary>
		protected int collectionIndex = 0;

		private CSSClassesCollection _classes;
		private MenuItemBaseCollection _items;
		private MenuItemCollectionData _itemsCollectionData;
		private MenuDataItemProperties _commonSubMenuProperties;
		/// <summary>
		/// Not kept in ViewState, so it is fresh for each control instance, and a postback gets a
		/// new value.
		/// </summary>
		private string _UniqueRenderdMenuID;
		#region serializeCollection
		/// <summary>
		/// Runs from SaveViewState. Each component becomes an element named "item" plus its ID,
		/// with a "class" attribute holding the full type name, and the component's own Serialize
		/// fills in the rest. The document is stored as one string under
		/// ViewState["EasyMenu_MenuItems"]. XmlDocument.CreateElement rejects names that are not
		/// valid XML, so item IDs must contain only characters allowed in an XML name.
		/// </summary>
		private void serializeCollection()
		{
			XmlDocument doc = new XmlDocument();
			XmlElement tree = doc.CreateElement("easymenu", "");

			foreach (ItemBase menuItem in this.Components)
			{
				XmlElement node = doc.CreateElement("item" + menuItem.ID, "");
				XmlAttribute attrib = doc.CreateAttribute("class", "");
				// deserializeCollection later reads this attribute to know which type to create.
				attrib.Value = menuItem.GetType().FullName;
				node.Attributes.Append(attrib);
				menuItem.Serialize(ref node);

				tree.AppendChild(node);
			}

			doc.AppendChild(tree);
			ViewState["EasyMenu_MenuItems"] = doc.OuterXml;
		}
		#endregion

        #region deserializeCollection
        /// <summary>
        /// Runs from LoadViewState after the base state has been restored, and does nothing when
        /// the key is absent. Rebuilt items are appended to Components as it stands, because
        /// nothing is cleared first, and they come back in the order they were saved.
        /// </summary>
        private void deserializeCollection()
        {
            if (ViewState["EasyMenu_MenuItems"] == null)
                return;
            XmlDocument doc = new XmlDocument();
            doc.LoadXml((string)ViewState["EasyMenu_MenuItems"]);

            if (doc.DocumentElement.HasChildNodes)
            {
                XmlNodeList children = doc.DocumentElement.ChildNodes;

                ItemBase menuItem;

                for (int i = 0; i < children.Count; i++)
                {
                    // Type.GetType with a namespace-qualified name and no assembly finds only
                    // types in the calling assembly or the core library. The type must also have a
                    // public parameterless constructor. Otherwise this chained call throws.
                    menuItem = (ItemBase)Type.GetType(children[i].Attributes["class", ""].Value).GetConstructor(Type.EmptyTypes).Invoke(null);
                    menuItem.Deserialize((XmlElement)children[i]);
                    Components.Add(menuItem);
                }
            }
        }
        #endregion

        #region serializeComponentsCSSClassesCollection()
        /// <summary>
        /// Same scheme as serializeCollection, but for the CSS class sets. Every element is named
        /// after the CSSClasses type, so the names carry no information, and the string goes to
        /// ViewState["MenuItemsCSSClasses"]. It enumerates the backing field _classes, not the lazy
        /// property.
        /// </summary>
        private void serializeComponentsCSSClassesCollection()
        {
            XmlDocument doc = new XmlDocument();
            XmlNode tree = doc.CreateNode(XmlNodeType.Element, "easymenu", "");

            foreach (CSSClasses classes in _classes)
            {
                XmlElement node = doc.CreateElement(classes.GetType().ToString());
                classes.Serialize(ref node);

                tree.AppendChild(node);
            }

            doc.AppendChild(tree);
            ViewState["MenuItemsCSSClasses"] = doc.OuterXml;
        }
        #endregion

        #region deserializeComponentsCSSClassesCollection()
        /// <summary>
        /// Each saved element becomes a fresh CSSClasses whose state is then replaced by
        /// Deserialize. It is added through the CSSClassesCollection property, which creates the
        /// collection if needed.
        /// </summary>
        private void deserializeComponentsCSSClassesCollection()
        {
            if (ViewState["MenuItemsCSSClasses"] == null)
                return;
            XmlDocument doc = new XmlDocument();
            doc.LoadXml((string)ViewState["MenuItemsCSSClasses"]);

             if (doc.DocumentElement.HasChildNodes)
            {
                XmlNodeList children = doc.DocumentElement.ChildNodes;

                for (int i = 0; i < children.Count; i++)
                {
                    // The typeof(ItemBase) argument only starts the object; Deserialize on the
                    // next line supplies the stored values.
                    CSSClasses classes = new CSSClasses(typeof(ItemBase));
                    classes.Deserialize((XmlElement)children[i]);
                    CSSClassesCollection.Add(classes);
                }
            }
        }
        #endregion

		/// <summary>
		/// Class constructor
		/// </summary>
		public EasyMenu()
		{
			DesignMode = System.ComponentModel.LicenseManager.UsageMode == LicenseUsageMode.Designtime;
			script_version = Constants.version_year.ToString() + Constants.version_month.ToString().PadLeft(2, '0');
		}

        #region CreateChildControls
        /// <summary>
        /// Puts every component into the control tree, which lets Render call RenderControl on each
        /// one, before the base class does its own work.
        /// </summary>
        protected override void CreateChildControls()
        {
            foreach (ItemBase childItem in Components)
            {
                Controls.Add(childItem);
            }

            base.CreateChildControls();
        }
        #endregion

		#region Public properties

        #region CSSClassesCollection
        /// <summary>
        /// Gets the CSS classes collection for this EasyMenu with ItemBase type.
        /// </summary>
        [Description("A collection containing all Easy menu components' css classes.")]
        [Category("Behavior")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Editor(typeof(DrameTec.EasyMenu_Pro.Designer.MenuComponentsCSSClassesCollectionEditor), typeof(UITypeEditor))]
        [NotifyParentProperty(true)]
        public CSSClassesCollection CSSClassesCollection
        {
            get
            {
                if (_classes == null)
                {
                    _classes = new CSSClassesCollection();
                }

                return _classes;
            }
        }
        #endregion

        #region Components
        /// <summary>
        /// Gets the collection containing the menu components.
        /// </summary>
        [Description("EasyMenu components collection.")]
        [Category("Behavior")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Editor(typeof(DrameTec.EasyMenu_Pro.Designer.EasyMenuItemsEditor), typeof(UITypeEditor))]
        [NotifyParentProperty(true)]
        public MenuItemBaseCollection Components
        {
            get
            {
                if (_items == null)
                {
                    // The component collection is built around the CSS class collection, so the
                    // first read of Components also creates _classes.
                    _items = new MenuItemBaseCollection(CSSClassesCollection);
                }

                return _items;
            }
        }
        #endregion

		#region CSSMenu
		/// <summary>
		/// Gets or sets menu CSS class, which determines the visual appearance of the menu
		/// </summary>
		[Description("CSS class name for Menu.")]
		[DefaultValue("easyMenu")]
		[Bindable(true)]
		[Category("Styles")]
		public string CSSMenu
		{
			get
			{
				// Properties of this kind return their default without writing it back, so
				// ViewState holds only values that were set explicitly.
				object s = ViewState["CSSMenu"];
				return ((s == null) ? "easyMenu" : (string)s);
			}
			set
			{
				ViewState["CSSMenu"] = value;
			}
		}
		#endregion

		#region CSSMenuItemContainer
		/// <summary>
		/// Gets or sets MenuItem Conatiner CSS class, which determines the visual appearance of the MenuItem Container
		/// </summary>
		[Description("CSS class name for MenuItem Containers.")]
		[DefaultValue("easyMenuItemContainer")]
		[Bindable(true)]
		[Category("Styles")]
		public string CSSMenuItemContainer
		{
			get
			{
				object s = ViewState["CSSMenuItemContainer"];
				return ((s == null) ? "easyMenuItemContainer" : (string)s);
			}
			set
			{
				ViewState["CSSMenuItemContainer"] = value;
			}
		}
		#endregion

		#region OffsetHorizontal
        /// <summary>
        /// Gets or sets the horizontal offset of the menu in pixels. 
        /// </summary>
        [Description("Horizontal menu offset relative to the mouse pointer.")]
        [DefaultValue(0)]
		[Bindable(true)]
		[Category("Menu settings")]
		public int OffsetHorizontal
		{
			get
			{
				object s = ViewState["OffsetHorizontal"];
				// The cast needs a boxed int in ViewState. ZIndex below parses instead, so a
				// stored string such as "5" also works there.
				return ((s == null) ? 0 : (int)s);
			}
			set
			{
				ViewState["OffsetHorizontal"] = value;
			}
		}
		#endregion

		#region OffsetVertical
        /// <summary>
        /// Gets or sets the Y co-ordinate of the menu in pixels. 
        /// </summary>
        [Description("Vertical menu offset relative to the mouse pointer.")]
        [DefaultValue(0)]
		[Bindable(true)]
		[Category("Menu settings")]
		public int OffsetVertical
		{
			get
			{
				object s = ViewState["OffsetVertical"];
				return ((s == null) ? 0 : (int)s);
			}
			set
			{
				ViewState["OffsetVertical"] = value;
			}
		}
		#endregion

		#region securedPageUrl
		/// <summary>
		/// Gets or sets the secured page url.
		/// </summary>
		[Browsable(false)]
		public string securedPageUrl
		{
			get
			{
				object s = ViewState["SecuredPageUrl"];
				return ((s == null) ? "javascript:false;" : (string)s);
			}
			set
			{
				ViewState["SecuredPageUrl"] = value;
			}
		}
		#endregion

		#region ZIndex
        /// <summary>
        /// Gets or sets the z-index property of the menu.
        /// </summary>
        [Description("z-index css property for the menu.")]
        [DefaultValue(0)]
		[Bindable(true)]
		[Category("Menu settings")]
		public int ZIndex
		{
			get
			{
				object s = ViewState["ZIndex"];
				return s == null ? 0 : int.Parse(s.ToString());
			}
			set
			{
				ViewState["ZIndex"] = value;
			}
		}
		#endregion

		#region AttachTo
        /// <summary>
        /// Gets or sets the control ID to which the menu is to attach itself. 
        /// Defaults to document. To attach to multiple controls, separate control IDs with a comma. 
        /// </summary>
        [Description("Controls IDs to which the menu is to attach itself (separated by commas).")]
        [DefaultValue("document")]
		[Bindable(true)]
		[Category("Menu settings")]
		public string AttachTo
		{
			get
			{
				object s = ViewState["AttachTo"];
				// A comma-separated list. Render removes a space on either side of each comma and
				// turns the list into JavaScript strings.
				return ((s == null) ? "document" : (string)s);
			}
			set
			{
				ViewState["AttachTo"] = value;
			}
		}
		#endregion

		#region UseIcons
		/// <summary>
		/// Gets or sets the boolean value specifying whether the menu should use icons or not.
		/// </summary>
		[Description("Specifies whether the menu should use icons.")]
		[Bindable(true)]
		[DefaultValue(false)]
		[Category("Menu settings")]
		[NotifyParentProperty(true)]
		public bool UseIcons
		{
			get
			{
				object s = ViewState["UseIcons"];
				return ((s == null) ? false : (bool)s);
			}
			set
			{
				ViewState["UseIcons"] = value;
			}
		}
        #endregion

        #region IconsPosition
        /// <summary>
        /// Gets or sets position of the menu icons (left / right). If not set, defaults to left.
        /// </summary>    
        [Description("Specifies whether the icons should be displayed on the left side or right side of the menu.")]
        [Bindable(true)]
        [DefaultValue(MenuIconsPosition.Left)]
        [Category("Menu settings")]
        public MenuIconsPosition IconsPosition
        {
            get
            {
                object s = ViewState["IconsPosition"];
                return ((s == null) ? MenuIconsPosition.Left : (MenuIconsPosition)s);
            }
            set
            {
                ViewState["IconsPosition"] = value;
            }
        }
        #endregion

		#region StyleFolder
        [Description("Path to the folder containing the style.css file with menu classes.")]
		[Bindable(true)]
		[DefaultValue("")]
		[Category("Appearance")]
		[Editor(typeof(System.Web.UI.Design.UrlEditor), typeof(UITypeEditor))]
		public string StyleFolder
		{
			get
			{
				object s = ViewState["StyleFolder"];
				if (s == null)
				{
					// Unlike CSSMenu, this getter writes its default into ViewState on first read.
					// The setter trims, so it cannot take null. An empty value makes Render use
					// the embedded style.min.css resource instead of a folder.
					ViewState["StyleFolder"] = string.Empty;
					return string.Empty;
				}
				return ((string)s);
			}
			set
			{
				ViewState["StyleFolder"] = value.Trim();
			}
		}
		#endregion

        #region IconsFolder
        /// <summary>
        /// Gets or sets the path to the folder containing the icons for the menu classes.
        /// </summary>
        [Description("Path to the folder containing the icons for the menu classes.")]
        [Bindable(true)]
        [DefaultValue("~/emstyles/icons")]
        [Category("Appearance")]
        [Editor(typeof(System.Web.UI.Design.UrlEditor), typeof(UITypeEditor))]
        public string IconsFolder
        {
            get
            {
                object s = ViewState["IconsFolder"];
                if (s == null)
                {
                    // Render joins this folder with each item's Icon through ArrangePath, and the
                    // folder is also passed to the client constructor.
                    ViewState["IconsFolder"] = @"~/emstyles/icons";
                    return @"~/emstyles/icons";
                }
                return ((string)s);
            }
            set
            {
                ViewState["IconsFolder"] = value.Trim();
            }
        }
        #endregion

        #region EventsScriptPath
        /// <summary>
        /// Gets or sets the path to EasyMenu events javascript file.
        /// </summary>
        [Description("Path to EasyMenu events javascript file.")]
        [Bindable(true)]
        [DefaultValue("~/emstyles/script")]
        [Category("Menu settings")]
        [Editor(typeof(System.Web.UI.Design.UrlEditor), typeof(UITypeEditor))]
        public string EventsScriptPath
        {
            get
            {
                object s = ViewState["EventsScriptPath"];
                if (s == null)
                {
                    // Read only by the menu that writes the shared block, and used only if at
                    // least one registered menu has a non-empty EventList.
                    ViewState["EventsScriptPath"] = @"~/emstyles/script";
                    return @"~/emstyles/script";
                }
                return ((string)s);
            }
            set
            {
                ViewState["EventsScriptPath"] = value.Trim();
            }
        }
        #endregion

		#region SelectedItemId
		/// <summary>
		/// Gets or sets the selected item id.
		/// </summary>
		[Description("The id of the selected menu item.")]
		[DefaultValue("")]
		[Bindable(true)]
		[Category("Menu settings")]
		public string SelectedItemId
		{
			get
			{
				object s = ViewState["SelectedItemId"];
				if (s == null)
				{
					ViewState["SelectedItemId"] = string.Empty;
					return string.Empty;
				}
				return ((string)s);
			}
			set
			{
				// Render compares this to each component ID. A match switches that cell to the
				// "Over" CSS class names and adds selected:true to its metadata.
				ViewState["SelectedItemId"] = value.Trim();
			}
		}
		#endregion

		#region Align
        /// <summary>
        /// Gets or sets EasyMenu's align position.
        /// </summary>
        [Description("EasyMenu's align position.")]
        [DefaultValue(MenuAlign.Cursor)]
		[Bindable(true)]
		[Category("Menu settings")]
		[Editor(typeof(System.Web.UI.Design.UrlEditor), typeof(UITypeEditor))]
		public MenuAlign Align
		{
			// The setter also overwrites AlignMenuCorner and AlignElementCorner from a fixed
			// table, so corners set before Align are lost. For example, Under pairs the menu's
			// TopLeft with the element's BottomLeft. Any value without its own case, Advanced
			// included, takes the default branch.
			set
			{
				ViewState["Align"] = value;

				switch (value)
				{
					case MenuAlign.Cursor:
						AlignMenuCorner = Corner.TopLeft;
						AlignElementCorner = Corner.TopRight;
						break;

					case MenuAlign.Above:
						AlignMenuCorner = Corner.BottomLeft;
						AlignElementCorner = Corner.TopLeft;
						break;

					case MenuAlign.Under:
						AlignMenuCorner = Corner.TopLeft;
						AlignElementCorner = Corner.BottomLeft;
						break;

					case MenuAlign.Left:
						AlignMenuCorner = Corner.TopRight;
						AlignElementCorner = Corner.TopLeft;
						break;

					default:
						AlignMenuCorner = Corner.TopLeft;
						AlignElementCorner = Corner.TopRight;
						break;
				}
			}
			get
			{
				object s = ViewState["Align"];
				if (s == null)
				{
					ViewState["Align"] = MenuAlign.Cursor;
					return MenuAlign.Cursor;
				}

				return (MenuAlign)s;
			}
		}
		#endregion

		#region Position
		[Description("EasyMenu's position.")]
		[DefaultValue(MenuPosition.Vertical)]
		[Bindable(true)]
		[Category("Menu settings")]
		[Editor(typeof(System.Web.UI.Design.UrlEditor), typeof(UITypeEditor))]
		public MenuPosition Position
		{
			// Vertical gives each visible component its own table row. Horizontal puts them all in
			// one row, which RepeatColumns can break up.
			set
			{
				ViewState["Position"] = value;
			}
			get
			{
				object s = ViewState["Position"];
				if (s == null)
				{
					ViewState["Position"] = MenuPosition.Vertical;
					return MenuPosition.Vertical;
				}

				return (MenuPosition)s;
			}
		}
		#endregion

		#region AlignMenuCorner
        /// <summary>
        /// Gets or sets EasyMenu's menu corner to align.
        /// </summary>
        [Description("EasyMenu's menu corner to align.")]
        [DefaultValue(Corner.TopLeft)]
		[Bindable(true)]
		[Category("Menu settings")]
		[Editor(typeof(System.Web.UI.Design.UrlEditor), typeof(UITypeEditor))]
		public Corner AlignMenuCorner
		{
			set
			{
				ViewState["AlignMenuCorner"] = value;
			}
			get
			{
				object s = ViewState["AlignMenuCorner"];
				if (s == null)
				{
					ViewState["AlignMenuCorner"] = Corner.TopLeft;
					return Corner.TopLeft;
				}

				return (Corner)s;
			}
		}
		#endregion

		#region AlignElementCorner
        /// <summary>
        /// Gets or sets EasyMenu's element corner to align.
        /// </summary>
        [Description("EasyMenu's element corner to align.")]
        [DefaultValue(Corner.TopRight)]
		[Bindable(true)]
		[Category("Menu settings")]
		[Editor(typeof(System.Web.UI.Design.UrlEditor), typeof(UITypeEditor))]
		public Corner AlignElementCorner
		{
			set
			{
				ViewState["AlignElementCorner"] = value;
			}
			get
			{
				object s = ViewState["AlignElementCorner"];
				if (s == null)
				{
					ViewState["AlignElementCorner"] = Corner.TopRight;
					return Corner.TopRight;
				}
				return (Corner)s;
			}
		}
		#endregion

		#region EventList
        /// <summary>
        /// Gets or sets event names to call for EasyMenu.
        /// </summary>
        [Description("List of comma separated events to call for this EasyMenu.")]
        [DefaultValue("")]
		[Bindable(true)]
		[Category("Menu settings")]
		[Editor(typeof(System.Web.UI.Design.UrlEditor), typeof(UITypeEditor))]
		public string EventList
		{
			set
			{
				ViewState["EventList"] = value;
			}

			get
			{
				// Render removes every character other than letters and commas before writing the
				// list as a JavaScript array. For example, "onShow, onHide" becomes
				// ['onShow','onHide'].
				object f = ViewState["EventList"];
				return f == null ? string.Empty : (string)f;
			}
		}
		#endregion

		#region ShowEvent
        /// <summary>
        /// Gets or sets show event of the EasyMenu.
        /// </summary>
        [Description("Event on which EasyMenu is shown.")]
        [DefaultValue(MenuShowEvent.ContextMenu)]
		[Bindable(true)]
		[Category("Menu settings")]
		[Editor(typeof(System.Web.UI.Design.UrlEditor), typeof(UITypeEditor))]
		public MenuShowEvent ShowEvent
		{
			set
			{
				ViewState["ShowEvent"] = value;
			}
			get
			{
				// Always makes the menu render inline with relative position and skips the iframe
				// and underlay. Any other value gives absolute position and makes the stylesheets
				// "alternate" with titles.
				object s = ViewState["ShowEvent"];
				if (s == null)
				{
					ViewState["ShowEvent"] = MenuShowEvent.ContextMenu;
					return MenuShowEvent.ContextMenu;
				}
				return (MenuShowEvent)s;
			}
		}
		#endregion

		#region Width
        /// <summary>
        /// Gets or sets width of the EasyMenu.
        /// </summary>
        [Description("The width of the EasyMenu.")]
        [DefaultValue("100px")]
		[Bindable(true)]
		[Category("Menu settings")]
		[NotifyParentProperty(true)]
		public string Width
		{
			set
			{
				// Trims and lowercases, then appends "px" unless the value already ends in px or
				// %. So " 200 " becomes "200px", "120PX" becomes "120px", and "50%" stays as it
				// is.
				string s = value.Trim().ToLower(); // trim and lower it
				ViewState["Width"] = s + (!s.EndsWith("px") && !s.EndsWith("%") ? "px" : "");
			}
			get
			{
				object w = ViewState["Width"];
				if (w == null)
				{
					ViewState["Width"] = "100px";
					return "100px";
				}
				return (string)w;
			}
		}
		#endregion

		#region SelectTreeNode
        /// <summary>
        /// Gets or sets boolean value specifying whether to select the treenode if the menu is attached to one.
        /// </summary>
        [Description("If menu is attached to a treenode then select it.")]
        [DefaultValue(false)]
		[Bindable(true)]
		[Category("Menu settings")]
		public bool SelectTreeNode
		{
			set
			{
				ViewState["SelectTreeNode"] = value;
			}
			get
			{
				object w = ViewState["SelectTreeNode"];
				if (w == null)
				{
					ViewState["SelectTreeNode"] = false;
					return false;
				}
				return (bool)w;
			}
		}
		#endregion

		#region DropdownIncrement
        /// <summary>
        /// Gets or sets numeric value which indicates the speed with which EasyMenu is expanded or collapsed. 
        /// Valid values are from 1 to 100. 
        /// </summary>
        [Description("EasyMenu is expanding on basis of this value.")]
        [DefaultValue(5)]
		[Bindable(true)]
		[Category("Menu settings")]
		[NotifyParentProperty(true)]
		public int DropdownIncrement
		{
			set
			{
				// Stored exactly as given and passed to the client as a bare number; this setter
				// checks no range.
				int d = value;
				ViewState["DropdownIncrement"] = d;
			}
			get
			{
				object d = ViewState["DropdownIncrement"];
				if (d == null)
				{
					ViewState["DropdownIncrement"] = 5;
					return 5;
				}

				return (int)d;
			}
		}
		#endregion

		#region DropInterval
        /// <summary>
        /// Gets or sets EasyMenu is expantion speed.
        /// </summary>
        [Description("EasyMenu is expantion speed.")]
        [DefaultValue(15)]
		[Bindable(true)]
		[Category("Menu settings")]
		[NotifyParentProperty(true)]
		public int DropInterval
		{
			set
			{
				int d = value;
				ViewState["DropInterval"] = d;
			}
			get
			{
				// When unset, the getter stores and returns 10, and Render passes that value to
				// the client.
				object d = ViewState["DropInterval"];
				if (d == null)
				{
					ViewState["DropInterval"] = 10;
					return 10;
				}

				return (int)d;
			}
		}
		#endregion

		#region KeepOpen
        /// <summary>
        /// Gets or sets boolean value which indicates whether EasyMenu is expanded or not.
        /// </summary>
        [Description("The submenu will be opened even on lost focus.")]
        [DefaultValue(false)]
		[Bindable(true)]
		[Category("Menu settings")]
		[NotifyParentProperty(true)]
		public bool KeepOpen
		{
			set
			{
				bool d = value;
				ViewState["KeepOpen"] = d;
			}
			get
			{
				object d = ViewState["KeepOpen"];
				if (d == null)
				{
					ViewState["KeepOpen"] = false;
					return false;
				}

				return (bool)d;
			}
		}
		#endregion

		#region RepeatColumns
        /// <summary>
        /// Gets or sets the number of columns.
        /// 
        /// EasyMenu components will be rendered in given number of columns.
        /// </summary>
        [Description("The submenu will be opened even on lost focus.")]
        [DefaultValue(1)]
		[Bindable(true)]
		[Category("Menu settings")]
		[NotifyParentProperty(true)]
		public int RepeatColumns
		{
			set
			{
				int d = value;
				ViewState["RepeatColumns"] = d;
			}
			get
			{
				// In horizontal mode, a value above 1 makes Render start a new table row after
				// that many visible items. Render also passes true to the client whenever the
				// value is above 1.
				object d = ViewState["RepeatColumns"];
				if (d == null)
				{
					ViewState["RepeatColumns"] = 1;
					return 1;
				}

				return (int)d;
			}
		}
		#endregion

		#region AddMenuItem
		/// <summary>
		/// Adds new Easy menu item
		/// </summary>
		/// <param name="id">Menu item Identificator</param>
		/// <param name="icon">Menu item icon url</param>
		/// <param name="url">Menu item url: i.e. http://en.wikipedia.org/wiki/Menu_(computing) </param>
		/// <param name="urlTarget">Target for menu item url: i.e. _blank</param>
		/// <param name="onClientClick">Javascript function to be executed on default event</param>
		public int AddMenuItem(string id,
								string innerHtml,
								string icon,
								string url,
								string urlTarget,
								string onClientClick)
		{
			// Only the ID is checked, and a null or empty one throws a plain Exception. A null
			// onClientClick becomes empty, while the other arguments are passed on as they are.
			// The method returns whatever Components.Add returns.
			if (id == null || id == string.Empty)
				throw new Exception("obout EasyMenu AddParent: ID is not set.");

			MenuItem itm = new MenuItem();
			itm.ID = id;
			itm.InnerHtml = innerHtml;
			itm.Url = url;
			itm.UrlTarget = urlTarget;
			itm.OnClientClick = onClientClick == null ? string.Empty : onClientClick;
			itm.Icon = icon;

			return AddItem(itm);
		}
		#endregion

		#region AddMenuItemAt
		/// <summary>
		/// Adds new Easy menu item in the specified position.
		/// </summary>
		/// <param name="id">Menu item Identificator</param>
		/// <param name="icon">Menu item icon url</param>
		/// <param name="url">Menu item url: i.e. http://en.wikipedia.org/wiki/Menu_(computing) </param>
		/// <param name="urlTarget">Target for menu item url: i.e. _blank</param>
		/// <param name="onClientClick">Javascript function to be executed on default event</param>
		public int AddMenuItemAt(int index,
								string id,
								string innerHtml,
								string icon,
								string url,
								string urlTarget,
								string onClientClick)
		{
			if (id == null || id == string.Empty)
				throw new Exception("obout EasyMenu AddParent: ID is not set.");

			MenuItem itm = new MenuItem();
			itm.ID = id;
			itm.InnerHtml = innerHtml;
			itm.Url = url;
			itm.UrlTarget = urlTarget;
			itm.OnClientClick = onClientClick == null ? string.Empty : onClientClick;
			itm.Icon = icon;

			return AddItemAt(index, itm);
		}
		#endregion

		#region AddSeparator
		/// <summary>
		/// Adds new Easy menu separator.
		/// </summary>
		/// <param name="id">Separator Identificator</param>
		public int AddSeparator(string id, string InnerHtml)
		{
			// No ID check here, unlike AddMenuItem. A null or empty ID is accepted and shows up
			// later in the markup and in the XML element name.
			MenuSeparator itm = new MenuSeparator();
			itm.ID = id;
			itm.InnerHtml = InnerHtml;
			return AddItem(itm);
		}
		#endregion

		#region AddSeparatorAt
		/// <summary>
		/// Addsnew Easy menu separator at the specified position.
		/// </summary>
		/// <param name="id">Separator Identificator</param>
		public int AddSeparatorAt(int index, string id, string InnerHtml)
		{
			MenuSeparator itm = new MenuSeparator();
			itm.ID = id;
			itm.InnerHtml = InnerHtml;
			return AddItemAt(index, itm);
		}
		#endregion

		#region AddItem, AddItemAt
        /// <summary>
        /// Adds new menu item to the menu.
        /// </summary>
        /// <param name="item">A Menu item base descendant instance.</param>
		public int AddItem(ItemBase item)
		{
			return Components.Add(item);
		}

        /// <summary>
        /// Adds new menu item at the specified index in the menu.
        /// </summary>
        /// <param name="index">The position of the menu item.</param>
        /// <param name="item">A Menu item base descendant instance.</param>
		public int AddItemAt(int index, ItemBase item)
		{
			// Components.AddAt takes the item first and the index second, the reverse of this
			// method's parameters.
			return Components.AddAt(item, index);
		}
		#endregion
		
		#region RemoveItem, RemoveItemAt
        /// <summary>
        /// Removes the specified menu item from the menu.
        /// </summary>
        /// <param name="item">A Menu item base descendant instance.</param>
		public void RemoveItem(ItemBase item)
		{
			Components.Remove(item);
		}

		/// <summary>
		/// Only the first component whose ID matches is removed. With no match, the menu is
		/// unchanged.
		/// </summary>
		public void RemoveItemByID(string ID)
		{
			foreach (ItemBase item in Components)
			{
				if (item.ID == ID)
				{
					Components.Remove(item);
					// Leaving the loop right after Remove keeps the enumeration from running on
					// over a collection that was just changed.
					break;
				}
			}
		}

        /// <summary>
        /// Removes the menu item at the specified index from the menu.
        /// </summary>
        /// <param name="index">The position of the menu item.</param>
		public void RemoveItemAt(int index)
		{
			Components.RemoveAt(index);
		}
		#endregion

		#region ComponentVersion
		/// <summary>
		/// Gets product version.
		/// </summary>
		[Browsable(false)]
		public string ComponentVersion
		{
			get
			{
				// Unlike script_version, the month is not padded here, so month 3 shows as "3".
				return "3." +
					Constants.version_year.ToString() + "." +
					Constants.version_month.ToString() + "." +
					Constants.version_number.ToString();
			}
		}
		#endregion

		#region DataTextField
		/// <summary>
		/// Gets or sets the database text field.
		/// </summary>
		[DefaultValue(false)]
		[Bindable(true)]
		[NotifyParentProperty(true)]
		[Category("Database settings")]
        [Description("")]
		public string DataTextField
		{
			get
			{
				// These Data*Field properties hold names of properties on each bound row.
				// PerformDataBinding reads them with DataBinder.GetPropertyValue and skips any
				// field whose name is empty.
				object s = ViewState["DataTextField"];
				if (s == null)
				{
					ViewState["DataTextField"] = string.Empty;
					return string.Empty;
				}
				return ((string)s);
			}
			set
			{
                ViewState["DataTextField"] = value;
			}
		}
		#endregion

		#region DataUrlField
		/// <summary>
		/// Gets or sets the database url field.
		/// </summary>
		[DefaultValue(false)]
		[Bindable(true)]
		[NotifyParentProperty(true)]
		[Category("Database settings")]
        [Description("")]
		public string DataUrlField
		{
			get
			{
				object s = ViewState["DataUrlField"];
				if (s == null)
				{
					ViewState["DataUrlField"] = string.Empty;
					return string.Empty;
				}
				return ((string)s);
			}
			set
			{
                ViewState["DataUrlField"] = value;
			}
		}
		#endregion

		#region DataUrlTargetField
		/// <summary>
		/// Gets or sets the database url target field.
		/// </summary>
		[DefaultValue(false)]
		[Bindable(true)]
		[NotifyParentProperty(true)]
		[Category("Database settings")]
        [Description("")]
		public string DataUrlTargetField
		{
			get
			{
				object s = ViewState["DataUrlTargetField"];
				if (s == null)
				{
					ViewState["DataUrlTargetField"] = string.Empty;
					return string.Empty;
				}
				return ((string)s);
			}
			set
			{
                ViewState["DataUrlTargetField"] = value;
			}
		}
		#endregion

		#region DataParentIdField
		/// <summary>
		/// Gets or sets the database parentId field.
		/// </summary>
		[DefaultValue(false)]
		[Bindable(true)]
		[NotifyParentProperty(true)]
		[Category("Database settings")]
        [Description("")]
		public string DataParentIdField
		{
			get
			{
				object s = ViewState["DataParentIdField"];
				if (s == null)
				{
					ViewState["DataParentIdField"] = string.Empty;
					return string.Empty;
				}
				return ((string)s);
			}
			set
			{
                ViewState["DataParentIdField"] = value;
			}
		}
		#endregion

		#region DataIdField
		/// <summary>
		/// Gets or sets the database Id field.
		/// </summary>
		[DefaultValue(false)]
		[Bindable(true)]
		[NotifyParentProperty(true)]
		[Category("Database settings")]
		[Description("")]
		public string DataIdField
		{
			get
			{
				object s = ViewState["DataIdField"];
				if (s == null)
				{
					ViewState["DataIdField"] = string.Empty;
					return string.Empty;
				}
				return ((string)s);
			}
			set
			{
				ViewState["DataIdField"] = value;
			}
		}
		#endregion
		
		#region SubMenuPlaceHolderID
		/// <summary>
		/// Gets or sets the database ContainerId. 
		/// PlaceHolder where all EasyMenus should be added.
		/// </summary>
		[DefaultValue(false)]
		[Bindable(true)]
		[NotifyParentProperty(true)]
		[Category("Menu settings")]
		[Description("")]
		public string SubMenuPlaceHolderID
		{
			get
			{
				// Needed whenever bound data holds rows whose parent id is not "0".
				// CreateDataMenus finds this ID by a recursive search from the master page, or
				// from the page when there is none, and throws if the ID is empty or not found.
				object s = ViewState["SubMenuPlaceHolderID"];
				if (s == null)
				{
					ViewState["SubMenuPlaceHolderID"] = string.Empty;
					return string.Empty;
				}
				return ((string)s);
			}
			set
			{
				ViewState["SubMenuPlaceHolderID"] = value;
			}
		}
		#endregion

		#region stateObject
		/// <summary>
		/// Holds the saved state of ItemsCollectionData. SaveViewState returns it as the second
		/// half of its Pair, and LoadViewState restores it from there.
		/// </summary>
		private object stateObject
		{
			get
			{
				return ViewState["state"];
			}
			set
			{
				ViewState["state"] = value;
			}
		}
		#endregion

		#region ItemsCollectionData
		private MenuItemCollectionData ItemsCollectionData
		{
			get
			{
				if (_itemsCollectionData == null)
				{
					_itemsCollectionData = new MenuItemCollectionData();
					// If the control is already tracking ViewState when the collection is first
					// created, the collection starts tracking too, so later Adds appear in its
					// saved state.
					if (IsTrackingViewState)
					{
						_itemsCollectionData.TrackViewState();
					}
				}
				return _itemsCollectionData;
			}
		}
		#endregion

		#region CommonSubMenuProperties
		/// <summary>
		/// Gets the common properties of the submenus.
		/// </summary>
		[Description("EasyMenu common submenu properties.")]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Editor(typeof(DrameTec.EasyMenu_Pro.Designer.EasyMenuItemsEditor), typeof(UITypeEditor))]
		[Category("SubMenu Properties")]
		[NotifyParentProperty(true)]
		public MenuDataItemProperties CommonSubMenuProperties
		{
			get
			{
				if (_commonSubMenuProperties == null)
				{
					// Passed to CreatSubMenuFromDB as the shared settings for every submenu built
					// from data.
					_commonSubMenuProperties = new MenuDataItemProperties();
				}

				return _commonSubMenuProperties;
			}
		}
		#endregion

		#region ShowItemDecription
		/// <summary>
		/// Will show a field for menu iyem Description
		/// </summary>
		[Description("Will show a field for menu iyem description")]
		[DefaultValue(false)]
		[Bindable(true)]
		[Category("Menu settings")]
		public bool ShowItemDecription
		{
			get
			{
				object s = ViewState["ShowItemDecription"];
				if (s == null)
				{
				    ViewState["ShowItemDecription"] = false;
                        
					return false;
				}

				return (bool)s;
			}
			set
			{
				bool w = value;
				ViewState["ShowItemDecription"] = w;
			}
		}
		#endregion

		#region EqualDivision
        /// <summary>
        /// Gets or sets a boolean value, indicating whether the width of the Horizontal menu should 
        /// be divided equally among the items.
        /// </summary>
		[Description("Whether the width of the Horizontal menu will be divided equally among the items")]
		[DefaultValue(false)]
		[Bindable(true)]
		[Category("Menu settings")]
		public bool EqualDivision
		{
			get
			{
				object s = ViewState["EqualDivision"];
				if (s == null)
				{
					ViewState["EqualDivision"] = false;
					return false;
				}
				return (bool)s;
			}
			set
			{
				bool w = value;
				ViewState["EqualDivision"] = w;
			}
		}
		#endregion

		#region ExpandStyle
		/// <summary>
		/// Gets or sets Expand / Collapse animation style
		/// </summary>
		[Description("EasyMenu Expand/Collapse Animation.")]
		[DefaultValue(ExpandStyle.Slide)]
        [Bindable(true)]
        [Category("Menu settings")]
		[Editor(typeof(System.Web.UI.Design.UrlEditor), typeof(UITypeEditor))]
		public ExpandStyle ExpandStyle
		{
			set
			{
				ViewState["ExpandStyle"] = value;
			}
			get
			{
				object s = ViewState["ExpandStyle"];
				if (s == null)
				{
					ViewState["ExpandStyle"] = ExpandStyle.Slide;
					return ExpandStyle.Slide;
				}
				return (ExpandStyle)s;
			}
		}
		#endregion

		#region UniqueRenderdMenuID
		private string UniqueRenderdMenuID
		{
			get
			{
				if (_UniqueRenderdMenuID == null)
					_UniqueRenderdMenuID = "UniqueRenderdMenuID_" + Guid.NewGuid().ToString();
				return _UniqueRenderdMenuID;
			}
		}
		#endregion


        #endregion

		#region PerformSelect
		/// <summary>
		/// Performs the default select action to retrieve the data that is used to create the child controls for the menu server control.
		/// </summary>
		protected override void PerformSelect()
		{
			// Call OnDataBinding here if bound to a data source using the
			// DataSource property (instead of a DataSourceID), because the
			// databinding statement is evaluated before the call to GetData.
			if (!IsBoundUsingDataSourceID)
			{
				OnDataBinding(EventArgs.Empty);
			}

			// The GetData method retrieves the DataSourceView object from
			// the IDataSource associated with the data-bound control.
			GetData().Select(CreateDataSourceSelectArguments(),
				new DataSourceViewSelectCallback(OnDataSourceViewSelectCallback));

			// The PerformDataBinding method has completed.
			RequiresDataBinding = false;
			// Raise the DataBound event.
			MarkAsDataBound();
			OnDataBound(EventArgs.Empty);
		}
		#endregion

		#region OnDataSourceViewSelectCallback
		/// <summary>
		/// Callback method used to perform data-bind operations.
		/// </summary>
		/// <param name="retrievedData"></param>
		private void OnDataSourceViewSelectCallback(IEnumerable retrievedData)
		{
			// Call OnDataBinding only if it has not already been
			// called in the PerformSelect method.
			if (IsBoundUsingDataSourceID)
			{
				OnDataBinding(EventArgs.Empty);
			}
			// The PerformDataBinding method binds the data in the
			// retrievedData collection to the menu items.
			PerformDataBinding(retrievedData);
		}
		#endregion

		#region PerformDataBinding
		/// <summary>
		/// Performs the actual data binding for the EasyMenu control.
		/// </summary>
		/// <param name="retrievedData">The retrievedData</param>
		protected override void PerformDataBinding(IEnumerable retrievedData)
		{
			// For each row, the counter increases and each named field is read as a string.
			// Without DataIdField, the id is the 1-based row number. A row whose parent id is
			// exactly "0" becomes a top-level MenuItem; every other row becomes a MenuItemData
			// entry for a submenu. For example, a row with Id 7, ParentId 0 and Text "Home"
			// becomes AddMenuItem("ob_emItem_7", "Home", "", url, target, "").
			base.PerformDataBinding(retrievedData);

			if (retrievedData != null) // If there is data, populate the child controls.
			{
				string MenuItemText = string.Empty;
				string MenuIdValue = string.Empty;
				string MenuParentIdValue = string.Empty;
				string MenuHrefValue = string.Empty;
				string MenuTargetValue = string.Empty;

				// Counts every row read, so the fallback ids run 1, 2, 3 in enumeration order.
				int counter = 0;

				try
				{
					foreach (object dataItem in retrievedData)
					{
						counter++;
						if (DataTextField.Length > 0)
						{
							MenuItemText = DataBinder.GetPropertyValue(dataItem, DataTextField, null);
						}
						if (DataIdField.Length > 0)
						{
							MenuIdValue = DataBinder.GetPropertyValue(dataItem, DataIdField, null);
						}
						else
						{
							MenuIdValue = counter.ToString();
						}
						if (DataParentIdField.Length > 0)
						{
							MenuParentIdValue = DataBinder.GetPropertyValue(dataItem, DataParentIdField, null);
						}
						if (DataUrlField.Length > 0)
						{
							MenuHrefValue = DataBinder.GetPropertyValue(dataItem, DataUrlField, null);
						}
						if (DataUrlTargetField.Length > 0)
						{
							MenuTargetValue = DataBinder.GetPropertyValue(dataItem, DataUrlTargetField, null);
						}

						// With no DataParentIdField, the parent value stays empty, so every row
						// goes to the submenu data and no top-level items are added.
						if (MenuParentIdValue == "0")
						{
							AddMenuItem(("ob_emItem_" + MenuIdValue), MenuItemText, "", MenuHrefValue, MenuTargetValue, "");
						}
						else
						{
							ItemsCollectionData.Add(new MenuItemData(MenuIdValue, MenuItemText, MenuHrefValue, MenuParentIdValue, MenuTargetValue));
						}
					}
				}
				catch (Exception ex)
				{
					throw ex;
				}

				// Submenu data is saved into stateObject before the submenus are built, which lets
				// CreateChildControls rebuild them on a postback from the restored state.
				if (ItemsCollectionData.Count > 0)
				{
					stateObject = ItemsCollectionData.SaveViewState();
					CreateDataMenus(ItemsCollectionData);
				}
			}
		}
		#endregion

		#region CreateDataMenus
		/// <summary>
		/// Builds one EasyMenu per submenu with CreatSubMenuFromDB. It clears the placeholder and
		/// then adds every built menu except one whose ID equals this menu's ID. The placeholder is
		/// searched again for each menu added.
		/// </summary>
		private void CreateDataMenus(MenuItemCollectionData menuItems)
		{
			EasyMenusCollection collect = (new MenuItemData()).CreatSubMenuFromDB(menuItems, CommonSubMenuProperties);

			// When a master page exists, the search starts there, and the content pages' controls
			// sit below it in the tree.
			Control root = (this.Page.Master == null ? this.Page : this.Page.Master);
			if (SubMenuPlaceHolderID == string.Empty)
			{
				throw new Exception("Please set the SubMenuPlaceHolderID property");
			}
			try
			{
				// When the ID is not found, FindControlRecursive returns null and reading Controls
				// throws. The catch turns that into the container-not-found error for this ID.
				FindControlRecursive(root, SubMenuPlaceHolderID).Controls.Clear();
			}
			catch (Exception) 
			{ 
				throw EasyMenuExceptions.MenuContainerNotFoundError(SubMenuPlaceHolderID);
			}

			foreach (EasyMenu subm in collect)
			{
				if (subm.ID != this.ID)
				{
					FindControlRecursive(root, SubMenuPlaceHolderID).Controls.Add(subm);
				}
			}
		}
		#endregion

        #region FindControlRecursive
        /// <summary>
        /// Depth-first, pre-order search that compares the plain ID, not the client ID. The first
        /// match wins even across naming containers, and null is returned when nothing matches.
        /// </summary>
        public static Control FindControlRecursive(Control Root, string Id)
        {
            if (Root.ID == Id)
                return Root;

            // Each child is searched completely before its next sibling, so a match deeper in an
            // earlier branch is returned ahead of a later sibling.
            foreach (Control Ctl in Root.Controls)
            {
                Control FoundCtl = FindControlRecursive(Ctl, Id);
                if (FoundCtl != null)
                    return FoundCtl;
            }

            return null;
        }
        #endregion

		#region CreateChildControls
		/// <summary>
		/// Creates the child controls of the menu control for round trips.
		/// </summary>
		/// <param name="dataSource">The data source.</param>
		/// <param name="dataBinding">if set to true use data binding.</param>
		/// <returns>
		/// Returns the number of child controls created.
		/// </returns>
		protected override int CreateChildControls(IEnumerable dataSource,
			bool dataBinding)
		{
			// On a postback, ItemsCollectionData already holds the submenu rows loaded by
			// LoadViewState, so the submenu controls are built again from them without running the
			// data source.
			if (Page.IsPostBack &&
				ItemsCollectionData != null &&
				ItemsCollectionData.Count > 0)
			{
				CreateDataMenus(ItemsCollectionData);
			}
			// Returns zero because no child controls are made from dataSource itself; the submenus
			// go into the placeholder instead.
			return 0;
		}
		#endregion

		#region OnPreRender
		/// <summary>
		/// The Session keys tie together all menus on the page. Every menu's PreRender runs before
		/// any Render, so when the first menu renders, the collection lists every menu and that
		/// menu writes the shared block.
		/// </summary>
		protected override void OnPreRender(EventArgs e)
		{
			base.OnPreRender(e);

            //control could be rendered more than one
            //so it is necessary to render CSS styles, JavaScript code, etc. only once
			Page.Session["ob_em_collectionRendered"] = false;
			if (Page.Session["ob_em_easyMenus"] == null)
			{
				Page.Session["ob_em_easyMenus"] = new EasyMenusCollection();
			}

			// Add's return value becomes this menu's index into ob_em_stylePairs, which Render
			// fills in the same order.
			collectionIndex = ((EasyMenusCollection)Page.Session["ob_em_easyMenus"]).Add(this);
						
			// The flag was set to false just above, so every menu subscribes Page_Unload here. The
			// handler only sets the keys to null, so running it more than once gives the same
			// result.
			if (!((bool)Page.Session["ob_em_collectionRendered"]))
			{
				Page.Unload += new EventHandler(Page_Unload);
			}
		}
		#endregion
		
		#region Render
		/// <summary>
		/// Renders EasyMenu control.
		/// </summary>
		/// <param name="writer">HTML writer to render output to.</param>
		protected override void Render(HtmlTextWriter writer)
		{

			#region Design Mode render
			// The designer preview writes a plain bordered table with one cell per component. It
			// uses StyleFolder, or "/emstyles/styles" when that is empty, for the stylesheet.
			// Disabled MenuItems get a grey background.
			if (DesignMode)
			{
				string sHTML = string.Empty;
				EasyMenu mbc = this;

				if (mbc.Components.Count == 0)
				{
					writer.Write("EasyMenu: Use <b>Components</b> property to create menu items.");
					return;
				}

				StringBuilder sb = new StringBuilder();
				// This link element is written as markup here, while the live render below adds
				// stylesheets through script.
				sb.Append("<link rel='stylesheet' type='text/css' href='" + (mbc.StyleFolder != string.Empty ? mbc.StyleFolder : "/emstyles/styles") + "/style.css'>");
				sb.Append("<div" + (mbc.CSSMenu != string.Empty ? " class='" + mbc.CSSMenu + "'" : "") + " id='" + mbc.ID + "' style='width:" + mbc.Width + ";'>");

				sb.Append("<table cellpadding=0 cellspacing=0 border=0 width='100%' style='background-color:transparent;'>");

				if (mbc.Position == MenuPosition.Horizontal)
				{
					sb.Append("<tr>");
				}

				for (int i = 0; i < mbc.Components.Count; i++)
				{
					if (mbc.Position == MenuPosition.Vertical)
					{
						sb.Append("<tr>");
					}

					if (mbc.UseIcons && mbc.IconsPosition == MenuIconsPosition.Left)
					{
						sb.Append("<td style=\"" +
											(mbc.Position == MenuPosition.Vertical || i == 0 ? "border-left:1px solid A7A6AA;" : "")
											+ "border-bottom:1px solid A7A6AA; " +
											((mbc.Position == MenuPosition.Horizontal || i == 0) ? "border-top: 1px solid A7A6AA; " : "") +
											"font-size: 1px; width: 20px;\">&nbsp;</td>");
					}

					// Decides whether the content cell gets a left border. In vertical mode it
					// always does, unless icons sit on the left and the item allows no icon. In
					// horizontal mode without icons, only the first cell (i == 0) gets one, so
					// neighbouring cells share one divider line.
					sb.Append("<td style=\"" +
											((mbc.Position != MenuPosition.Vertical && (mbc.UseIcons || i != 0) && !(mbc.Position == MenuPosition.Horizontal && mbc.IconsPosition == MenuIconsPosition.Left && mbc.UseIcons) && !(i == 0 && mbc.Position == MenuPosition.Horizontal && mbc.IconsPosition == MenuIconsPosition.Right && mbc.UseIcons)) ? "" :
												(mbc.UseIcons && mbc.IconsPosition == MenuIconsPosition.Left) && !mbc.Components[i].AllowsIcon ? "" :
												"border-left:1px solid A7A6AA;")
											+ (mbc.UseIcons && mbc.IconsPosition == MenuIconsPosition.Right && !mbc.Components[i].AllowsIcon ? "" :
												"border-right:1px solid A7A6AA;")
											+ "border-bottom:1px solid A7A6AA; " +
											((mbc.Position == MenuPosition.Horizontal || i == 0) ? "border-top: 1px solid A7A6AA; " : "") +
										"\">");

					// An empty InnerHtml falls back to the component ID so that every cell shows
					// some text.
					sHTML = mbc.Components[i].InnerHtml == string.Empty ? mbc.Components[i].ID : mbc.Components[i].InnerHtml;
					sb.Append("<div style=\"font:11px Tahoma; background-color:" + ((mbc.Components[i] is MenuItem && ((MenuItem)mbc.Components[i]).Disabled) ? "DEDEDE" : "white") +
						"; padding:5px; \">" + sHTML + "</div>");

					sb.Append("</td>");

					if (mbc.UseIcons && mbc.IconsPosition == MenuIconsPosition.Right)
					{
						sb.Append("<td style=\"font-size: 1px; width: 20px;border-right:1px solid A7A6AA; border-bottom:1px solid A7A6AA; " +
											((mbc.Position == MenuPosition.Horizontal || i == 0) ? "border-top: 1px solid A7A6AA; " : "") + "\">&nbsp;</td>");
					}

					if (mbc.Position == MenuPosition.Vertical)
					{
						sb.Append("</tr>");
					}
				}

				if (mbc.Position == MenuPosition.Horizontal)
				{
					sb.Append("</tr>");
				}

				sb.Append("</table>");
				sb.Append("</div>");

				writer.Write(sb.ToString());
				return;
			}
			#endregion

			// Reports whether an AJAX script manager is present. That decides whether scripts are
			// written inline or registered as includes and startup scripts.
			ScriptManagerHelper scriptManager = new ScriptManagerHelper(this);

			writer.WriteLine("<div>"); // this fixs focus issue
			// When both Constants flags are true, a fixed notice takes the place of the whole menu
			// and nothing else is written.
			if (Constants.SecondExpirationDate && Constants.isTrial)
			{
				string id = RandomString(8);

				StringBuilder sHTML = new StringBuilder();
				sHTML.Append("<div id='" + id + "' style='padding-top:5px; padding-bottom:5px; border: 2px solid #cccccc; height: 60 px; width:150px; font: 8pt verdana; background-color: #eeeeee; text-align:center;'>");
				sHTML.Append("<a href='http://www.menuvendor.example/'>obout EasyMenu</a><br />");
				sHTML.Append("Evaluation has expired<br />");
				sHTML.Append("<a href='http://www.menuvendor.example/inc/purchase.aspx'>License...</a>");
				sHTML.Append("</div>");

				writer.WriteLine(sHTML);
				return;
			}


			writer.WriteLine("<span style=\"display:none\">&nbsp;</span>"); // this fixs focus issue

			#region Render Once
			// Only the first menu rendered in the request runs this block: script include,
			// stylesheets, events script and the global menu arrays. It then sets the Session flag
			// so later menus skip it.
			if (!((bool)Page.Session["ob_em_collectionRendered"]))
			{
                // HtmlEncode makes the resource URL's query string safe inside the src attribute.
                string includeScript = System.Web.HttpUtility.HtmlEncode(Page.ClientScript.GetWebResourceUrl(this.GetType(), "DrameTec.EasyMenu_Pro.Resources.easy_menu_script.min.js"));
                // During an async callback the include is registered through the script manager,
                // because markup written inline would not run.
                if (scriptManager.IsAjax && this.Page.IsCallback)
                {
                    scriptManager.RegisterClientScriptInclude(this, "mainScript", includeScript);
                }
                else
                {
                    writer.WriteLine("<script type=\"text/javascript\" language=\"javascript\" src=\"" + includeScript + "\"></script>");
                }

				string menusArray = "";
				string uniqueRepMenus = "";

				EasyMenusCollection col = (EasyMenusCollection)Page.Session["ob_em_easyMenus"];

				Page.Session["ob_em_stylePairs"] = new ArrayList(col.Count);
				ArrayList stylePairs = (ArrayList)Page.Session["ob_em_stylePairs"];

				int styleIndex = 1;
				bool wasStyleRendered = false;
				bool hasEvents = false;

                int i = 0;
                // A while loop is used so that removing an entry without an ID keeps i on the
                // entry that moves into its place.
                while (i < col.Count)
				{
					// Menus with no ID are dropped, and their names in the JavaScript arrays would
					// be empty.
					if (col[i].ID == null || col[i].ID.Length == 0)
					{
						col.RemoveAt(i);
						continue;
					}

					if (col[i].EventList.Length > 0)
					{
						hasEvents = true;
					}

					// Adds a name for every menu, and the branches below may replace it. Menus
					// with the same StyleFolder, compared without regard to case, end up sharing
					// one stylesheet title. For folders "", "x", "" the first loop gives style_1,
					// style_2, style_1, and the matching stylesheets are written only for style_1
					// and style_2.
					stylePairs.Add("ob_em_style_" + styleIndex.ToString());

					// The first menu's stylesheet is written only once a later menu with a
					// different folder shows up. If none does, the code after the loop writes it.
					if (i > 0)
					{
						//rendering styles - begin
						if (col[i - 1].StyleFolder.Trim().ToLower() != col[i].StyleFolder.Trim().ToLower())
						{
							if (!wasStyleRendered)
							{
								if (col[i - 1].StyleFolder != string.Empty)
									writer.WriteLine(writeCSS(((this.ShowEvent == MenuShowEvent.Always ? "" : "alternate ") + "stylesheet"), ArrangePath(col[i - 1].StyleFolder, "style.css"), (this.ShowEvent == MenuShowEvent.Always ? "" : "ob_em_style_" + styleIndex.ToString())));
								else
								{
                                    string href = System.Web.HttpUtility.HtmlEncode(Page.ClientScript.GetWebResourceUrl(this.GetType(), "DrameTec.EasyMenu_Pro.Resources.style.min.css"));
                                    writer.WriteLine(writeCSS(((this.ShowEvent == MenuShowEvent.Always ? "" : "alternate ") + "stylesheet"),
                                    href, (this.ShowEvent == MenuShowEvent.Always ? "" : "ob_em_style_" + styleIndex.ToString())));
								}
							}

							// Looks back at every earlier menu. A case-insensitive folder match
							// reuses that menu's title, so a folder already emitted gets no second
							// link.
							bool renderedPreviously = false;
							for (int j = 0; j < i; j++)
							{
								if (col[j].StyleFolder.ToLower() == col[i].StyleFolder.ToLower())
								{
									renderedPreviously = true;
									stylePairs[i] = stylePairs[j];
								}
							}

							if (!renderedPreviously)
							{
								styleIndex++;
								stylePairs[i] = "ob_em_style_" + styleIndex.ToString();

								if (col[i].StyleFolder != string.Empty)
                                    writer.WriteLine(writeCSS(((this.ShowEvent == MenuShowEvent.Always ? "" : "alternate ") + "stylesheet"), ArrangePath(col[i].StyleFolder, "style.css"), "ob_em_style_" + styleIndex.ToString()));
								else
                                {
                                    string href = System.Web.HttpUtility.HtmlEncode(Page.ClientScript.GetWebResourceUrl(this.GetType(), "DrameTec.EasyMenu_Pro.Resources.style.min.css"));
                                    writer.WriteLine(writeCSS(((this.ShowEvent == MenuShowEvent.Always ? "" : "alternate ") + "stylesheet"), href, "ob_em_style_" + styleIndex.ToString()));
                                }
							}

							wasStyleRendered = true;
						}
						else
						{
							// Same folder as the previous menu, so it takes the previous menu's
							// title and no stylesheet is written.
							stylePairs[i] = stylePairs[i - 1];
						}
						// Brings each menu's index into line with the list after removals, because
						// Render later looks up its stylePairs entry by this index.
						col[i].collectionIndex = i;
						//rendering styles - end
					}

					menusArray += (menusArray.Length == 0 ? "" : ",") + "'ob_em_" + col[i].ID + "'";
					// Maps each "ob_em_" name to that menu's unique rendered ID; ids m1 and m2
					// give 'ob_em_m1':'…','ob_em_m2':'…'.
					uniqueRepMenus += (uniqueRepMenus.Length == 0 ? "" : ",") + "'ob_em_" + col[i].ID + "':'" + col[i].UniqueRenderdMenuID + "'";
                    i++;
				}


				// With one menu, or when every menu shares a folder, a normal stylesheet with no
				// title is added for the first menu's folder, or the embedded CSS when the folder
				// is empty.
				bool hasMultipleStyles = col.Count > 1;

                string stylePath;
				if(!hasMultipleStyles || 
					(hasMultipleStyles && !wasStyleRendered)
					)
				{
					if(col[0].StyleFolder != string.Empty)
						writer.WriteLine(writeCSS("stylesheet", ArrangePath(col[0].StyleFolder, "style.css"),""));
					else
                    {
                        stylePath = System.Web.HttpUtility.HtmlEncode(Page.ClientScript.GetWebResourceUrl(this.GetType(), "DrameTec.EasyMenu_Pro.Resources.style.min.css"));
                        writer.WriteLine(writeCSS("stylesheet", stylePath, ""));
                    }
				}

				// The file name ends with script_version and sits in this menu's EventsScriptPath,
				// even when a different menu has the events.
				if (hasEvents)
				{
                    string path = ArrangePath(EventsScriptPath, "easy_menu_events_" + script_version + ".js");

                    ScriptManagerHelper eventSMH = new ScriptManagerHelper(this);
                    if (eventSMH.IsAjax && this.Page.IsCallback)
                    {
                        eventSMH.RegisterClientScriptInclude(this, "eventScript", path);
                    }
                    else
                    {
                        writer.WriteLine("<script type=\"text/javascript\" language=\"javascript\" src=\"" + path + "\"></script>");
                    }

				}

				// Both branches declare the globals ob_em_Menus and ob_em_MenusUniqueRep. Under
				// AJAX they are registered as a startup script with a key tied to this ID.
				if (!scriptManager.IsAjax)
				{
					writer.Write("<script type=\"text/javascript\" language=\"javascript\">");
					writer.Write("var ob_em_Menus = new Array(" + menusArray + ");");
					writer.Write("var ob_em_MenusUniqueRep = {" + uniqueRepMenus + "};");
					writer.Write("</script>");
				}
                else
                {
                    StringBuilder sb = new StringBuilder();
                    sb.Append("var ob_em_Menus = new Array(" + menusArray + ");");
                    sb.Append("var ob_em_MenusUniqueRep = {" + uniqueRepMenus + "};");
                    scriptManager.RegisterStartupScript(this, "mcScript" + this.ID, sb.ToString(), true);
                }

				// Later menus in the same request see true and skip the shared block.
				Page.Session["ob_em_collectionRendered"] = true;
			}
			#endregion
			
			#region Custom tags stuff
			// The hidden iframe and the div get the menu ID plus "__iframe" and "__underlay" as
			// their IDs and share the menuContainerIframeUnderlay class. They are written only
			// when the menu pops up.
			if (this.ShowEvent != MenuShowEvent.Always)
			{
				writer.Write("<iframe " +
					"id=\"" + this.ID + "__iframe" + "\" " +
					"src=\"javascript:false;\" " +
					"frameBorder=\"0\" " +
					"class=\"menuContainerIframeUnderlay\" " +
					"style=\"display:none;\"" +
					"></iframe>");

				writer.Write("<div " +
					"id=\"" + this.ID + "__underlay" + "\" " +
					"class=\"menuContainerIframeUnderlay\" " +
					"style=\"display:none;\"" +
					"></div>");
			}

			// Setting IsParent correct
			foreach (EasyMenu menu in (EasyMenusCollection)Page.Session["ob_em_easyMenus"])
				foreach (ItemBase c in menu._items)
					if (c is MenuItem)
						foreach (EasyMenu menu1 in (EasyMenusCollection)Page.Session["ob_em_easyMenus"])
							if (menu1.AttachTo == c.ID)
								((MenuItem)c).HasSubmenu = true;

			// The title attribute carries oem metadata with the attach list, HTML-quoted through
			// &quot;. The div starts hidden, and its position depends on ShowEvent.
			writer.Write("<div " +
				"title=\"oem:[{attachto:&quot;" + this.AttachTo.Replace(" ,", ",").Replace(", ", ",").Replace(",", "','") + "&quot;}]\" " +
				"id=\"" + this.ID + "\"" +
				(CSSMenu != string.Empty ? " class=\"" + this.CSSMenu + "\"" : "") +
				" style=\"width:" + this.Width + ";display:none;" +
				(this.ShowEvent == MenuShowEvent.Always ? "position:relative;top:0px;left:0px;" : "position:absolute;") +
				"\">");

			writer.Write("<table class=\"" + this.CSSMenuItemContainer + "\" style=\"width:100%\">");

			if (this.Position == MenuPosition.Horizontal)
			{
				// Horizontal
				writer.Write("<tr>");
			}

			int actCellIndex = 0;
			int cc = 0;
			int divide = 0;

            // Counts every component that is not a MenuSeparator. Each of them then gets an equal
            // share of the width.
            if (this.Position == MenuPosition.Horizontal && this.EqualDivision)
            {
                foreach (ItemBase menuItem in this.Components)
                {
                    if (menuItem.GetType().Name != "MenuSeparator")
                    {
                        divide++;
                    }
                }
            }
			// Invisible components are skipped. Each visible one is rendered to a string first, so
			// its HTML can be put inside a generated cell and an optional link.
			foreach (ItemBase menuItem in this.Components)
			{
				if (menuItem.Visible)
				{
					// The null check stops an unset SelectedItemId from matching a component that
					// has no ID.
					bool selected = this.SelectedItemId == menuItem.ID && menuItem.ID != null;

					if (this.Position == MenuPosition.Vertical)
					{
						writer.Write("<tr>");
					}

					StringWriter sw = new StringWriter();
					HtmlTextWriter tw = new HtmlTextWriter(sw);
					menuItem.RenderControl(tw);
					tw.Flush();

					string controlHTML = sw.ToString();
					// Looks up the class set for the component's runtime type. When there is none,
					// a default CSSClasses is created and added to the collection.
					CSSClasses classes = this.CSSClassesCollection[menuItem.GetType()];

					if (classes == null)
					{
						classes = new CSSClasses();
						this.CSSClassesCollection.Add(classes);
					}

					string tdstyle = "";
                    // Rounded to two decimals: three counted items give 33.33% each, while
                    // separators get 0%.
                    if (this.EqualDivision && this.Position == MenuPosition.Horizontal && divide > 0)
                    {
                        if (menuItem.GetType().Name == "MenuSeparator")
                        {
                            tdstyle = " style=\"width:0%\"";
                        }
                        else
                        {
                            tdstyle = " style=\"width:" + System.Math.Round(100d / divide, 2) + "%\"";
                        }
                    }

					// Per-cell metadata read by the client. AddonAttributes is inserted raw right
					// before nohide, so it must end with a comma for the object literal to stay
					// valid. A selected item that hides the menu gives
					// emtype:"MenuItem",selected:true,nohide:"false". The string is HTML-encoded
					// because it sits in a title attribute.
					string descr = "oem:[{emtype:\"" + menuItem.GetType().Name + "\"," +
                        (selected ? "selected:true," : "") + (menuItem.AddonAttributes != string.Empty ? menuItem.AddonAttributes : "") + "nohide:\"" + (!menuItem.AutoHideMenu).ToString().ToLower() + "\"}]";

					writer.Write(
						"<td" + tdstyle +
						" title=\"" + System.Web.HttpUtility.HtmlEncode(descr) +
						"\" id=\"" + menuItem.ID +
						"\" class=\"" + (selected ? classes.ComponentOver : classes.Component) +
						"\">");

					// Every cell holds an inner table of left corner, icon, content, submenu
					// marker and right corner. With icons on the right, the order of the middle
					// parts is reversed.
					writer.Write("<table class=\"ob_em_mc_table\"><tr>");
					StringBuilder tmpRnd = new StringBuilder(
						"<td title=\"oem:[{emtype:'lrc'}]\" class=\"" +
						(selected ? classes.ComponentLeftRoundCornerCellOver : classes.ComponentLeftRoundCornerCell) +
						"\" ></td>");

					StringBuilder icon = new StringBuilder("<td title=\"oem:[{emtype:'i'}]\" " +
						"class=\"" + (selected ? classes.ComponentIconCellOver : classes.ComponentIconCell) + "\">");

					if (menuItem.Icon != string.Empty)
					{
						icon.Append("<img src=\"" + ArrangePath(IconsFolder, menuItem.Icon) + "\" border=\"0\" />");
					}
					else
					{
						icon.Append("&nbsp;");
					}
					icon.Append("</td>");

					// When icons are on but this component allows none, the content cell spans
					// three columns to take up the missing icon cell.
					StringBuilder content =
						new StringBuilder("<td " +
										  "title=\"oem:[{emtype:'c'}]\" " +
										  (this.UseIcons && !menuItem.AllowsIcon ? "colspan=\"3\"" : "colspan=\"2\"") +
										  " class=\"" + (selected ? classes.ComponentContentCellOver : classes.ComponentContentCell) +
										  "\" >");
					// Only an enabled MenuItem with a Url is wrapped in a link. ResolveUrl turns
					// "~/" paths into application paths.
					if (menuItem is MenuItem && ((MenuItem)menuItem).Url != string.Empty && !((MenuItem)menuItem).Disabled)
					{
						content.Append("<a href=\"" + this.ResolveUrl(((MenuItem)menuItem).Url) + "\"" +
							(((MenuItem)menuItem).UrlTarget != string.Empty ? " target=\"" + ((MenuItem)menuItem).UrlTarget + "\"" : "")
							+ ">");
					}

					content.Append(controlHTML);

					if (menuItem is MenuItem && ((MenuItem)menuItem).Url != string.Empty && !((MenuItem)menuItem).Disabled)
					{
						content.Append("</a>");
					}
					content.Append("</td>");

					string style = "";
                    // HasSubmenu is set just before this loop, for every MenuItem whose ID equals
                    // some registered menu's whole AttachTo string. Separators and items without a
                    // submenu keep the marker cell but hide it.
                    if ((menuItem is MenuItem && !((MenuItem)menuItem).HasSubmenu) || menuItem is MenuSeparator)
                        style = "style=\"display:none;\"";

                    StringBuilder subMenu =
                        new StringBuilder("<td title=\"oem:[{emtype:'m'}]\" " + style + " align=\"right\" >");
					subMenu.Append("<div class=\"" +
						(selected ? classes.ComponentSubMenuCellOver : classes.ComponentSubMenuCell) +
						"\">&nbsp;</div>");
					subMenu.Append("</td>");

					StringBuilder tmp = new StringBuilder(
						"<td title=\"oem:[{emtype:'rrc'}]\" class=\"" +
						(selected ? classes.ComponentRightRoundCornerCellOver : classes.ComponentRightRoundCornerCell) +
						"\" ></td>");

					// The parts were built as separate builders so they can be written in either
					// order based on IconsPosition.
					writer.Write(tmpRnd);
					if (IconsPosition == MenuIconsPosition.Left)
					{
						if (UseIcons)
							writer.Write(icon);

						writer.Write(content);
						writer.Write(subMenu);
					}
					else
					{
						writer.Write(subMenu);
						writer.Write(content);
						if (UseIcons)
							writer.Write(icon);
					}
					writer.Write(tmp);

					writer.Write("</tr>");
					writer.Write("</table>");
					writer.Write("</td>");

					actCellIndex++;
					cc++;

					// A row break goes in after every RepeatColumns visible items, except once cc
					// reaches the component count. With 3 columns and 7 items, the breaks come
					// after the 3rd and 6th items, and the 7th stands alone on the third row.
					if (Position == MenuPosition.Horizontal && RepeatColumns > 1 && actCellIndex == RepeatColumns && cc < Components.Count)
					{
						actCellIndex = 0;
						writer.Write("</tr><tr>");
					}

					if (this.Position == MenuPosition.Vertical)
					{
						writer.Write("</tr>");
					}
				}
			}

			if (this.Position == MenuPosition.Horizontal)
			{
				// Horizontal
				writer.Write("</tr>");
			}

			writer.Write("</table>");

			// Writes an empty div with the ID plus "__itemDes", placed off screen, for item
			// descriptions.
			if (ShowItemDecription)
			{
				writer.Write("<div " +
						 "id=\"" + this.ID + "__itemDes" + "\" " +
							"style='diaplay:none; position:fixed; top:-2000px; padding:7px' " +
							"class='easyMenuItemDescription' " +
							">");
				writer.Write("</div>");
			}


			writer.Write("</div>");
			System.Text.StringBuilder jsStartBlock = new System.Text.StringBuilder();
			// The client code goes into an inline script tag without AJAX. Under AJAX it is
			// collected in jsStartBlock and registered as one startup script.
			if (!scriptManager.IsAjax)
			{
				writer.Write("<script type=\"text/javascript\" language=\"javascript\">");
				writer.Write("var ob_em_" + this.ID + ";");
			}
			else
				jsStartBlock.Append("var ob_em_" + this.ID + ";");

			StringWriter sw1 = new StringWriter();
			HtmlTextWriter writer1 = new HtmlTextWriter(sw1);
			
			// When both Constants flags are true, the generated script first adds a table row with
			// the notice to this menu's table, then builds the menu.
			if (Constants.FirstExpirationDate && Constants.isTrial)
			{
				string id = RandomString(8);

				System.Text.StringBuilder sHTML = new System.Text.StringBuilder();
				sHTML.Append("<div id='" + id + "' style='padding-top:5px; padding-bottom:5px; border: 2px solid #cccccc; height: 60 px; font: 8pt verdana; background-color: #eeeeee; text-align:center;'>");
				sHTML.Append("<a href='http://www.menuvendor.example/'>obout EasyMenu</a><br />");
				sHTML.Append("Evaluation has expired<br />");
				sHTML.Append("<a href='http://www.menuvendor.example/inc/purchase.aspx'>License...</a>");
				sHTML.Append("</div>");

				writer1.Write("var tr=document.createElement('tr');var td=document.createElement('td');td.height='60px';td.align='center';td.id='" + this.ID + "_7r14l';td.name='" + this.ID + "';tr.appendChild(td);td.innerHTML=\"" + sHTML + "\";document.getElementById('" + this.ID + "').firstChild.firstChild.appendChild(tr);");

			} 

			// Arguments are written in a fixed order that must match the parameter order of the
			// client ob_EasyMenu constructor. AttachTo "a , b" becomes "a,b" and then 'a','b'
			// inside the Array. The try/catch around the call silently drops any script error.
			writer1.Write("try{ob_em_" + this.ID + " = new ob_EasyMenu('" + this.ID + "',new Array('" +
				this.AttachTo.Replace(" ,", ",").Replace(", ", ",").Replace(",", "','") + "')," + this.UseIcons.ToString().ToLower() + "," +
				(this.IconsPosition == MenuIconsPosition.Left).ToString().ToLower() + "," +
				this.OffsetHorizontal + "," + this.OffsetVertical + ",");

			// Makes sure at least one class set, for MenuItem, exists before the sets are written
			// as constructor arguments.
			if (CSSClassesCollection.Count == 0)
			{
				CSSClassesCollection.Add(new CSSClasses(typeof(MenuItem)));
			}

			CSSClassesCollection.Render(writer1);

			// Assigning Align to itself runs the setter again, so the corners written next match
			// the chosen alignment. Advanced skips this and sends empty corner names.
			if (Align != MenuAlign.Advanced)
			{
				Align = Align;
			}

			if (Align != MenuAlign.Advanced)
			{
				writer1.Write(",'" + (Align).ToString() + "','" +
					(AlignMenuCorner).ToString() + "','" +
					(AlignElementCorner).ToString() + "'");
			}
			else
			{
				writer1.Write(",'" + (Align).ToString() + "','',''");
			}

			writer1.Write(",'" + (ShowEvent).ToString() + "'");
			writer1.Write("," + ZIndex.ToString());
			// Both flags depend on being inside an async callback, and the second also asks
			// ScriptManagerHelperAJAXPage whether the page is an AJAX page.
			writer1.Write("," + ((scriptManager.IsAjax && scriptManager.IsInAsyncCallback) ? "true" : "false"));
			writer1.Write("," + ((new ScriptManagerHelperAJAXPage(this).IsAJAXPage && scriptManager.IsInAsyncCallback) ? "true" : "false"));
			// Sends the stylesheet title this menu belongs to, the vertical flag, the icons folder
			// and the cleaned event names.
			writer1.Write(",'" + ((ArrayList)Page.Session["ob_em_stylePairs"])[collectionIndex] + "'," + (Position == MenuPosition.Vertical).ToString().ToLower() + ", '" + IconsFolder.Replace("'", "'") + "', ['" + System.Text.RegularExpressions.Regex.Replace(this.EventList, "[^a-zA-Z,]*", "").Replace(",", "','") + "']");
			writer1.Write(",'" + this.UniqueRenderdMenuID + "'");
			writer1.Write("," + (SelectTreeNode ? "true" : "false"));
			writer1.Write("," + DropdownIncrement);
			writer1.Write("," + DropInterval);
			writer1.Write("," + (KeepOpen ? "true" : "false"));
			writer1.Write("," + (RepeatColumns > 1 ? "true" : "false"));
			writer1.Write(",'" + this.ExpandStyle.ToString() + "'");

			// Closes the constructor call and its try/catch.
			writer1.Write(")}catch(ex){}");
			writer1.Flush();

			if (!scriptManager.IsAjax)
			{
				writer.Write(sw1.GetStringBuilder().ToString());
			}
			else
				jsStartBlock.Append(sw1.GetStringBuilder().ToString());

			if (!scriptManager.IsAjax)
			{
				writer.Write("</script>");
			}
			else
			{
				scriptManager.RegisterStartupScript(this, "startScript" + this.ID, jsStartBlock.ToString(), true);
			}
			writer.WriteLine("</div>"); // this fixs focus issue
			#endregion
		}
		#endregion
		
		#region writeCSS
		/// <summary>
		/// Returns a script block that adds a link element at run time, in the head or in the body
		/// when there is no head. Browsers do not apply a stylesheet with rel "alternate
		/// stylesheet" by default.
		/// </summary>
		private string writeCSS(string rel, string href, string title)
		{
			string css = "";
			css += "<script type=\"text/javascript\" language=\"javascript\">\n";
			css += "(function(){\n";
			css += "var head = document.getElementsByTagName('HEAD')[0];\n";
			css += "if(head==null) head = document.body;\n";
			css += "var linkElement = document.createElement('link');\n";
			css += "linkElement.type = 'text/css';\n";
			css += "linkElement.rel = '" + rel + "';\n";
			css += "linkElement.href = '" + href + "';\n";
			// An empty title is left out, which is how the single shared stylesheet is written.
			if (title.Length > 0)
			{
				css += "linkElement.title = '" + title + "';\n";
			}
			css += "head.appendChild(linkElement);\n";
			css += "})();\n";
			css += "</script>\n";
			return css;
		}
		#endregion


		/// <summary>
		/// Writes nothing into the SerializationInfo.
		/// </summary>
		void System.Runtime.Serialization.ISerializable.GetObjectData(System.Runtime.Serialization.SerializationInfo info,
					System.Runtime.Serialization.StreamingContext context)
		{
		}

		/// <summary>
		/// The body is empty, so a deserialized instance has only its field initializers and null
		/// collections; the version string stays empty and DesignMode stays false.
		/// </summary>
		protected EasyMenu(SerializationInfo info, StreamingContext context)
		{
		}
		
		#region ViewState specifics
		// ViewState must be explicitly saved when overrided
		protected override void LoadViewState(object savedState)
		{
			// Expects the Pair made by SaveViewState. First goes to the base class, and Second is
			// the saved submenu data. The base state must be loaded first, because the two
			// deserialize calls below read ViewState keys it restores.
			if (savedState != null)
			{
				Pair statePair = (Pair)savedState;

				base.LoadViewState(statePair.First);
				stateObject = statePair.Second;
				if (stateObject != null)
				{
					ItemsCollectionData.LoadViewState(statePair.Second);
				}
			}
			// Runs even when savedState is null, and then finds no keys and does nothing.
			deserializeCollection();
			deserializeComponentsCSSClassesCollection();
		}
		#endregion

		#region viewstate serialize
		/// <summary>
		/// The XML strings are written into ViewState before base.SaveViewState, so they are part
		/// of the saved base state. The submenu data travels as the second half of the Pair.
		/// </summary>
		protected override object SaveViewState()
		{
			serializeCollection();
			serializeComponentsCSSClassesCollection();

			// Calling this before the two serialize methods would leave the current XML out of the
			// saved state.
			object baseState = base.SaveViewState();

			return new Pair(baseState, stateObject);
		}
		#endregion

		#region Page_Unload
		/// <summary>
		/// Clears the shared keys so the next request starts with an empty menu list and the shared
		/// block is written again.
		/// </summary>
		private void Page_Unload(object sender, EventArgs e)
		{
			Page.Session["ob_em_easyMenus"] = null;
			Page.Session["ob_em_stylePairs"] = null;
			Page.Session["ob_em_collectionRendered"] = null;
		}
		#endregion

		#region ArrangePath
		/// <summary>
		/// Path.Combine puts a backslash between the parts on Windows, and the Replace turns it
		/// into a slash. So "~/emstyles/icons" and "a.png" give "~/emstyles/icons/a.png", which
		/// ResolveUrl maps under the application root. A rooted file argument makes Path.Combine
		/// return just that argument.
		/// </summary>
		private string ArrangePath(string prefix, string file)
		{
            string path = System.IO.Path.Combine(prefix, file);
            path = path.Replace("\\", "/");
            path = this.ResolveUrl(path);
			return path;
		}
		#endregion

		#region RandomString
		/// <summary>
		/// Each character comes from the code 65 plus a random fraction of 26, rounded by
		/// Convert.ToInt32, and the string is lowercased at the end. A new Random with a time-based
		/// seed is made on every call.
		/// </summary>
		private string RandomString(int size)
		{
			StringBuilder builder = new StringBuilder();
			Random random = new Random();
			char ch;
			for (int i = 0; i < size; i++)
			{
				ch = Convert.ToChar(Convert.ToInt32(26 * random.NextDouble() + 65));
				builder.Append(ch);
			}
			return builder.ToString().ToLower();
		}
		#endregion


	}

}
