/*
 * Describes one menu entry whose settings are all stored in ViewState, with each getter supplying
 * a default when its key was never set. AddonAttributes turns three of the settings into a
 * comma-terminated fragment of name:"value" pairs. Serialize and Deserialize copy nine settings to
 * and from the attributes of one XML element. Each constructor overload chains to the one with one
 * fewer argument and then sets one more property.
 */
using System;
using System.Drawing.Design;
using System.Xml;
using System.ComponentModel;
using System.Web.UI.Design;

namespace DrameTec.EasyMenu_Pro
{
	/// <summary>
	/// MenuItem is the primary unit of menu.
	/// </summary>
	[Serializable]
	[ToolboxItem(false)]
	public class MenuItem : ItemBase
	{
		/// <summary>
		/// Text or any client side code to display.
		/// </summary>
		[NotifyParentProperty(true)]
		[Category("Behavior")]
		[DefaultValue("")]
		[Bindable(true)]
		[Description("Text or any client side code to display.")]
		public override string InnerHtml
		{
			get
			{
				// A missing key yields an empty string, so callers can test Length without a null
				// check.
				object s = ViewState["InnerHTML"];
				return (s == null) ? string.Empty : (string)s;
			}
			set
			{ 
				ViewState["InnerHTML"] = value;
			}
		}

		/// <summary>
		/// Text or any client side code to display.
		/// </summary>
		[NotifyParentProperty(true)]
		[Category("Behavior")]
		[DefaultValue("")]
		[Bindable(true)]
		[Description("Text or any client side code to display.")]
		public string ItemDescription
		{
			get
			{
				object s = ViewState["ItemDescription"];
				return (s == null) ? string.Empty : (string)s;
			}
			set
			{ 
				ViewState["ItemDescription"] = value;
			}
		}

		/// <summary>
		/// URL to open when user clicks.
		/// </summary>
		[Editor(typeof(UrlEditor), typeof(UITypeEditor))]
		[Bindable(true)]
		[Category("Behavior")]
		[DefaultValue("")]
		[Description("URL to open when user clicks.")]
		public string Url
		{
			get
			{
				object s = ViewState["Url"];
				return (s == null) ? string.Empty : (string)s;
			}
			set
			{
				ViewState["Url"] = value;
			}
		}
	
		/// <summary>
		/// URL target frame name.
		/// </summary>
		[Bindable(true)]
		[DefaultValue("")]
		[Category("Behavior")]
		[Description("URL target frame name.")]
		public string UrlTarget
		{
			get
			{
				object s = ViewState["UrlTarget"];
				return (s == null) ? string.Empty : (string)s;
			}
			set
			{
				ViewState["UrlTarget"] = value;
			}
		}
		
		/// <summary>
		/// Client side code to run when user clicks.
		/// </summary>
		[Bindable(true)]
		[DefaultValue("")]
		[Category("Behavior")]
		[Description("Client side code to run when user clicks.")]
		public string OnClientClick
		{
			get
			{
				object s = ViewState["OnClientClick"];
				return (s == null) ? string.Empty : (string)s;
			}
			set
			{
				ViewState["OnClientClick"] = value;
			}
		}
		
		/// <summary>
		/// If the menu should hide upon clicking this item or not.
		/// </summary>
		[Bindable(true)]
		[DefaultValue(true)]
		[Category("Behavior")]
		[Description("If the menu should hide upon clicking this item or not.")]
		public override bool AutoHideMenu
		{
			get
			{
				object s = ViewState["AutoHideMenu"];
				// An unset item reports true, so clicking it hides the menu unless this is turned
				// off.
				return (s == null) ? true : (bool)s;
			}
			set
			{
				ViewState["AutoHideMenu"] = value;
			}
		}

		
		/// <summary>
		/// If the item is disabled or not.
		/// </summary>
		[NotifyParentProperty(true)]
		[Bindable(true)]
		[DefaultValue(false)]
		[Category("Behavior")]
		[Description("If the item is disabled or not.")]
		public bool Disabled
		{
			get
			{
				object s = ViewState["Disabled"];
				// When unset the item counts as enabled; both AddonAttributes and the designer
				// preview read this flag.
				return (s == null) ? false : (bool)s;
			}
			set
			{
				ViewState["Disabled"] = value;
			}
		}

