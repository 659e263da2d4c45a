/*
 * Renders a two-column splitter: a table with a left panel, a divider cell and a right panel, plus
 * a hidden resize bar and a script that builds a client-side object from the control's settings.
 * Every setting is a ViewState-backed property whose getter supplies a default when nothing is
 * stored. Scroll offsets make a round trip across postbacks: OnPreRender writes the twelve scroll
 * fields into hidden form fields, LoadPostData parses the posted values back into the same fields,
 * and Render passes them to the client object. The two panels are created lazily, added as child
 * controls in OnInit, and rendered inside their table cells in Render. When the script-manager
 * helper reports AJAX, scripts are registered as startup scripts; otherwise they are written
 * inline.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;

namespace DrameTec.Splitter2
{
	/// <summary>
	/// Creates standard splitter control
	/// </summary>
	[ToolboxData("<{0}:Splitter runat=server>\n<LeftPanel>\n<Content>\n...left panel content here...\n</Content>\n</LeftPanel>\n<RightPanel>\n<Content>\n...right panel content here...\n</Content>\n</RightPanel></{0}:Splitter>")]
	[Designer(typeof(DrameTec.Splitter2.Design.VerticalDesigner))]
	[ToolboxBitmap(typeof(Splitter), "Splitter.bmp")]
	[ParseChildren(true)]
	[PersistChildren(false)]
	public class Splitter : System.Web.UI.Control, System.Web.UI.INamingContainer, System.Web.UI.IPostBackDataHandler
	{
		#region Class Members
		/// <summary>
		/// Cache for the ClientID override. String.Empty means "not computed yet". The first read
		/// fills it, and later reads return the cached value even if ID changes afterwards.
		/// </summary>
		private string _ClientID = String.Empty;
		#endregion
		
		#region Properties
#region Utils

		/// <summary>
		/// Scroll offsets in pixels for the header, content and footer areas of two panel groups,
		/// "1" and "2". They start at zero on every request. LoadPostData fills them from hidden
		/// fields when RememberScrollPosition is true. OnPreRender writes them back into those
		/// hidden fields, and Render emits them with group 1 first.
		/// </summary>
		int _1HeaderScrollX = 0;
		int _1HeaderScrollY = 0;

		int _1ContentScrollX = 0;
		int _1ContentScrollY = 0;

		int _1FooterScrollX = 0;
		int _1FooterScrollY = 0;

		int _2HeaderScrollX = 0;
		int _2HeaderScrollY = 0;

		int _2ContentScrollX = 0;
		int _2ContentScrollY = 0;

		int _2FooterScrollX = 0;
		int _2FooterScrollY = 0;

		#endregion


		//leftpanel
		/// <summary>
		/// Left panel
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public SplitterPanel LeftPanel
		{
			get
			{
				// The panel is created on first access and stored in ViewState. Later reads in the
				// same request return that same instance, so OnInit, Render and property setters
				// all work on one object.
				if (ViewState["LeftPanel"] == null)
				{
					ViewState["LeftPanel"] = new SplitterPanel(enumSplitterPanelType.LeftP);
				}
				return (SplitterPanel)ViewState["LeftPanel"];
			}
		}

		//rightpanel
		/// <summary>
		/// Right panel
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public SplitterPanel RightPanel
		{
			get
			{
				// Same lazy creation as LeftPanel, but under its own key and with the RightP panel
				// type.
				if (ViewState["RightPanel"] == null)
				{
					ViewState["RightPanel"] = new SplitterPanel(enumSplitterPanelType.RightP);
				}
				return (SplitterPanel)ViewState["RightPanel"];
			}
		}

		//width
		/// <summary>
		/// Width of the whole splitter
		/// </summary>
		[Category("Splitter settings")]
		[Description("Width of the whole splitter.")]
		[DefaultValue(-1)]
		[Bindable(true)]
		public int Width
		{
            // A stored value of -1 (the default) or any other negative number makes Render pass
            // null to the client object instead of a pixel width.
            get { object _width = ViewState["Width"]; return (_width != null) ? (int)_width : -1; }
			set { ViewState["Width"] = value; }
		}

		/// <summary>
		/// Height of the footer
		/// </summary>
        [Category("Splitter settings")]
        [Description("Height of the footer below splitter.")]
        [DefaultValue(0)]
        [Bindable(true)]
        public int FooterHeight
        {
            // Negative values can be stored but are read back as 0. For example, storing -5 yields
            // 0, and storing 20 yields 20.
            get { object _height = ViewState["FooterHeight"]; return ((_height != null) && ((int)_height >= 0)) ? (int)_height : 0; }
            set { ViewState["FooterHeight"] = value; }
        }

		/// <summary>
		/// Number of days to keep splitter position
		/// </summary>
        [Category("Splitter settings")]
        [Description("Number of days to keep splitter position in cookie.")]
        [DefaultValue(2)]
        [Bindable(true)]
        public int CookieDays
        {
            // When nothing is stored, the getter returns 30. That value is passed unchanged to the
            // client object as the cookie lifetime argument.
            get { object _days = ViewState["CookieDays"]; return (_days != null) ? (int)_days : 30; }
			set { ViewState["CookieDays"] = value; }
		}

		//CSS class- panel
		/// <summary>
		/// CSS class to be applied to Splitter panel
		/// </summary>
		[Category("Splitter appearance")]
		[Description("CSS class name for panel.")]
		[DefaultValue("")]
		[Bindable(true)]
		public string CSSPanel
		{
            // An empty string is the "not set" value. Render omits the class attribute for any CSS
            // property that is empty, and the same pattern applies to every CSS property below.
            get { string _value = (string)ViewState["CSSPanel"]; return (_value != null) ? _value : String.Empty; }
			set { ViewState["CSSPanel"] = value; }
		}

		//CSS class- leftPanel
		/// <summary>
		/// CSS class to be applied to Left panel
		/// </summary>
		[Category("Splitter appearance")]
		[Description("CSS class name for left panel.")]
		[DefaultValue("")]
		[Bindable(true)]
		public string CSSLeftPanel
		{
            get { string _value = (string)ViewState["CSSLeftPanel"]; return (_value != null) ? _value : String.Empty; }
			set { ViewState["CSSLeftPanel"] = value; }
		}

		//CSS class- leftPanelHeader
		/// <summary>
		/// CSS class to be applied to Left panel header
		/// </summary>
		[Category("Splitter appearance")]
		[Description("CSS class name for left panel header.")]
		[DefaultValue("")]
		[Bindable(true)]
		public string CSSLeftPanelHeader
		{
			get {string _value = (string)ViewState["CSSLeftPanelHeader"]; return (_value != null)? _value : String.Empty;}
			set {ViewState["CSSLeftPanelHeader"] = value;}
		}

		//CSS class- leftPanelContent
/// <summary>
/// CSS class to be applied to Left panel content
/// </summary>
[Category("Splitter appearance")]
[Description("CSS class name for left panel content.")]
[DefaultValue("")]
[Bindable(true)]
public string CSSLeftPanelContent
{
	get {string _value = (string)ViewState["CSSLeftPanelContent"]; return (_value != null)? _value : String.Empty;}
	set {ViewState["CSSLeftPanelContent"] = value;}
}

		//CSS class- leftPanelFooter
/// <summary>
/// CSS class to be applied to Left panel footer
/// </summary>
[Category("Splitter appearance")]
[Description("CSS class name for left panel footer.")]
[DefaultValue("")]
[Bindable(true)]
public string CSSLeftPanelFooter
{
	get {string _value = (string)ViewState["CSSLeftPanelFooter"]; return (_value != null)? _value : String.Empty;}
	set {ViewState["CSSLeftPanelFooter"] = value;}
}

		//CSS class- rightPanel
/// <summary>
/// CSS class to be applied to Right panel
/// </summary>
[Category("Splitter appearance")]
[Description("CSS class name for right panel.")]
[DefaultValue("")]
[Bindable(true)]
public string CSSRightPanel
{
	get {string _value = (string)ViewState["CSSRightPanel"]; return (_value != null)? _value : String.Empty;}
	set {ViewState["CSSRightPanel"] = value;}
}

		//CSS class- rightPanelHeader
/// <summary>
/// CSS class to be applied to Right panel header
/// </summary>
[Category("Splitter appearance")]
[Description("CSS class name for right panel header.")]
[DefaultValue("")]
[Bindable(true)]
public string CSSRightPanelHeader
{
	get {string _value = (string)ViewState["CSSRightPanelHeader"]; return (_value != null)? _value : String.Empty;}
	set {ViewState["CSSRightPanelHeader"] = value;}
}

		//CSS class- rightPanelContent
/// <summary>
/// CSS class to be applied to Right panel content
/// </summary>
[Category("Splitter appearance")]
[Description("CSS class name for right panel content.")]
[DefaultValue("")]
[Bindable(true)]
public string CSSRightPanelContent
{
	get {string _value = (string)ViewState["CSSRightPanelContent"]; return (_value != null)? _value : String.Empty;}
	set {ViewState["CSSRightPanelContent"] = value;}
}

		//CSS class- rightPanelFooter
/// <summary>
/// CSS class to be applied to Right panel footer
/// </summary>
[Category("Splitter appearance")]
[Description("CSS class name for right panel footer.")]
[DefaultValue("")]
[Bindable(true)]
public string CSSRightPanelFooter
{
	get {string _value = (string)ViewState["CSSRightPanelFooter"]; return (_value != null)? _value : String.Empty;}
	set {ViewState["CSSRightPanelFooter"] = value;}
}

		//CSS class- divider
/// <summary>
/// CSS class to be applied to Divider
/// </summary>
[Category("Splitter appearance")]
[Description("CSS class name for divider.")]
[DefaultValue("")]
[Bindable(true)]
public string CSSDivider
{
	get {string _value = (string)ViewState["CSSDivider"]; return (_value != null)? _value : String.Empty;}
	set {ViewState["CSSDivider"] = value;}
}

		//CSS class- resizeBar
/// <summary>
/// CSS class to be applied to Resize bar
/// </summary>
[Category("Splitter appearance")]
[Description("CSS class name for resize bar.")]
[DefaultValue("")]
[Bindable(true)]
public string CSSResizeBar
{
	get {string _value = (string)ViewState["CSSResizeBar"]; return (_value != null)? _value : String.Empty;}
	set {ViewState["CSSResizeBar"] = value;}
}

		//CSS class- collapseButtonLeft
		/// <summary>
		/// CSS class to be applied to Left collapse image
		/// </summary>
		[Category("Splitter appearance")]
		[Description("CSS class name for left collapse image.")]
		[DefaultValue("")]
		[Bindable(true)]
		public string CSSCollapseLeft
		{
			get {string _value = (string)ViewState["CSSCollapseLeft"]; return (_value != null)? _value : String.Empty;}
			set {ViewState["CSSCollapseLeft"] = value;}
		}

		//CSS class- collapseButtonRight
		/// <summary>
		/// CSS class to be applied to Right collapse image
		/// </summary>
		[Category("Splitter appearance")]
		[Description("CSS class name for right collapse image.")]
		[DefaultValue("")]
		[Bindable(true)]
		public string CSSCollapseRight
		{
			get {string _value = (string)ViewState["CSSCollapseRight"]; return (_value != null)? _value : String.Empty;}
			set {ViewState["CSSCollapseRight"] = value;}
		}

		//CSS path
		/// <summary>
		/// Full path to the CSS file
		/// </summary>
		[Category("Splitter appearance")]
		[Description("Full path to CSS file.")]
		[DefaultValue("")]
		[Bindable(true)]
		public string CSSPath
		{
            // When StyleFolder is set, Render overwrites this property with the resolved style.css
            // URL. An empty value makes Render inline the built-in stylesheet instead of writing a
            // link tag.
            get { string _value = (string)ViewState["CSSPath"]; return (_value != null) ? _value : String.Empty; }
			set { ViewState["CSSPath"] = value; }
		}


		//CSS folder
		/// <summary>
		/// Full path to the folder that contains the splitter style (CSS file and style resources)
		/// </summary>
        [Category("Splitter appearance")]
		[Description("Path to folder with splitter style.")]
		[DefaultValue("")]
		[Bindable(true)]
		public string StyleFolder
		{
			// A non-empty folder makes Render ignore every CSSxxx class property and use fixed
			// class names. It also makes Render load style.css from this folder.
			get {string _value = (string)ViewState["StyleFolder"]; return (_value != null)? _value : "";}
			set {ViewState["StyleFolder"] = value;}
		}

		//IsResizable
		/// <summary>
		/// When true, the splitter is resizable.
		/// </summary>
        [Category("Splitter settings")]
		[Description("When true, the splitter is resizable.")]
		[DefaultValue(true)]
		[Bindable(true)]
		public bool IsResizable
		{
			// Besides being passed to the client object, this value picks the cursor for the
			// divider cell and the resize bar: "e-resize" when true, "auto" when false.
			get {object _isResizable = ViewState["IsResizable"]; return (_isResizable != null)? (bool)_isResizable : true;}
			set {ViewState["IsResizable"] = value;}
		}

		//LiveResize
		/// <summary>
		/// When true, the splitter will be able to resize live on splitter separator moving.
		/// </summary>
        [Category("Splitter settings")]
        [Description("When true, the panels will be able to resize on splitter separator moving.")]
        [DefaultValue(false)]
        [Bindable(true)]
		public bool LiveResize
		{
			// Written to the client object as a bare true/false literal.
			get {object _liveResize = ViewState["LiveResize"]; return (_liveResize != null)? (bool)_liveResize : false;}
			set {ViewState["LiveResize"] = value;}
		}
		
		//PanelResizable
		/// <summary>
        /// Specifies which panel should be resized when the window is resizing.
		/// </summary>
		[Category("Splitter settings")]
        [Description("Specify which panel should be resized when the window is resizing.  Accepted values are left, right.")]
        [DefaultValue("VerticalPanelResizableType.right")]
        [Bindable(true)]
        public VerticalPanelResizableType PanelResizable
		{
			// Render writes the enum value's name in double quotes, for example "right". The
			// client script therefore receives the member name, not its number.
			get {return (ViewState["PanelResizable"] == null)? VerticalPanelResizableType.right : (VerticalPanelResizableType)ViewState["PanelResizable"];}
			set {ViewState["PanelResizable"] = value;}
		}

        //HideBeforeLoad
        /// <summary>
        /// Specifies which panels to hide before Splitter is initialized
        /// </summary>
        [Category("Splitter settings")]
        [Description("Specify which panels to hide before splitter is initialized.  Accepted values are none, both, left, right.")]
        [DefaultValue("VerticalHideBeforeLoadType.both")]
        [Bindable(true)]
        public VerticalHideBeforeLoadType HideBeforeLoad
        {
            // Render maps the value to a hidden style: both hides the whole table, left hides only
            // the left div, right hides only the right div. Any other value hides nothing on the
            // server side.
            get { return (ViewState["HideBeforeLoad"] == null) ? VerticalHideBeforeLoadType.both : (VerticalHideBeforeLoadType)ViewState["HideBeforeLoad"]; }
            set { ViewState["HideBeforeLoad"] = value; }
        }

		//RememberScrollPosition
		/// <summary>
		/// When true, the splitter panels are keeping their scroll position after postback.
		/// </summary>
		[Category("Splitter settings")]
		[Description("When true, the splitter panels are keeping their scroll position after postback.")]
		[DefaultValue(false)]
		[Bindable(true)]
		public bool RememberScrollPosition
		{
			// Gates both ends of the scroll round trip: hidden fields are registered in
			// OnPreRender and posted values are read in LoadPostData only when this is true. The
			// twelve offsets are still passed to the client object either way.
			get {object _rememberScrollPosition = ViewState["RememberScrollPosition"]; return (_rememberScrollPosition != null)? (bool)_rememberScrollPosition : false;}
			set {ViewState["RememberScrollPosition"] = value;}
		}

		//SynchronizeScroll
		/// <summary>
		/// When true, the left content scroll is synchronized with the right content scroll.
		/// </summary>
		[Category("Splitter settings")]
		[Description("When true, the left content scroll is synchronized with the right content scroll.")]
		[DefaultValue(false)]
		[Bindable(true)]
		public bool SynchronizeScroll
		{
			get { object _syncroniseScroll = ViewState["SynchronizeScroll"]; return (_syncroniseScroll != null) ? (bool)_syncroniseScroll : false; }
			set {ViewState["SynchronizeScroll"] = value;}
		}
		
		//CollapsePanel
		/// <summary>
		/// Specifies wich panel to collapse.
		/// </summary>
		[Category("Splitter settings")]
		[Description("Specify wich panel to collapse.  Accepted values are none, left, right.")]
		[DefaultValue("VerticalCollapsePanelType.none")]
		[Bindable(true)]
		public VerticalCollapsePanelType CollapsePanel
		{
			// Chooses what the divider cell contains in Render. The left and right values produce
			// a collapse image plus its mousedown wiring; none produces a non-breaking space.
			get {return (ViewState["CollapsePanel"] == null)? VerticalCollapsePanelType.none : (VerticalCollapsePanelType)ViewState["CollapsePanel"];}
			set {ViewState["CollapsePanel"] = value;}
		}

		//CollapseLeftTooltip
		/// <summary>
		/// Collapsing left image tooltip
		/// </summary>
		[Category("Splitter appearance")]
		[Description("The collapsing left image tooltip")]
		[DefaultValue("Collapse the left panel")]
		[Bindable(true)]
		public string CollapseLeftTooltip
		{
			// The four tooltip strings are placed inside single-quoted script literals in the
			// tooltip argument. The collapse tooltips also become the alt text of the divider
			// image.
			get {string _collapseLeftTooltip = (string)ViewState["CollapseLeftTooltip"]; return (_collapseLeftTooltip != null)? _collapseLeftTooltip : "Collapse the left panel";}
			set {ViewState["CollapseLeftTooltip"] = value;}
		}
		
		//CollapseRightTooltip
		/// <summary>
		/// Collapsing right image tooltip
		/// </summary>
		[Category("Splitter appearance")]
		[Description("The collapsing right image tooltip")]
		[DefaultValue("Collapse the right panel")]
		[Bindable(true)]
		public string CollapseRightTooltip
		{
			get {string _collapseRightTooltip = (string)ViewState["CollapseRightTooltip"]; return (_collapseRightTooltip != null)? _collapseRightTooltip : "Collapse the right panel";}
			set {ViewState["CollapseRightTooltip"] = value;}
		}
		
		//ExpandLeftTooltip
		/// <summary>
		/// Expanding left image tooltip
		/// </summary>
        [Category("Splitter appearance")]
        [Description("The expanding left image tooltip")]
        [DefaultValue("Expand the left panel")]
        [Bindable(true)]
        public string ExpandLeftTooltip
		{
			get {string _expandLeftTooltip = (string)ViewState["ExpandLeftTooltip"]; return (_expandLeftTooltip != null)? _expandLeftTooltip : "Expand the left panel";}
			set {ViewState["ExpandLeftTooltip"] = value;}
		}
		
		//ExpandRightTooltip
		/// <summary>
		/// Expanding right image tooltip
		/// </summary>
		[Category("Splitter appearance")]
		[Description("The expanding right image tooltip")]
		[DefaultValue("Expand the right panel")]
		[Bindable(true)]
		public string ExpandRightTooltip
		{
			get {string _expandRightTooltip = (string)ViewState["ExpandRightTooltip"]; return (_expandRightTooltip != null)? _expandRightTooltip : "Expand the right panel";}
			set {ViewState["ExpandRightTooltip"] = value;}
		}

		//OnSplitterResize
		/// <summary>
		/// The name of the client event for the splitter resize
		/// </summary>
		[Category("Splitter settings")]
		[Description("The name of the client event for the splitter resize.")]
		[DefaultValue("ob_spl_OnSplitterResize")]
		[Bindable(true)]
		public string OnSplitterResize
		{
			// These three names are written into the event map argument of the client object. Each
			// is a single-quoted string keyed by the event name.
			get {string _onSplitterResize = (string)ViewState["OnSplitterResize"]; return (_onSplitterResize != null)? _onSplitterResize : "ob_spl_OnSplitterResize";}
			set {ViewState["OnSplitterResize"] = value;}
		}

		//OnSplitterInitEnd
		/// <summary>
		/// The name of the client event for the splitter init end
		/// </summary>
		[Category("Splitter settings")]
		[Description("The name of the client event for the splitter init end.")]
		[DefaultValue("ob_spl_OnSplitterInitEnd")]
		[Bindable(true)]
		public string OnSplitterInitEnd
		{
			get {string _onSplitterInitEnd = (string)ViewState["OnSplitterInitEnd"]; return (_onSplitterInitEnd != null)? _onSplitterInitEnd : "ob_spl_OnSplitterInitEnd";}
			set {ViewState["OnSplitterInitEnd"] = value;}
		}

		//OnSplitterCollapseExpand
		/// <summary>
		/// The name of the client event for the splitter collapse/expand event
		/// </summary>
		[Category("Splitter settings")]
		[Description("The name of the client event for the splitter collapse/expand event.")]
		[DefaultValue("ob_spl_OnSplitterCollapseExpand")]
		[Bindable(true)]
		public string OnSplitterCollapseExpand
		{
			get {string _onSplitterCollapseExpand = (string)ViewState["OnSplitterCollapseExpand"]; return (_onSplitterCollapseExpand != null)? _onSplitterCollapseExpand : "ob_spl_OnSplitterCollapseExpand";}
			set {ViewState["OnSplitterCollapseExpand"] = value;}
		}
		
		/// <summary>
		/// Override control client ID
		/// </summary>
		public override string ClientID
        {
            // The client id is computed once and cached in _ClientID. Without an ID it becomes
            // "spl" plus the base client id. With an ID it is exactly that ID, with no
            // naming-container prefix. The table id, the global script variable name and the
            // hidden field names are all derived from this value.
            get
            {
                if (_ClientID == String.Empty)
                {
                   if(base.ID == null)
                    {
                        this._ClientID = "spl" + base.ClientID;
                    }
                    else
                    {
                        this._ClientID = base.ID;
                    }
                        
                }
                return this._ClientID;
            }
        }
		
		/// <summary>
		/// Override control unique ID
		/// </summary>
        public override string UniqueID
		{
			// Returns the framework's unique ID unchanged, so postback data keys keep the normal
			// naming-container form.
			get {return base.UniqueID;}
        }
		#endregion

		/// <summary>
		/// Class constructor
		/// </summary>
		public Splitter()
        {
            
        }

		#region ControlLifeStages
		/// <summary>
		/// Add LeftPanel and RightPanel as control's children
		/// </summary>
		protected override void OnInit(EventArgs e)
		{
			// Adds both panels as children so they take part in the page lifecycle and can be
			// rendered by Render. Any exception from Add is swallowed, and initialisation
			// continues.
			try{this.Controls.Add(this.LeftPanel);}
			catch (Exception) {}

			try{this.Controls.Add(this.RightPanel);}
			catch (Exception) {}
			
		    // The base call runs after the panels are added, so Init handlers see the children
		    // already in place.
		    base.OnInit(e);
		}

		#region PreRender
		/// <summary>
		/// Render scroll position hidden fields and register Control script
		/// </summary>
		protected override void OnPreRender(EventArgs e)
		{
			
			// The base pre-render step runs first. The hidden fields below then take the scroll
			// values that LoadPostData may have set on this request.
			base.OnPreRender (e);
			
			if (RememberScrollPosition)
			{
				// Field names follow the pattern "h_" + ClientID + suffix. For ClientID "spl1" the
				// first one is "h_spl1_1HeaderX". LoadPostData reads these exact keys, so a change
				// on either side must be mirrored on the other.
				this.Page.ClientScript.RegisterHiddenField("h_" + this.ClientID + "_1HeaderX", _1HeaderScrollX.ToString());
				this.Page.ClientScript.RegisterHiddenField("h_" + this.ClientID + "_1HeaderY", _1HeaderScrollY.ToString());

				this.Page.ClientScript.RegisterHiddenField("h_" + this.ClientID + "_1ContentX", _1ContentScrollX.ToString());
				this.Page.ClientScript.RegisterHiddenField("h_" + this.ClientID + "_1ContentY", _1ContentScrollY.ToString());

				this.Page.ClientScript.RegisterHiddenField("h_" + this.ClientID + "_1FooterX", _1FooterScrollX.ToString());
				this.Page.ClientScript.RegisterHiddenField("h_" + this.ClientID + "_1FooterY", _1FooterScrollY.ToString());

				this.Page.ClientScript.RegisterHiddenField("h_" + this.ClientID + "_2HeaderX", _2HeaderScrollX.ToString());
				this.Page.ClientScript.RegisterHiddenField("h_" + this.ClientID + "_2HeaderY", _2HeaderScrollY.ToString());

				this.Page.ClientScript.RegisterHiddenField("h_" + this.ClientID + "_2ContentX", _2ContentScrollX.ToString());
				this.Page.ClientScript.RegisterHiddenField("h_" + this.ClientID + "_2ContentY", _2ContentScrollY.ToString());

				this.Page.ClientScript.RegisterHiddenField("h_" + this.ClientID + "_2FooterX", _2FooterScrollX.ToString());
				this.Page.ClientScript.RegisterHiddenField("h_" + this.ClientID + "_2FooterY", _2FooterScrollY.ToString());
			}

			// Registering the control makes the framework call LoadPostData on the next postback,
			// even though no form field is named after this control's UniqueID.
			Page.RegisterRequiresPostBack(this);
		}
		#endregion
		#endregion

        #region Render
        /// <summary>
        /// Renders the control to the specified HTML writer.
        /// </summary>
        /// <param name="writer">The <see cref="T:System.Web.UI.HtmlTextWriter"/> object that receives the control content.</param>
        protected override void Render(System.Web.UI.HtmlTextWriter writer)
		{
		    
             // Each non-empty class name becomes a ready-made attribute. For example, CSSPanel
             // "box" gives class="box", and an empty value gives "", so no attribute is written.
             string _CSSPanel            = (CSSPanel           == string.Empty) ? "" : "class=\"" + CSSPanel           + "\"";
                
             string _CSSLeftPanel        = (CSSLeftPanel       == string.Empty) ? "" : "class=\"" + CSSLeftPanel       + "\"";
             string _CSSLeftPanelHeader  = (CSSLeftPanelHeader == string.Empty) ? "" : "class=\"" + CSSLeftPanelHeader + "\"";
             string _CSSLeftPanelContent = (CSSLeftPanelContent== string.Empty) ? "" : "class=\"" + CSSLeftPanelContent+ "\"";
             string _CSSLeftPanelFooter  = (CSSLeftPanelFooter == string.Empty) ? "" : "class=\"" + CSSLeftPanelFooter + "\"";

             string _CSSRightPanel        = (CSSRightPanel       == string.Empty) ? "" : "class=\"" + CSSRightPanel       + "\"";
             string _CSSRightPanelHeader  = (CSSRightPanelHeader == string.Empty) ? "" : "class=\"" + CSSRightPanelHeader + "\"";
             string _CSSRightPanelContent = (CSSRightPanelContent== string.Empty) ? "" : "class=\"" + CSSRightPanelContent+ "\"";
             string _CSSRightPanelFooter  = (CSSRightPanelFooter == string.Empty) ? "" : "class=\"" + CSSRightPanelFooter + "\"";

             string _CSSDivider           = (CSSDivider          == string.Empty) ? "" : "class=\"" + CSSDivider          + "\"";
             string _CSSResizeBar         = (CSSResizeBar        == string.Empty) ? "" : "class=\"" + CSSResizeBar        + "\"";

             string _CSSCollapseLeft      = (CSSCollapseLeft     == string.Empty) ? "" : "class=\"" + CSSCollapseLeft     + "\"";
             string _CSSCollapseRight     = (CSSCollapseRight    == string.Empty) ? "" : "class=\"" + CSSCollapseRight    + "\"";


             // Each URL becomes a quoted literal, or null when empty, and the three are joined
             // into a script array. For example, only ContentUrl "a.aspx" set gives
             // [null,"a.aspx",null].
             string _ProvideLeft          = (LeftPanel.HeaderUrl == string.Empty) ? "null" : "\"" + LeftPanel.HeaderUrl + "\"";
             string _ProvideMiddle        = (LeftPanel.ContentUrl== string.Empty) ? "null" : "\"" + LeftPanel.ContentUrl+ "\"";
             string _ProvideRight         = (LeftPanel.FooterUrl == string.Empty) ? "null" : "\"" + LeftPanel.FooterUrl + "\"";
             string _ProvideAsync1        = "[" + _ProvideLeft + "," + _ProvideMiddle + "," + _ProvideRight + "]";
             
             string _ProvideLeft2         = (RightPanel.HeaderUrl == string.Empty) ? "null" : "\"" + RightPanel.HeaderUrl + "\"";
             string _ProvideMiddle2       = (RightPanel.ContentUrl== string.Empty) ? "null" : "\"" + RightPanel.ContentUrl+ "\"";
             string _ProvideRight2        = (RightPanel.FooterUrl == string.Empty) ? "null" : "\"" + RightPanel.FooterUrl + "\"";
             string _ProvideAsync2        = "[" + _ProvideLeft2 + "," + _ProvideMiddle2 + "," + _ProvideRight2 + "]";


             // The left panel's default width is used when it was set or when the right panel's
             // was not set. Only when the right panel's default is set and the left panel's is not
             // does the array start with 'right'.
             string _ResizablePanelIndex  = "[";
             if ((LeftPanel.IsWidthDefaultSet) || (!RightPanel.IsWidthDefaultSet))
             {
                 _ResizablePanelIndex += "'left', " + LeftPanel.WidthDefault + ", ";
             }
             else if (RightPanel.IsWidthDefaultSet)
             {
                 _ResizablePanelIndex += "'right', " + RightPanel.WidthDefault + ", ";
             }

             // The min/max widths are appended in the order left min, left max, right min, right
             // max. For example, left default 250, left min 100, left max 400, right min 50, right
             // max 600 give ['left', 250, 100, 400, 50, 600].
             string _LeftMoveParam        = _ResizablePanelIndex + LeftPanel.WidthMin + ", " + LeftPanel.WidthMax + ", " + RightPanel.WidthMin + ", " + RightPanel.WidthMax;
             _ResizablePanelIndex         = _LeftMoveParam + "]";

             // With the default Width of -1 this yields the literal null.
             string _WidthParam = (this.Width < 0)? "null": this.Width.ToString();

             // A style folder replaces every computed class attribute with the fixed class names
             // that the folder's stylesheet is expected to define.
             if (StyleFolder != String.Empty)
             {
                _CSSPanel = "class=\"ob_spl_panel\"";

                _CSSLeftPanel = "class=\"ob_spl_leftpanel\"";
                _CSSLeftPanelHeader = "class=\"ob_spl_leftpanelheader\"";
                _CSSLeftPanelContent = "class=\"ob_spl_leftpanelcontent\"";
                _CSSLeftPanelFooter = "class=\"ob_spl_leftpanelfooter\"";

                _CSSRightPanel = "class=\"ob_spl_rightpanel\"";
                _CSSRightPanelHeader = "class=\"ob_spl_rightpanelheader\"";
                _CSSRightPanelContent = "class=\"ob_spl_rightpanelcontent\"";
                _CSSRightPanelFooter = "class=\"ob_spl_rightpanelfooter\"";

                _CSSDivider = "class=\"ob_spl_dividervertical\"";
                _CSSResizeBar = "class=\"ob_spl_resizebarvertical\"";

                _CSSCollapseLeft = "class=\"ob_spl_collapseleft\"";
                _CSSCollapseRight = "class=\"ob_spl_collapseright\"";
                    
                // Backslashes are turned into forward slashes before ResolveUrl. For example,
                // "~/styles/blue" combined on Windows gives "~/styles/blue\style.css", which
                // becomes "~/styles/blue/style.css" and is then resolved against the application
                // root.
                string _CSSPath = System.IO.Path.Combine(StyleFolder, "style.css");
                _CSSPath = _CSSPath.Replace("\\", "/");
                _CSSPath = this.ResolveUrl(_CSSPath);
                // Storing the resolved path in CSSPath makes the check below write a link tag
                // instead of the inline style block.
                CSSPath = _CSSPath;
             }

             // The header, content and footer classes are handed to each panel as they stand at
             // this point, that is, after the style-folder step but before the CSSPath check
             // below.
             CSSDetails details = new CSSDetails();
             details.CSSPanelHeader  = _CSSLeftPanelHeader;
             details.CSSPanelContent = _CSSLeftPanelContent;
             details.CSSPanelFooter  = _CSSLeftPanelFooter;
             LeftPanel.CSSDetails = details;

             details = new CSSDetails();
             details.CSSPanelHeader  = _CSSRightPanelHeader;
             details.CSSPanelContent = _CSSRightPanelContent;
             details.CSSPanelFooter  = _CSSRightPanelFooter;
             RightPanel.CSSDetails = details;

             // The scroll argument is a nested array: two groups, each holding [x, y] pairs for
             // header, content and footer. On a first request every value is 0.
             string _ScrollParam  = "[ [ ["+_1HeaderScrollX+", "+_1HeaderScrollY+"],["+_1ContentScrollX+", "+_1ContentScrollY+"],["+_1FooterScrollX+", "+_1FooterScrollY+"]],[["+_2HeaderScrollX+", "+_2HeaderScrollY+"],["+_2ContentScrollX+", "+_2ContentScrollY+"],["+_2FooterScrollX+", "+_2FooterScrollY+"]] ] ";

             // The tooltip argument has two rows: first the collapse tooltips (left, right), then
             // the expand tooltips (left, right). Each is wrapped in single quotes.
             string _TooltipParam = " [ ['" + CollapseLeftTooltip + "', '" + CollapseRightTooltip + "'],['" + ExpandLeftTooltip + "', '" + ExpandRightTooltip + "'] ] ";

             // The same HTML comment is written again after the markup, so the control's output is
             // bracketed by matching markers.
             writer.Write("\n\n<!--   drametec Splitter version " + Constants.myVersion + "  http://www.obout.example   -->\n\n");

			// Without a stylesheet path, fixed class names are used and the built-in rules are
			// written inline in a style element.
			if (CSSPath == String.Empty) 
			{
                _CSSPanel = "class=\"ob_spl_panel\"";

                _CSSLeftPanel = "class=\"ob_spl_leftpanel\"";
                _CSSLeftPanelHeader = "class=\"ob_spl_leftpanelheader\"";
                _CSSLeftPanelContent = "class=\"ob_spl_leftpanelcontent\"";
                _CSSLeftPanelFooter = "class=\"ob_spl_leftpanelfooter\"";

                _CSSRightPanel = "class=\"ob_spl_rightpanel\"";
                _CSSRightPanelHeader = "class=\"ob_spl_rightpanelheader\"";
                _CSSRightPanelContent = "class=\"ob_spl_rightpanelcontent\"";
                _CSSRightPanelFooter = "class=\"ob_spl_rightpanelfooter\"";

                _CSSDivider = "class=\"ob_spl_dividervertical\"";
                _CSSResizeBar = "class=\"ob_spl_resizebarvertical\"";

                _CSSCollapseLeft = "class=\"ob_spl_collapseleft\"";
                _CSSCollapseRight = "class=\"ob_spl_collapseright\"";


     			writer.Write("<style type=\"text/css\">");

                // The image URLs must be set on Style before GetStyle is read, because those
                // static members supply the image locations for the generated rules.
                Style.arrow_left = this.Page.ClientScript.GetWebResourceUrl(this.GetType(), "DrameTec.Splitter2.Resources.arrow_left.gif");
                Style.arrow_right = this.Page.ClientScript.GetWebResourceUrl(this.GetType(), "DrameTec.Splitter2.Resources.arrow_right.gif");
                Style.arrow_top = this.Page.ClientScript.GetWebResourceUrl(this.GetType(), "DrameTec.Splitter2.Resources.arrow_top.gif");
                Style.arrow_bottom = this.Page.ClientScript.GetWebResourceUrl(this.GetType(), "DrameTec.Splitter2.Resources.arrow_bottom.gif");
                Style.dividerHorizontal = this.Page.ClientScript.GetWebResourceUrl(this.GetType(), "DrameTec.Splitter2.Resources.dividerHorizontal.gif");
                Style.dividerVertical = this.Page.ClientScript.GetWebResourceUrl(this.GetType(), "DrameTec.Splitter2.Resources.dividerVertical.gif");
     			writer.Write(Style.GetStyle);
                 writer.Write("</style>");
			}
			else 
			{
     			// CSSPath here is either the user's value or the URL resolved from StyleFolder
     			// above.
     			writer.Write("<link rel=\"stylesheet\" href=\"" + CSSPath + "\" media=\"screen\" />");
			}

            // The external script is written before the constructor call. In the inline case this
            // means the constructor is defined by the time that call runs.
            string _ScriptLocation = this.Page.ClientScript.GetWebResourceUrl(this.GetType(), "DrameTec.Splitter2.Resources.oboutSplitter2.js");
			writer.Write("<script type=\"text/javascript\" src=\"" + _ScriptLocation + "\"></script>");
			

			// Builds the client event map, for example
			// {'OnSplitterResize':'ob_spl_OnSplitterResize', ...} when the defaults are used.
			string _EventParam  = "{'OnSplitterResize':'" + OnSplitterResize + "', 'OnSplitterInitEnd':'" + OnSplitterInitEnd + "', 'OnSplitterCollapseExpand':'" + OnSplitterCollapseExpand + "'}";

             // The helper's IsAjax flag decides whether all script blocks in this method are
             // registered as startup scripts or written straight into the output.
             ScriptManagerHelper _sm = new ScriptManagerHelper(this);
			if(_sm.IsAjax)
			{
				System.Text.StringBuilder _asyncScript = new System.Text.StringBuilder();
			
				_asyncScript.Append("<script type=\"text/javascript\">");
				// Declares a global script variable named after ClientID. Later scripts, such as
				// the divider mousedown handler and the notice positioning, call methods on that
				// variable. The argument order here must match the inline branch and the client
				// constructor.
				_asyncScript.Append("var " + this.ClientID + " = new obout_Splitter2(\"" + this.ClientID + "\"");
				_asyncScript.Append(",");
				_asyncScript.Append(_ResizablePanelIndex);
				_asyncScript.Append(",");
                _asyncScript.Append(CookieDays.ToString());
				_asyncScript.Append(",");
                // Footer height follows the cookie-days argument, in the same position as in the
                // inline branch.
                _asyncScript.Append(FooterHeight.ToString()); //clientside add
				_asyncScript.Append(",");
				_asyncScript.Append(_ProvideAsync1);
				_asyncScript.Append(",");
				_asyncScript.Append(_ProvideAsync2);
				_asyncScript.Append(",");
				_asyncScript.Append(_WidthParam);
				_asyncScript.Append(",");
				_asyncScript.Append(_ScrollParam);
				//_TooltipParam
				_asyncScript.Append(",");
				_asyncScript.Append(_TooltipParam);
				//Orientation
				_asyncScript.Append(",");
				_asyncScript.Append("\"vertical\"");
				//rememberscrollposition
				_asyncScript.Append(",");
				_asyncScript.Append((RememberScrollPosition)? "true" : "false");
				//synchronizescroll
				_asyncScript.Append(",");
				_asyncScript.Append((SynchronizeScroll)? "true" : "false");
				//panelresizable
				_asyncScript.Append(",");
				_asyncScript.Append("\"" + PanelResizable + "\"");
				//liveresize
				_asyncScript.Append(",");
				_asyncScript.Append((LiveResize)? "true" : "false");
				//isresizable
				_asyncScript.Append(",");
				_asyncScript.Append((IsResizable)? "true" : "false");
				//eventParameter
				_asyncScript.Append(", ");
				_asyncScript.Append(_EventParam);
				//ismozzila
				_asyncScript.Append(",");
				// This argument is the literal true in the AJAX branch and false in the inline
				// branch.
				_asyncScript.Append("true");
				//isinasynccallback
				_asyncScript.Append(",");
				// In the AJAX branch only IsInAsyncCallback is passed; the inline branch also ORs
				// in the helper's second callback flag.
				_asyncScript.Append((_sm.IsInAsyncCallback)? "true" : "false");

                _asyncScript.Append(",");
                // The last argument is true only when both Constants flags are true.
                _asyncScript.Append((Constants.SecondExpirationDate && Constants.isTrial) ? "true" : "false");

				_asyncScript.Append(");");
				_asyncScript.Append("</script>");
				
				// The key includes this.ID, so two splitters with different IDs register separate
				// startup scripts.
				new ScriptManagerHelper(this).RegisterStartupScript(this, "startScript" + this.ID, _asyncScript.ToString(), false);
				} 
			else 
			{
				// Inline branch: writes the same constructor call as the AJAX branch, directly
				// into the output, just after the external script element.
				writer.Write("<script type=\"text/javascript\">");
				writer.Write("var " + this.ClientID + " = new obout_Splitter2(\"" + this.ClientID + "\"");
				writer.Write(",");
				writer.Write(_ResizablePanelIndex);
				writer.Write(",");
                writer.Write(CookieDays.ToString());
                //clientside add
                writer.Write(",");
                writer.Write(FooterHeight.ToString());
                //
				writer.Write(",");
				writer.Write(_ProvideAsync1);
				writer.Write(",");
				writer.Write(_ProvideAsync2);
				writer.Write(",");
				writer.Write(_WidthParam);
				writer.Write(",");
				writer.Write(_ScrollParam);
				//_TooltipParam
				writer.Write(",");
				writer.Write(_TooltipParam);
				
				//Orientation
				writer.Write(",");
				writer.Write("\"vertical\"");
				//rememberscrollposition
				writer.Write(",");
				writer.Write((RememberScrollPosition)? "true" : "false");
				//synchronizescroll
				writer.Write(",");
				writer.Write((SynchronizeScroll)? "true" : "false");
				//panelresizable
				writer.Write(",");
				writer.Write("\"" + PanelResizable + "\"");
				//liveresize
				writer.Write(",");
				writer.Write((LiveResize)? "true" : "false");
				//isresizable
				writer.Write(",");
				writer.Write((IsResizable)? "true" : "false");
				//eventParameter
				writer.Write(", ");
				writer.Write(_EventParam);
				//ismozzila
				writer.Write(",");
				writer.Write("false");
				//isinasynccallback
				writer.Write(",");
				// The inline branch passes true when either of the helper's callback flags is set.
				writer.Write((_sm.IsInAsyncCallback || _sm.IsOboutAJAXCallback)? "true" : "false");

                writer.Write(",");
                writer.Write((Constants.SecondExpirationDate && Constants.isTrial) ? "true" : "false");

				writer.Write(");");
				writer.Write("</script>");
			}

			// The table carries ClientID as its id. It is hidden as a whole only when
			// HideBeforeLoad is both; the panel divs below handle the left and right cases.
			writer.Write("<table id=\"" + this.ClientID + "\" " + _CSSPanel + " border=\"0\" style=\"width:100%;" + ((HideBeforeLoad == VerticalHideBeforeLoadType.both)? "visibility:hidden;" : "") + "\" cellspacing=\"0\" cellpadding=\"0\">");

			writer.Write("<tr>");
			// Panel cells and divs use ids of the form "__" + ClientID + suffix: "L" and "LD" for
			// the left side, "Mid" for the divider, "R" and "RD" for the right side.
			writer.Write("<td id=\"__" + this.ClientID + "L\" align=\"left\" valign=\"top\">");
            writer.Write("<div id=\"__" + this.ClientID + "LD\" " + _CSSLeftPanel + " style=\"overflow:hidden;" + ((HideBeforeLoad == VerticalHideBeforeLoadType.left)? "visibility:hidden;" : "") + "\">");
			// The left panel writes its own markup inside the div that carries the left panel
			// class.
			LeftPanel.RenderControl(writer);
			writer.Write("</div>");
			writer.Write("</td>");

            // The divider cell gets the divider class and a 1px font size. Its cursor follows
            // IsResizable.
            writer.Write("<td id=\"__" + this.ClientID + "Mid\" " + _CSSDivider + "style=\"cursor:" + ((this.IsResizable)? "e-resize" : "auto") + "; font-size:1px;\">");

			// A single pixel image is used as the collapse button. Its look comes from the
			// collapse class applied to it.
			string _PixelImageVertLocation = this.Page.ClientScript.GetWebResourceUrl(this.GetType(), "DrameTec.Splitter2.Resources.pixel.gif");

			// Each collapse case writes an image with id "dividerImg_" + ClientID. It then wires a
			// mousedown handler calling MoveSeparator with that side's name on the global client
			// object.
			switch (this.CollapsePanel)
			{
				case VerticalCollapsePanelType.left:
                {
					writer.Write("<img alt=\"" + CollapseLeftTooltip + "\" src=\"" + _PixelImageVertLocation + "\" id=\"dividerImg_" + this.ClientID + "\" " + _CSSCollapseLeft + " />");
					
					if(_sm.IsAjax)
					{
						System.Text.StringBuilder _asyncScript = new System.Text.StringBuilder();

						_asyncScript.Append("<script type=\"text/javascript\">"); 
						// This startup script is registered after the constructor script, so the
						// global object already exists when the handler is attached.
						_asyncScript.Append(this.ClientID + ".addEvent(document.getElementById(\"dividerImg_" + this.ClientID +"\"), \"mousedown\", moveEvent = function(){eval(" + this.ClientID + ".MoveSeparator('left'))}, false);");
						_asyncScript.Append("</script>");			    				
						
						new ScriptManagerHelper(this).RegisterStartupScript(this, "eventScript1" + this.ID, _asyncScript.ToString(), false);
	    			} 
					else 
					{
							writer.Write("<script type=\"text/javascript\">"); 
							// Inline mousedown wiring, written right after the image, so the image
							// element exists when getElementById runs.
							writer.Write(this.ClientID + ".addEvent(document.getElementById(\"dividerImg_"  + this.ClientID +"\"), \"mousedown\", moveEvent = function(){eval(" + this.ClientID + ".MoveSeparator('left'))}, false);");
							writer.Write("</script>");	
    				}
    					
					break;
				}
				case VerticalCollapsePanelType.right:
				{
					writer.Write("<img alt=\"" + CollapseRightTooltip + "\" src=\"" + _PixelImageVertLocation + "\" id=\"dividerImg_" + this.ClientID + "\" " + _CSSCollapseRight + " />");
					
			        if(_sm.IsAjax)
					{
						System.Text.StringBuilder _asyncScript = new System.Text.StringBuilder();
						
						_asyncScript.Append("<script type=\"text/javascript\">");
						// Same wiring as the left case, with 'right' passed to MoveSeparator.
						_asyncScript.Append(this.ClientID + ".addEvent(document.getElementById(\"dividerImg_" + this.ClientID +"\"), \"mousedown\", moveEvent = function(){eval(" + this.ClientID + ".MoveSeparator('right'))}, false);");	
						_asyncScript.Append("</script>");			    				
						
						new ScriptManagerHelper(this).RegisterStartupScript(this, "eventScript2" + this.ID, _asyncScript.ToString(), false);
    				} 
					else 
					{
						writer.Write("<script type=\"text/javascript\">");
						writer.Write(this.ClientID + ".addEvent(document.getElementById(\"dividerImg_" + this.ClientID +"\"), \"mousedown\", moveEvent = function(){eval(" + this.ClientID + ".MoveSeparator('right'))}, false);");
						writer.Write("</script>");	
					}

					break;
					}
				// With no collapse panel, the divider cell gets a non-breaking space so it is not
				// empty.
				default: writer.Write("&nbsp;"); break;
			}
			writer.Write("</td>");

			// The right cell mirrors the left one, with ids ending in "R" and "RD" and hiding only
			// when HideBeforeLoad is right.
			writer.Write("<td align=\"left\" valign=\"top\" id=\"__" + this.ClientID + "R\">");
			writer.Write("<div id=\"__" + this.ClientID + "RD\" " + _CSSRightPanel + " style=\"overflow:hidden;" + ((HideBeforeLoad == VerticalHideBeforeLoadType.right)? "visibility:hidden;" : "")+ "\">");
			RightPanel.RenderControl(writer);
			writer.Write("</div>");
			writer.Write("</td>");
			writer.Write("</tr>");

			writer.Write("</table>");

            // The resize bar starts hidden and absolutely positioned above other content at
            // z-index 9999, with id "__" + ClientID + "M".
            writer.Write("<span id=\"__" + this.ClientID + "M\" " + _CSSResizeBar + "style=\"position:absolute; display:none; cursor:" + ((this.IsResizable) ? "e-resize" : "auto") + "; z-index:9999;\"></span>");


            // The notice box is written only when both Constants flags are true.
            if (Constants.FirstExpirationDate && Constants.isTrial)
            {
                //construct random id
                string _CreditRect = RandomString(8);

                // A random id lets several notices on one page avoid clashing element ids.
                writer.Write("<div id=\"" + _CreditRect + "\" style=\"position:absolute; top:0px; left:0px; padding-top:5px; padding-bottom:5px; border: 2px solid #cccccc; width:150px; height: 60 px; font: 8pt verdana; background-color: #eeeeee; text-align:center;\">");
                    writer.Write("<a href=\"http://www.obout.example/\">obout Splitter</a><br />");
                    writer.Write("Evaluation has expired<br />");
                    writer.Write("<a href=\"http://www.obout.example/inc/purchase.aspx\">License...</a>");
                writer.Write("</div>");

                if (_sm.IsAjax)
                {
                    System.Text.StringBuilder _asyncScript = new System.Text.StringBuilder();

                    _asyncScript.Append("<script language=\"javascript\">");
                    // Moves the notice to the table's top-left corner using getLeft and getTop on
                    // the client object, so it must run after the constructor script.
                    _asyncScript.Append("document.getElementById(\""+_CreditRect+"\").style.left=" + this.ClientID + ".getLeft(document.getElementById(\"" + this.ClientID + "\"))+\"px\";");
                    _asyncScript.Append("document.getElementById(\"" + _CreditRect + "\").style.top=" + this.ClientID + ".getTop(document.getElementById(\"" + this.ClientID + "\"))+\"px\";");
                    _asyncScript.Append("</script>");

                    new ScriptManagerHelper(this).RegisterStartupScript(this, "expiredScript" + this.ID, _asyncScript.ToString(), false);
                }
                else
                {
                    writer.Write("<script language=\"javascript\">");
                    // Inline version of the same positioning, written right after the notice div.
                    writer.Write("document.getElementById(\"" + _CreditRect + "\").style.left=" + this.ClientID + ".getLeft(document.getElementById(\"" + this.ClientID + "\"))+\"px\";");
                    writer.Write("document.getElementById(\"" + _CreditRect + "\").style.top=" + this.ClientID + ".getTop(document.getElementById(\"" + this.ClientID + "\"))+\"px\";");
                    writer.Write("</script>");
                }
            }

            writer.Write("\n\n<!--   drametec Splitter version " + Constants.myVersion + "  http://www.obout.example   -->\n\n");
		}
        #endregion

        #region Utils
        /// <summary>
        /// Builds size random letters. A new Random is created on each call, so two calls made in
        /// quick succession can return the same string.
        /// </summary>
        private string RandomString(int size)
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            Random random = new Random();
            char ch;
            for (int i = 0; i < size; i++)
            {
                // NextDouble is in [0, 1), so the code ranges over 65 to 90, the letters A to Z.
                // For example, 0.5 gives floor(13 + 65) = 78, which is "N".
                ch = Convert.ToChar(Convert.ToInt32(Math.Floor(26 * random.NextDouble() + 65)));
                builder.Append(ch);
            }

            // The result is lowercased, so an 8-letter id looks like "nqbtxaer".
            return builder.ToString().ToLower();
        }
        #endregion   

		#region LoadPostData
		/// <summary>
		/// Raise post data changed event
		/// </summary>
		public  void RaisePostDataChangedEvent()
		{
		}

		/// <summary>
		/// Load post data
		/// </summary>
		/// <param name="postDataKey">Post data key</param>
		/// <param name="postCollection">Post data collection</param>
		/// <returns></returns>
		public bool LoadPostData(string postDataKey, System.Collections.Specialized.NameValueCollection postCollection)
		{
			// The posted values are read only when scroll memory is on. This matches the condition
			// under which OnPreRender registered the fields.
			if(this.RememberScrollPosition) {
				string _postBackValue1 = postCollection["h_" + this.ClientID + "_1HeaderX"];
				string _postBackValue2 = postCollection["h_" + this.ClientID + "_1HeaderY"];
				string _postBackValue3 = postCollection["h_" + this.ClientID + "_1ContentX"];
				string _postBackValue4 = postCollection["h_" + this.ClientID + "_1ContentY"];
				string _postBackValue5 = postCollection["h_" + this.ClientID + "_1FooterX"];
				string _postBackValue6 = postCollection["h_" + this.ClientID + "_1FooterY"];
				
				// Missing or empty values leave the field at its default of 0. A non-numeric value
				// makes Int32.Parse throw a FormatException.
				if(!String.IsNullOrEmpty(_postBackValue1)) _1HeaderScrollX = Int32.Parse(_postBackValue1);
				if(!String.IsNullOrEmpty(_postBackValue2)) _1HeaderScrollY = Int32.Parse(_postBackValue2);
				if(!String.IsNullOrEmpty(_postBackValue3)) _1ContentScrollX = Int32.Parse(_postBackValue3);
				if(!String.IsNullOrEmpty(_postBackValue4)) _1ContentScrollY = Int32.Parse(_postBackValue4);
				if(!String.IsNullOrEmpty(_postBackValue5)) _1FooterScrollX = Int32.Parse(_postBackValue5);
				if(!String.IsNullOrEmpty(_postBackValue6)) _1FooterScrollY = Int32.Parse(_postBackValue6);
				
				// The group 2 keys mirror the group 1 keys, with "_2" in place of "_1".
				string _postBack1Value1 = postCollection["h_" + this.ClientID + "_2HeaderX"];
				string _postBack1Value2 = postCollection["h_" + this.ClientID + "_2HeaderY"];
				string _postBack1Value3 = postCollection["h_" + this.ClientID + "_2ContentX"];
				string _postBack1Value4 = postCollection["h_" + this.ClientID + "_2ContentY"];
				string _postBack1Value5 = postCollection["h_" + this.ClientID + "_2FooterX"];
				string _postBack1Value6 = postCollection["h_" + this.ClientID + "_2FooterY"];
				
				if(!String.IsNullOrEmpty(_postBack1Value1)) _2HeaderScrollX = Int32.Parse(_postBack1Value1);
				if(!String.IsNullOrEmpty(_postBack1Value2)) _2HeaderScrollY = Int32.Parse(_postBack1Value2);
				if(!String.IsNullOrEmpty(_postBack1Value3)) _2ContentScrollX = Int32.Parse(_postBack1Value3);
				if(!String.IsNullOrEmpty(_postBack1Value4)) _2ContentScrollY = Int32.Parse(_postBack1Value4);
				if(!String.IsNullOrEmpty(_postBack1Value5)) _2FooterScrollX = Int32.Parse(_postBack1Value5);
				if(!String.IsNullOrEmpty(_postBack1Value6)) _2FooterScrollY = Int32.Parse(_postBack1Value6);
		}
			//Should the control raise an event to indicate its value has changed? Although many controls choose to do this, the value of the control 
			//may be used directly in the form handling event. It comes down to a decision of whether the form Processing code should rely on event 
			//handling or whether it should use the normal code path to access control settings.
			return false;
		}
		#endregion
    }
}
