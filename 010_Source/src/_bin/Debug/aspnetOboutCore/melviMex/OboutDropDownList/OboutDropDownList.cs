/*
 * Renders a DropDownList as a scripted widget rather than a native select. CreateChildControls
 * builds a div tree under mainContainer: a top bar holding a read-only text box, a hidden items
 * container with one li per item, and two hidden inputs for the selected value and index.
 * RenderClientScript then emits JavaScript that builds the client object from those elements'
 * client IDs. Most child IDs come from ClientObjectID, so the markup and the script name the same
 * elements. OnInit creates MyScriptManager, OnPreRender registers the scripts, and Render ensures
 * the child tree before handing output to OboutControlFactory.Render; DataBind rebuilds the item
 * list once that tree exists.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Text;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Collections.Generic;
using System.Web.UI.HtmlControls;
using System.Collections.Specialized;

using Obout.Interface.Interfaces;
using Obout.Interface.HtmlControls;
using Obout.Interface.Design;
using System.Collections;

namespace Obout.Interface
{
	/// <summary>
	/// The web server control representing the obout DropDownList control.
	/// </summary>
	[
	ParseChildren( true, "Items" ),
	PersistChildren( false ),
	Designer( typeof( OboutDropDownListDesigner ), typeof( IDesigner ) )
	]
	public class OboutDropDownList : DropDownList, IPostBackDataHandler, IPostBackEventHandler, IOboutControl
	{
		#region IOboutControl Members

		#region Fields

		/// <summary>
		/// Returns the static table assigned in the constructor, so every instance hands back the
		/// same object.
		/// </summary>
		System.Collections.Hashtable IOboutControl.AvailableClientIds
		{
			get { return _availableClientIds; }
		}

		/// <summary>
		/// Created on first read, so callers never get null and can add links straight away.
		/// </summary>
		List<HtmlLink> IOboutControl.HtmlLinksAddedToHead
		{
			get
			{
				if (htmlLinksAddedToHead == null)
				{
					htmlLinksAddedToHead = new List<HtmlLink>();
				}
				return htmlLinksAddedToHead;
			}
		}
		private List<HtmlLink> htmlLinksAddedToHead;

		/// <summary>
		/// Goes through the virtual GetEmbeddedStyleSheetLink so a subclass can supply another
		/// resource name.
		/// </summary>
		string IOboutControl.LinkToEmbeddedStyleSheet
		{
			get { return GetEmbeddedStyleSheetLink(); }
		}

		protected virtual string GetEmbeddedStyleSheetLink()
		{
			return GetLinkToEmbeddedStyleSheet();
		}

		/// <summary>
		/// The flag lives in HttpContext.Current.Items, so it lasts only for the current request
		/// and is shared by every OboutDropDownList on the page, letting the style sheet be
		/// referenced once.
		/// </summary>
		bool IOboutControl.StyleSheetReferenceAdded
		{
			get 
			{
				        return HttpContext.Current.Items.Contains("oboutDropDownList_StyleSheetAdded");
			}
			set 
			{
				        if (value)
				        {
					        // IDictionary.Add throws if the key is already there, so setting true
					        // twice in one request fails unless the getter is checked first.
					        HttpContext.Current.Items.Add("oboutDropDownList_StyleSheetAdded", true);
				        }
				        else
				        {
					        HttpContext.Current.Items.Remove("oboutDropDownList_StyleSheetAdded");
				        }
			}
		}

		/// <summary>
		/// Exposes the main div created in the constructor; it is non-null from construction,
		/// though its children exist only after CreateChildControls.
		/// </summary>
		OboutDiv IOboutControl.Container
		{
			get { return mainContainer; }
		}

		Literal IOboutControl.ScriptContainerContent
		{
			get { return scriptContainerContent; }
			set { scriptContainerContent = value; }
		}

		#endregion

		#region RegisterClientScript methods

		ScriptManagerHelper IOboutControl.ScriptManager
		{
			get { return MyScriptManager; }
			set { MyScriptManager = value; }
		}

		bool IOboutControl.HasChildControlsCreated
		{
			get { return this.ChildControlsCreated; }
		}

		/// <summary>
		/// Calls CreateChildControls directly, without the ChildControlsCreated check that
		/// EnsureChildControls makes, so each call builds another set of children.
		/// </summary>
		void IOboutControl.ForceCreateChildControls()
		{
			CreateChildControls();
		}

	
		/// <summary>
		/// Registers the client scripts for this control and all its inner controls.
		/// </summary>
		public static void RegisterClientScripts(System.Web.UI.Control control)
		{
			// Each include is registered under a fixed key and skipped if that key is already
			// registered, so many controls on one page add each script once, in the order core,
			// factory, then the drop-down script.
			ScriptManagerHelper sm = new ScriptManagerHelper(control);
			
			if (!sm.IsClientScriptIncludeRegistered("OboutCore"))
				sm.RegisterClientScriptInclude("OboutCore", control.Page.ClientScript.GetWebResourceUrl(typeof(OboutDropDownList), "Obout.Interface.OboutCore.resources.scripts.OboutCore.min.js"));
			
			if (!sm.IsClientScriptIncludeRegistered("OboutControlFactory"))
				sm.RegisterClientScriptInclude("OboutControlFactory", control.Page.ClientScript.GetWebResourceUrl(typeof(OboutDropDownList), "Obout.Interface.OboutCore.resources.scripts.OboutControlFactory.min.js"));
			
			if (!sm.IsClientScriptIncludeRegistered("OboutDropDownList"))
				sm.RegisterClientScriptInclude("OboutDropDownList", control.Page.ClientScript.GetWebResourceUrl(typeof (OboutDropDownList), "Obout.Interface.OboutDropDownList.resources.scripts.OboutDropDownList.min.js"));
		
		}

		/// <summary>
		/// Returns the name of the embedded style sheet for current control type.
		/// </summary>
		public static string GetLinkToEmbeddedStyleSheet()
		{
			// A fixed embedded resource name; GetEmbeddedStyleSheetLink returns this unless
			// overridden.
			return "Obout.Interface.OboutDropDownList.resources.styles.black_glass.style.css";
		}
		#endregion

		#endregion

		#region Constructors

		/// <summary>
		/// Settings, events and the main container are created here so CssSettings,
		/// ClientSideEvents and Container are usable before CreateChildControls runs; the text box,
		/// items container and hidden inputs stay null until then.
		/// </summary>
		public OboutDropDownList() : base()
		{
			_cssSettings = new OboutDropDownListCssSettings();
			clientSideEvents = new OboutDropDownListClientSideEvents();


			mainContainer = new OboutDiv();
			
			_availableClientIds = new System.Collections.Hashtable();
		}

		#endregion

		#region Fields

		/// <summary>
		/// CssClass prefix
		/// </summary>
		protected string cssClassPrefix = "ob_iDdl";

		/// <summary>
		/// Gets or sets the Client Object ID
		/// </summary>
		protected string ClientObjectID
		{
			// Fetched from OboutControlFactory on first read and cached; an empty or null value
			// set through the setter triggers a fresh fetch on the next read. The ID getters read
			// it, so changing it after the child tree is built leaves the children with the old
			// value.
			get
			{
				if (string.IsNullOrEmpty(clientObjectID))
				{
					clientObjectID = OboutControlFactory.GetClientObjectID(this);
				}
				return clientObjectID;
			}
			set
			{
				clientObjectID = value;
			}
		}
		private string clientObjectID;

		/// <summary>
		/// The main container.
		/// </summary>
		protected OboutDiv mainContainer;

		/// <summary>
		/// The container that holds all the items.
		/// </summary>
		protected OboutDiv itemsContainer;

		/// <summary>
		/// topLeft, topRight and content are kept as fields so the design-time branch of
		/// CreateChildControls can set their background images.
		/// </summary>
		private OboutDiv topLeft;

		private OboutDiv topRight;

		private OboutDiv content;


		/// <summary>
		/// The textBox()
		/// </summary>
		protected System.Web.UI.WebControls.TextBox textBox;

		/// <summary>
		/// The ul that holds one li per item; null until CreateItemsContainerBody runs, which is
		/// how DataBind tells whether the item markup can be rebuilt yet.
		/// </summary>
		private OboutUl containerBodyContent;

		private Literal scriptContainerContent;

		/// <summary>
		/// Index of the selected item.
		/// </summary>
		protected int selectedItemIndex;

		/// <summary>
		/// Determines if the items has been added to the containter.
		/// </summary>
		private bool itemsAddedToContainer;


		/// <summary>
		/// The HTML hidden input for the selected value.
		/// </summary>
		protected HtmlInputHidden selectedValueStorage;


		/// <summary>
		/// The HTML hidden input for the selected index.
		/// </summary>
		protected HtmlInputHidden selectedIndexStorage;

		#region CSSSETTINGS
		/// <summary>
		/// Replaceable through the CssSettings setter; every CSS class used by the child tree is
		/// read from it while CreateChildControls runs.
		/// </summary>
		private OboutDropDownListCssSettings _cssSettings;
		#endregion

		#region CLIENTSIDEEVENTS
		private OboutDropDownListClientSideEvents clientSideEvents;
		#endregion

		/// <summary>
		/// Null until OnInit runs.
		/// </summary>
		internal ScriptManagerHelper MyScriptManager;

		private static System.Collections.Hashtable _availableClientIds;

		#endregion

		#region PUBLIC PROPERTIES

		#region ControlsToDisable

		/// <summary>
		/// Gets or sets a value indicating the list of controls that will be disabled when the selection is changed.
		/// </summary>
		[
			Bindable(true),
			Description("Gets or sets a value indicating the list of controls that will be disabled when the selection is changed.")
		]
		public string ControlsToDisable
		{
			// Empty string when never set; RenderClientScript passes the value to the client
			// object inside double quotes.
			get
			{
				object value = ViewState["ControlsToDisable"];
				return (value == null) ? string.Empty : value.ToString();
			}
			set
			{
				ViewState["ControlsToDisable"] = value;
			}
		}

		#endregion

		#region ControlsToEnable

		/// <summary>
		/// Gets or sets a value indicating the list of controls that will be enabled when the selection is changed.
		/// </summary>
		[
			Bindable(true),
			Description("Gets or sets a value indicating the list of controls that will be enabled when the selection is changed.")
		]
		public string ControlsToEnable
		{
			get
			{
				object value = ViewState["ControlsToEnable"];
				return (value == null) ? string.Empty : value.ToString();
			}
			set
			{
				ViewState["ControlsToEnable"] = value;
			}
		}

		#endregion

		#region CSSSETTINGS PROPERTY

		/// <summary>
		/// Represents the CSS definitions used for defining the visual looks of this control.
		/// </summary>
		[
			Category("CSS Settings"),
			Bindable(true),
			NotifyParentProperty(true),
			Description("Property used to define the CSS Settings.")
		]
		[
			PersistenceMode(PersistenceMode.InnerProperty),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)
		]
		public virtual OboutDropDownListCssSettings CssSettings
		{
			get
			{
				return _cssSettings;
			}
			set
			{
				_cssSettings = value;
			}
		}

		#endregion

		#region CLIENTSIDEEVENTS PROPERTY

		/// <summary>
		/// 	Represents the client-side events used by this control.
		/// </summary>
		[
			Category("Client-Side Events"),
			Bindable(true),
			NotifyParentProperty(true),
			Description("Property used to define the Client-Side Events.")
		]
		[
			PersistenceMode(PersistenceMode.InnerProperty),
			DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)
		]
		public OboutDropDownListClientSideEvents ClientSideEvents
		{
			get
			{
				return clientSideEvents;
			}
			set
			{
				clientSideEvents = value;
			}
		}

		#endregion

		#region DisablingValues

		/// <summary>
		/// Gets or sets a value indicating the list of item values that when selected will disable the controls specified with the ControlsToDisable property.
		/// </summary>
		[
			Bindable(true),
			Description("Gets or sets a list of item values that when selected will disable the controls specified with the ControlsToDisable property.")
		]
		public string DisablingValues
		{
			// Empty string when never set; RenderClientScript puts a backslash before each double
			// quote before quoting this value.
			get
			{
				object value = ViewState["DisablingValues"];
				return (value == null) ? string.Empty : value.ToString();
			}
			set
			{
				ViewState["DisablingValues"] = value;
			}
		}

		#endregion

		#region EnablingValues

		/// <summary>
		/// Gets or sets a value indicating the list of item values that when selected will enable the controls specified with the ControlsToEnable property.
		/// </summary>
		[
			Bindable(true),
			Description("Gets or sets a list of item values that when selected will enable the controls specified with the ControlsToEnable property.")
		]
		public string EnablingValues
		{
			get
			{
				object value = ViewState["EnablingValues"];
				return (value == null) ? string.Empty : value.ToString();
			}
			set
			{
				ViewState["EnablingValues"] = value;
			}
		}

		#endregion

		#region INLINE PROPERTY: Items

		[
		Bindable(true),
		NotifyParentProperty(true),
		PersistenceMode(PersistenceMode.InnerDefaultProperty),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)
		]
		public override System.Web.UI.WebControls.ListItemCollection Items
		{
			// The override only adds persistence attributes; the collection is the base
			// DropDownList's own.
			get
			{
				return base.Items;
			}
		}

		#endregion

		#region MenuWidth

		/// <summary>
		/// The width of the drop down menu.
		/// </summary>
		[
			Bindable(true),
			Description("The width of the drop down menu.")
		]
		public Unit MenuWidth
		{
			get
			{
				// Falls back to the control's Width when never set: with Width 200px and no
				// MenuWidth, the items container is 200px wide.
				object width = ViewState["MenuWidth"];
				return (width == null) ? this.Width : (Unit)width;
			}
			set
			{
				ViewState["MenuWidth"] = value;
			}
		}

		#endregion

		#region FolderStyle

		/// <summary>
		/// The folder containing the css stylesheet.
		/// </summary>
		[
			Bindable(true),
			Description("The folder containing the css stylesheet.")
		]
		public string FolderStyle
		{
			// At design time an empty value makes CreateChildControls apply the embedded
			// background images.
			get
			{
				object value = ViewState["FolderStyle"];
				return (value == null) ? String.Empty : value.ToString();
			}
			set
			{
				ViewState["FolderStyle"] = value;
			}
		}
		#endregion

		#endregion

		#region INTERNAL METHODS

		/// <summary>
		/// Method used to dynamically create an OboutDiv.
		/// </summary>
		internal virtual OboutDiv CreateDiv(Control container, string cssClass)
		{
			// The div is added to the container at once, so the order of CreateDiv calls is the
			// order the children render in.
			OboutDiv newDiv = new OboutDiv();
			newDiv.CssClass = cssClass;
			container.Controls.Add(newDiv);
			return newDiv;
		}

		#endregion

		#region PROTECTED METHODS

		#region OnInit
		/// <summary>
		/// Method used to initialize the control.
		/// </summary>
		protected override void OnInit(EventArgs e)
		{
			// The helper is created before base.OnInit so it is ready for the rest of the page
			// lifecycle.
			MyScriptManager = new ScriptManagerHelper(this);
			
			base.OnInit(e);
		}
		#endregion

		#region CreateTopContainer
		protected virtual void CreateTopContainer()
		{
			// An unstyled wrapper div carries the tooltip; the left, right and content divs are
			// added to it in that order.
			OboutDiv topTable = CreateDiv(mainContainer, string.Empty);
			topTable.ToolTip = ToolTip;

			topLeft = CreateDiv(topTable, CssSettings.TopContainer_LeftSide);
			topRight = CreateDiv(topTable, CssSettings.TopContainer_RightSide);
			content = CreateDiv(topTable, CssSettings.TopContainer_Content);

			// The text box is cloned from this control, then made read-only with its text cleared;
			// the selected item reaches the client through selectedItemIndex in the script
			// instead.
			textBox = OboutCloner.CloneDropDownListToTextBox(this);
			textBox.ID = GetTextBoxID();
			textBox.ReadOnly = true;
			textBox.CssClass = CssSettings.InputElement;
			textBox.Text = "";
			// Turning autocomplete off stops the browser offering saved entries in the box.
			textBox.Attributes["autocomplete"] = "off";

			content.Controls.Add(textBox);

		}
		#endregion

		#region CreateItemsContainer

		protected virtual void CreateItemsContainer()
		{
		
			// The list starts hidden with display:none; header, body and footer are built inside
			// it before it joins mainContainer after the top bar.
			itemsContainer = new OboutDiv();
			itemsContainer.ID = GetItemsContainerID();
			itemsContainer.CssClass = CssSettings.ItemsContainer;
			itemsContainer.Width = MenuWidth;

			itemsContainer.Style["display"] = @"none";


			CreateItemsContainerHeader();
			CreateItemsContainerBody();
			CreateItemsContainerFooter();

			mainContainer.Controls.Add(itemsContainer);
		}

		protected virtual void CreateItemsContainerHeader()
		{
			// Header and footer share a layout: an outer div with three inner divs, each class
			// built from cssClassPrefix.
			OboutDiv header = CreateDiv(itemsContainer, cssClassPrefix + "ICH");
			CreateDiv(header, cssClassPrefix + "ICHCL");
			CreateDiv(header, cssClassPrefix + "ICHCM");
			CreateDiv(header, cssClassPrefix + "ICHCR");
		}

		protected virtual void CreateItemsContainerBody()
		{
			// The body holds a left div, the item ul and a right div, in that order.
			OboutDiv body = CreateDiv(itemsContainer, cssClassPrefix + "ICB");

			OboutDiv bodyLeft = CreateDiv(body, cssClassPrefix + "ICBL");
			CreateDiv(bodyLeft, cssClassPrefix + "ICBLI");

			containerBodyContent = new OboutUl();
			body.Controls.Add(containerBodyContent);
			containerBodyContent.CssClass = cssClassPrefix + "ICBC";

			OboutDiv bodyRight = CreateDiv(body, cssClassPrefix + "ICBR");
			CreateDiv(bodyRight, cssClassPrefix + "ICBRI");

			// Height is set both as the list's height and as its min-height.
			containerBodyContent.Height = Height;
			containerBodyContent.Style["min-height"] = Height.ToString();

			// Items are added when no data source is set, or when they have not yet been added in
			// this instance. With DataSourceID set, a DataBind that ran before this point skipped
			// the rebuild because containerBodyContent was null, so the flag is still false and
			// the bound items get added here.
			if ((DataSource == null && string.IsNullOrEmpty(DataSourceID)) || !itemsAddedToContainer )
			{
				//When using a datasource, the list of items is recreated when needed.
				AddItemsToItemsContainer();
			}
		}

		protected virtual void AddItemsToItemsContainer()
		{
			// Clearing first lets DataBind call this again without duplicating items.
			containerBodyContent.Controls.Clear();
			
			// Defaults to 0 when no item is selected; inside the loop the last selected item wins.
			// For items A, B, C with B selected the index is 1.
			selectedItemIndex = 0;
			
			for (int i = 0; i < Items.Count; i++)
			{
				OboutLi newItem = new OboutLi();
				containerBodyContent.Controls.Add(newItem);

				OboutB textLabel = new OboutB();
				newItem.Controls.Add(textLabel);
				Literal text = new Literal();
				textLabel.Controls.Add(text);
				// Each li holds a b with the encoded text and an i with the encoded value.
				text.Text = OboutEncoder.HtmlEncode(Items[i].Text);

				OboutI valueLabel = new OboutI();
				newItem.Controls.Add(valueLabel);
				Literal valueLiteral = new Literal();
				valueLabel.Controls.Add(valueLiteral);
				valueLiteral.Text = OboutEncoder.HtmlEncode(Items[i].Value);

				if (Items[i].Selected)
				{
					selectedItemIndex = i;
				}
			}

			// An empty list yields -1, and that is what the client script receives.
			if (Items.Count == 0)
			{
				selectedItemIndex = -1;
			}

			itemsAddedToContainer = true;
		}

		protected virtual void CreateItemsContainerFooter()
		{
			OboutDiv footer = CreateDiv(itemsContainer, cssClassPrefix + "ICF");
			CreateDiv(footer, cssClassPrefix + "ICFCL");
			CreateDiv(footer, cssClassPrefix + "ICFCM");
			CreateDiv(footer, cssClassPrefix + "ICFCR");
		}
		#endregion

		#region CreateChildControls
		protected override void CreateChildControls()
		{
			mainContainer.ID = GetMainContainerID();
			// An unset Width is Unit.Empty, whose ToString is an empty string, so the container
			// falls back to 150px.
			mainContainer.Width = string.IsNullOrEmpty(Width.ToString()) ? Unit.Pixel(150) : Width;
			mainContainer.CssClass = (Enabled) ? CssSettings.TopContainer_Normal : CssSettings.TopContainer_Disabled;

			// Build order fixes the markup order: top bar, item list, value input, index input;
			// the factory step runs only after all of them exist.
			CreateTopContainer();
			CreateItemsContainer();
			CreateSelectedValueStorage();
			CreateSelectedIndexStorage();

			OboutControlFactory.CreateChildControls(this);

			// In the designer the control floats left, its text box is hidden, and the embedded
			// images stand in for the style sheet when FolderStyle is empty.
			if (OboutControlFactory.IsDesignTimeRender(this))
			{
				mainContainer.Style["float"] = "left";
				
				if(string.IsNullOrEmpty(FolderStyle))
				{
					topLeft.Style["background-image"] = OboutControlFactory.GetEmbeddedImageUrl(this, @"horizontal.png");
					topRight.Style["background-image"] = OboutControlFactory.GetEmbeddedImageUrl(this, @"horizontal.png");
					content.Style["background-image"] = OboutControlFactory.GetEmbeddedImageUrl(this, @"vertical.png");
				}
				textBox.Style["display"] = "none";
			}

			base.CreateChildControls();
		}
		#endregion

		#region DataBind
		public override void DataBind()
		{
			// Unless AppendDataBoundItems is set, existing items are cleared before binding to a
			// data source, so a rebind replaces the list instead of adding to it.
			if (!AppendDataBoundItems)
			{
				if (DataSource != null || !string.IsNullOrEmpty(DataSourceID))
				{
					Items.Clear();
				}
			}
			base.DataBind();

			// After binding, the li markup is rebuilt only if the child tree already exists;
			// otherwise CreateItemsContainerBody adds the items later.
			if (containerBodyContent != null)
			{
				AddItemsToItemsContainer();
			}
		}
		#endregion

		#region CreateSelectedValueStorage

		/// <summary>
		/// Method called to create the hidden input storing the selected value.
		/// </summary>
		protected virtual void CreateSelectedValueStorage()
		{
			selectedValueStorage = new HtmlInputHidden();
			// The value input takes the control's own UniqueID as its ID, unlike the other
			// children, whose IDs come from ClientObjectID.
			selectedValueStorage.ID = GetSelectedValueStorageID();
			mainContainer.Controls.Add(selectedValueStorage);
		}

		#endregion

		#region CreateSelectedIndexStorage

		/// <summary>
		/// Method called to create the hidden input storing the selected index.
		/// </summary>
		protected virtual void CreateSelectedIndexStorage()
		{
			selectedIndexStorage = new HtmlInputHidden();
			selectedIndexStorage.ID = GetSelectedIndexStorageID();
			mainContainer.Controls.Add(selectedIndexStorage);
		}

		#endregion

		#region CreateClientScript
		/// <summary>
		/// The explicit interface member forwards to the virtual method so subclasses can change
		/// the script.
		/// </summary>
		string IOboutControl.CreateClientScript(bool createOnlyClientObject)
		{
			return RenderClientScript(createOnlyClientObject);
		}
		/// <summary>
		/// Method used to render the client script.
		/// </summary>
		protected virtual string RenderClientScript(bool createOnlyClientObject)
		{
			StringBuilder sb = new StringBuilder();

			// The script first calls destruct on any existing object of the same name, so an
			// earlier instance is torn down before a new one is assigned.
			sb.Append(
				 @" if(typeof(" + ClientObjectID
				+ @")!='undefined'){if(typeof(" + ClientObjectID
				+ @".destruct)=='function'){" + ClientObjectID + @".destruct();}}");

			#region INIT OBOUT DropDownList OBJECT

			if (!createOnlyClientObject)
			{
				sb.Append(@"var " + ClientObjectID + @";");

				// A named init function wraps construction. Called with 0, it reschedules itself
				// every 500 ms while the client script is not yet loaded; at attempts 6, after six
				// retries (about 3 seconds), it alerts instead.
				sb.Append("function initOboutDropDownList__" + ClientObjectID + "(attempts){ ");
				sb.Append(@"if(typeof(oboutDdlJSLoaded) == ""undefined"" || typeof(Obout.Interface.OboutDropDownList) == ""undefined"") {if(attempts<6){window.setTimeout(""initOboutDropDownList__" + ClientObjectID + @"("" + (attempts+1) + "")"", 500);}else{alert(""There was a problem referencing obout DropDownList javascript files.  Please contact support@vendor.example for support."");}return;}");
				sb.Append(@"try{");
			}

			// The arguments are positional, so their order here must match the client
			// constructor's parameter list.
			sb.Append(ClientObjectID + @" = new Obout.Interface.OboutDropDownList(");
			sb.Append(@"""" + this.UniqueID + @""",");
			sb.Append(@"""" + ClientObjectID + @""",");
			sb.Append(@"""" + mainContainer.ClientID + @""",");
			sb.Append(@"""" + itemsContainer.ClientID + @""",");
			sb.Append(@"""" + textBox.ClientID + @""",");
			sb.Append(@"""" + selectedValueStorage.ClientID + @""",");
			sb.Append(@"""" + selectedIndexStorage.ClientID + @""",");
			// From AddItemsToItemsContainer: -1 for an empty list, otherwise the last selected
			// item or 0.
			sb.Append(selectedItemIndex.ToString() + @",");
			sb.Append(@"""" + Width.ToString() + @""",");
			sb.Append(@"""" + Height.ToString() + @""",");
			sb.Append(@"""" + MenuWidth.ToString() + @""",");
			// Lower-casing bool.ToString gives the JavaScript literals true and false.
			sb.Append(Enabled.ToString().ToLower() + @",");
			// The handler is inserted as raw script, not a quoted string, so it must be a function
			// name or expression; null when empty.
			sb.Append(
				((!string.IsNullOrEmpty(ClientSideEvents.OnSelectedIndexChanged)) ? ClientSideEvents.OnSelectedIndexChanged : @"null") + @",");
			sb.Append(@"null,");
			sb.Append(AutoPostBack.ToString().ToLower() + @",");

			// With AutoPostBack, the client gets a function that runs the postback reference with
			// UniqueID as the event argument.
			if (AutoPostBack)
			{
				sb.Append(@"function() {" + Page.ClientScript.GetPostBackEventReference(this, UniqueID) + "},");
			}
			else
			{
				sb.Append(@"null,");
			}

			// cssSettings
			sb.Append(CssSettings.SerializeToJSON() + @",");
			
			// always false for a drop down, no need to serialize in a property
			sb.Append(@"false,");
			
			// iStyle
			sb.Append(@"true,");
			
			
			// z-index
			sb.Append(@"0,");

			// related combobox's id
			sb.Append(@""""",");
			

			// Enable
			sb.Append(@"""" + ControlsToEnable + @""",");
			sb.Append(@"""" + ControlsToDisable + @""",");
			
			// A backslash is put before each double quote so the value stays inside the string
			// literal: a"b becomes a\"b.
			sb.Append(@"""" + DisablingValues.Replace("\"", "\\\"") + @""",");
			sb.Append(@"""" + EnablingValues.Replace("\"", "\\\"") + @"""");
			
			sb.Append("," + createOnlyClientObject.ToString().ToLower());

			sb.Append(@");");

			// In the full form the function returns the new object, alerts on any error thrown
			// while building it, and is invoked once with attempts 0.
			if (!createOnlyClientObject)
			{
				sb.Append(@"return " + ClientObjectID + @";");

				sb.Append(@"}catch(e){alert(""There was an error initializing obout DropDownList with ID " + ClientObjectID + @".\n\n"" + e.message + ""\n\nPlease contact support@vendor.example for help."");}}");

				sb.Append(" initOboutDropDownList__" + ClientObjectID + "(0); ");
			}

			#endregion

			return sb.ToString();
		}
		#endregion

		#region LoadPostData

		protected override bool LoadPostData(string postDataKey, NameValueCollection postCollection)
		{
			// Defers to DropDownList's handling of the posted value under postDataKey.
			return base.LoadPostData(postDataKey, postCollection);
		}

		#endregion

		#region RaisePostBackEvent

		public void RaisePostBackEvent(string eventArgument)
		{
		}

		#endregion

		#region RaisePostDataChangedEvent

		protected override void RaisePostDataChangedEvent()
		{
			base.RaisePostDataChangedEvent();
		}

		#endregion

		#region OnPreRender 

		protected override void OnPreRender(EventArgs e)
		{
			// Scripts are registered in PreRender, before the base call, so they are in place by
			// render time.
			OboutControlFactory.RegisterClientScripts(this, null, null);
			base.OnPreRender(e);
		}

		#endregion

		#region Render

		protected override void Render(HtmlTextWriter writer)
		{
			// Builds the child tree if it does not exist yet. Output then comes from
			// OboutControlFactory.Render; base.Render is not called.
			this.EnsureChildControls();

			OboutControlFactory.Render(this, writer);
		}
		#endregion

		#endregion

		#region PRIVATE METHODS

		#region GetXXXID() METHODS

		protected virtual string GetMainContainerID()
		{
			// These IDs are "ob_iDdl" + ClientObjectID + a suffix, so each instance gets its own
			// set of element IDs.
			return "ob_iDdl" + ClientObjectID + "MainContainer";
		}

		protected virtual string GetItemsContainerID()
		{
			return "ob_iDdl" + ClientObjectID + "ItemsContainer";
		}

		protected virtual string GetTextBoxID()
		{
			return "ob_iDdl" + ClientObjectID + "TB";
		}

		protected virtual string GetItemsInnerTableID()
		{
			return "ob_iDdl" + ClientObjectID + "ItemsInCont";
		}

		protected virtual string GetSelectedValueStorageID()
		{
			return UniqueID; 
		}

		protected virtual string GetSelectedIndexStorageID()
		{
			return "ob_iDdl" + ClientObjectID + "SIS";
		}

		#endregion

		#endregion
	}

}