		public override string AddonAttributes
		{
			get
			{
				// Each part ends in a comma, and empty parts add nothing. For example,
				// OnClientClick go() on a disabled item with no description gives
				// OnClientClick:"go()",disabled:"disabled", while an item with none of the three
				// gives an empty string.
				return (OnClientClick.Length > 0 ? "OnClientClick:\"" +  OnClientClick.Replace("'", "'") + "\"," : string.Empty) 
					 + (Disabled ? "disabled:\"disabled\"," : "")
					 + (ItemDescription.Length > 0 ? "description:\"" +  ItemDescription + "\"," : string.Empty);		
			}
		}
		/// <summary>
		/// Image to show near the MenuItem.
		/// </summary>
		[Editor(typeof(UrlEditor), typeof(UITypeEditor))]
		[Bindable(true)]
		[Category("Appearance")]
		[DefaultValue("")]
		[Description("Image to show near the MenuItem.")]
		public override string Icon
		{
			get
			{
				// When AllowsIcon is false the stored icon is kept but hidden, so reading Icon,
				// including inside Serialize, returns an empty string.
				if(AllowsIcon)
				{
					object s = ViewState["Icon"];
					return (s == null) ? string.Empty : (string)s;
				}
				return string.Empty;
			}
			set
			{
				ViewState["Icon"] = value;
			}
		}
		
		/// <summary>
		/// If this item allows an icon to be shown near it.
		/// </summary>
		[Bindable(true)]
		[DefaultValue(true)]
		[Category("Appearance")]
		[Description("If this item allows an icon to be shown near it.")]
		public override bool AllowsIcon
		{
			get
			{
				object s = ViewState["AllowsIcon"];
				// Defaults to true, so an item shows its stored Icon unless this is set to false.
				return (s == null) ? true : (bool)s;
			}
			set
			{
				ViewState["AllowsIcon"] = value;
			}
		}

		internal bool HasSubmenu
		{
			get{
				// Defaults to false, and only code inside this assembly can set it; Serialize does
				// not write it.
				object s = ViewState["HasSubmenu"];
				return (s == null) ? false : (bool)s;
			}
			set{
				ViewState["HasSubmenu"] = value;
			}
		}

		public MenuItem() : base()
		{
		}

		public MenuItem(string id) : this()
		{
			this.ID = id;
		}
		/// <summary>
		/// Each overload runs the one with one fewer argument first, so properties are set in
		/// parameter order.
		/// </summary>
		public MenuItem(string id, string InnerHtml) : this(id)
		{
			this.InnerHtml = InnerHtml;
		}
		public MenuItem(string id, string InnerHtml, string Icon) : this(id, InnerHtml)
		{
			this.Icon = Icon; 
		}
		public MenuItem(string id, string InnerHtml, string Icon, string Url) : this(id, InnerHtml, Icon)
		{
			this.Url = Url;
		}
		public MenuItem(string id, string InnerHtml, string Icon, string Url, string UrlTarget) : this(id, InnerHtml, Icon, Url)
		{
			this.UrlTarget = UrlTarget;
		}
		public MenuItem(string id, string InnerHtml, string Icon, string Url, string UrlTarget, string OnClientClick) : this(id, InnerHtml, Icon, Url, UrlTarget)
		{
			this.OnClientClick = OnClientClick;
		}
		public MenuItem(string id, string InnerHtml, string Icon, string Url, string UrlTarget, string OnClientClick, bool AllowsIcon) : this(id, InnerHtml, Icon, Url, UrlTarget, OnClientClick)
		{
			this.AllowsIcon = AllowsIcon;
		}
		#region Serialization XML
		public override void Serialize(ref XmlElement parentNode)
		{
			// Writes nine attributes; Disabled and HasSubmenu are not among them. AllowsIcon and
			// AutoHideMenu are written as True or False.
			parentNode.SetAttribute("ID", ID);
			parentNode.SetAttribute("InnerHtml",InnerHtml);
			parentNode.SetAttribute("Icon", Icon);
			parentNode.SetAttribute("Url",Url);
			parentNode.SetAttribute("UrlTarget",UrlTarget);
			parentNode.SetAttribute("OnClientClick", OnClientClick);
			parentNode.SetAttribute("AllowsIcon",AllowsIcon.ToString());
			parentNode.SetAttribute("AutoHideMenu",AutoHideMenu.ToString());
			parentNode.SetAttribute("Description",ItemDescription);
		}

		public override void Deserialize(XmlElement parentNode)
		{
			// Expects every attribute that Serialize writes. A missing attribute reads as an empty
			// string, which leaves string settings empty but makes bool.Parse throw for AllowsIcon
			// or AutoHideMenu.
			ID = parentNode.GetAttribute("ID");
			InnerHtml = parentNode.GetAttribute("InnerHtml");
			// Icon is stored before AllowsIcon is restored, and the order does not matter because
			// the setter ignores AllowsIcon.
			Icon = parentNode.GetAttribute("Icon");
			Url = parentNode.GetAttribute("Url");
			UrlTarget = parentNode.GetAttribute("UrlTarget");
			OnClientClick = parentNode.GetAttribute("OnClientClick");
			AllowsIcon = bool.Parse(parentNode.GetAttribute("AllowsIcon"));
			AutoHideMenu = bool.Parse(parentNode.GetAttribute("AutoHideMenu"));
			ItemDescription = parentNode.GetAttribute("Description");
		}
		#endregion
	}
}
