/*
 * Wraps a standard RadioButton in a div-based layout that the client script can style and drive.
 * CreateChildControls builds a container div holding a graphic section, a text section and a
 * cloned inner radio button; Render hands that tree to OboutControlFactory instead of using the
 * base rendering. OnPreRender registers the client scripts, and CreateClientScript emits
 * JavaScript that builds the client object from the container client ID and GroupName. Unlike
 * OboutCheckBox there is no hidden state field, and postback data handling is left entirely to the
 * base RadioButton.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Collections;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Collections.Specialized;
using Obout.Interface.Interfaces;
using System.Web;

namespace Obout.Interface {
    public class OboutRadioButton : RadioButton, IOboutControl, IPostBackDataHandler, IPostBackEventHandler {
        #region Private fields
        /// <summary>
        /// Stays null until IOboutControl.HtmlLinksAddedToHead is first read, which creates it as
        /// an empty list.
        /// </summary>
        private List<HtmlLink> htmlLinksAddedToHead;

        private string clientObjectID;
        /// <summary>
        /// Set only by Focus and passed to the client constructor as its fourth argument, so Focus
        /// has to be called before the client script is built.
        /// </summary>
        private bool IsFocused = false;

        /// <summary>
        /// mainContainer and radioButton are assigned only in CreateChildControls and are null
        /// before it; CreateClientScript reads mainContainer.ClientID, so the child controls must
        /// exist first.
        /// </summary>
        private OboutDiv mainContainer;
        private RadioButton radioButton;
        private Literal scriptContainerContent;

        private OboutRadioButtonCssSettings cssSettings;
        private OboutRadioButtonClientSideEvents clientSideEvents;
        #endregion

        #region Additional IOboutControl Fields

        internal ScriptManagerHelper MyScriptManager;
        /// <summary>
        /// Static, so one table is shared by every OboutRadioButton in the application domain; each
        /// constructor call assigns a new empty table to it.
        /// </summary>
        private static Hashtable availableClientIds;

        #endregion

        #region IOboutControl Implementation

        Hashtable IOboutControl.AvailableClientIds {
            get { 
                return OboutRadioButton.availableClientIds; 
            }
        }

        List<HtmlLink> IOboutControl.HtmlLinksAddedToHead {
            get {
                if (htmlLinksAddedToHead == null) {
                    htmlLinksAddedToHead = new List<HtmlLink>();
                }

                return htmlLinksAddedToHead;
            }
        }

		string IOboutControl.LinkToEmbeddedStyleSheet {
			get {
				return GetLinkToEmbeddedStyleSheet();
			}
		}

        bool IOboutControl.StyleSheetReferenceAdded {
            get {
                // The flag lives in HttpContext.Items for one request under a key shared by all
                // radio buttons, so they all see one value and it starts false on every request.
                return HttpContext.Current.Items.Contains("oboutRadioButton_StyleSheetAdded");
            }
            set {
                if (value) {
                    HttpContext.Current.Items.Add("oboutRadioButton_StyleSheetAdded", true);
                }
                else {
                    HttpContext.Current.Items.Remove("oboutRadioButton_StyleSheetAdded");
                }
            }
        }

        OboutDiv IOboutControl.Container {
            get { return this.mainContainer; }
        }

        Literal IOboutControl.ScriptContainerContent {
            get {
                return scriptContainerContent;
            }
            set {
                scriptContainerContent = value;
            }
        }

        ScriptManagerHelper IOboutControl.ScriptManager {
            get {
                return this.MyScriptManager;
            }
            set {
                this.MyScriptManager = value;
            }
        }

        bool IOboutControl.HasChildControlsCreated {
            get {
                return ChildControlsCreated;
            }
        }

        /// <summary>
        /// Calls CreateChildControls directly rather than through EnsureChildControls, so each call
        /// rebuilds the container and inner radio button.
        /// </summary>
        void IOboutControl.ForceCreateChildControls() {
            CreateChildControls();
        }
        #endregion

        #region Constructor

        public OboutRadioButton() : base() {
            this.cssSettings = new OboutRadioButtonCssSettings();
            this.clientSideEvents = new OboutRadioButtonClientSideEvents();
            availableClientIds = new Hashtable();
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Property used to define the CSS Settings.
        /// </summary>
        [Category("CSS Settings")]
        [Bindable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [NotifyParentProperty(true)]
        [Description("Property used to define the CSS Settings.")]
        public OboutRadioButtonCssSettings CssSettings {
            get {
                return this.cssSettings;
            }
            set {
                this.cssSettings = value;
            }
        }

        /// <summary>
        /// Property used to define the Client-Side Events.
        /// </summary>
        [Category("Client-Side Events")]
        [Bindable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [NotifyParentProperty(true)]
        [Description("Property used to define the Client-Side Events.")]
        public OboutRadioButtonClientSideEvents ClientSideEvents {
            get {
                return this.clientSideEvents;
            }
            set {
                this.clientSideEvents = value;
            }
        }
        /// <summary>
        /// The folder containing the css stylesheet.
        /// </summary>
        [Bindable(true)]
        [Description("The folder containing the css stylesheet.")]
        public string FolderStyle {
            get {

                // Kept in ViewState; empty when unset, and CreateChildControls only uses it at
                // design time to decide on the embedded background image.
                object viewStateValue = this.ViewState["FolderStyle"];
                if (viewStateValue != null) {
                    return viewStateValue.ToString();
                }
                else {
                    return string.Empty;
                }
            }
            set {
                this.ViewState["FolderStyle"] = value;
            }
        }
        #endregion

        #region Event Handlers

        protected override void OnInit(EventArgs e) {
            // The script helper is created before base.OnInit so it exists for later registration
            // and rendering.
            this.MyScriptManager = new ScriptManagerHelper(this);

            base.OnInit(e);
        }

        protected override void OnPreRender(EventArgs e) {
            OboutControlFactory.RegisterClientScripts(this, null, null);

            base.OnPreRender(e);
        }

        protected override void Render(HtmlTextWriter writer) {
            // EnsureChildControls makes sure the container tree exists, because the base rendering
            // is never called and the factory writes the output from that tree.
            this.EnsureChildControls();

            OboutControlFactory.Render(this, writer);
        }
        #endregion

        #region Methods used to create child controls

        /// <summary>
        /// Appends to mainContainer in call order, so mainContainer must be set first and sections
        /// render in creation order.
        /// </summary>
        internal virtual OboutDiv CreateSection(string cssClass) {
            OboutDiv section = new OboutDiv();
            section.CssClass = cssClass;
            this.mainContainer.Controls.Add(section);

            return section;
        }

        protected override void CreateChildControls() {
            this.mainContainer = new OboutDiv();
            this.mainContainer.ID = GetContainerID();
            // The inner radio button takes the outer control's UniqueID as its ID.
            this.radioButton = OboutCloner.CloneRadioButton(this);
            this.radioButton.ID = GetRadioButtonID();

            this.mainContainer.Width = this.Width;
            // Both branches yield Container_UncheckedNormal, so the starting class does not depend
            // on Enabled.
            this.mainContainer.CssClass = this.Enabled ? CssSettings.Container_UncheckedNormal : CssSettings.Container_UncheckedNormal;
            this.mainContainer.ToolTip = this.ToolTip;

            OboutDiv sectionRBtn = CreateSection("ob_iRBtn");
            OboutDiv sectionTxt = CreateSection("ob_iRTxt");

            // text section
            Literal ltText = new Literal();
            ltText.Text = this.Text;
            sectionTxt.Controls.Add(ltText);

            this.radioButton.CssClass = "ob_iRBtnEl";
            // The caption is shown by the text section, so the inner radio button's own text is
            // cleared.
            this.radioButton.Text = "";

            //add Postback to prevent AutoPostBack property of radiobutton to be server control driven, instead it will be based only on radiobutton.AutoPostBack - this way we prevent an extra postback (from container to radiobutton and from radiobutton to server)
            //attach postback to onclick instead of onchange so that clicking the element will do a post back even if the item was previously selected
            if (this.AutoPostBack) {
                // The postback reference targets the inner radio button and takes its validation
                // group and CausesValidation from the outer control.
                ClientScriptManager csm = this.Page.ClientScript;                
                PostBackOptions postBackOptions = new PostBackOptions(this.radioButton);
                postBackOptions.ValidationGroup = this.ValidationGroup;
                postBackOptions.PerformValidation = this.CausesValidation;
                postBackOptions.TrackFocus = false;

radioButton.Attributes["onclick"] = csm.GetPostBackEventReference(postBackOptions);
            }

            this.mainContainer.Controls.Add(this.radioButton);            

            // Only at design time with no FolderStyle does the graphic section get the embedded
            // Radio.png as its background.
            if (OboutControlFactory.IsDesignTimeRender(this) && string.IsNullOrEmpty(FolderStyle)) {
                sectionRBtn.Style["background-image"] = OboutControlFactory.GetEmbeddedImageUrl(this, "Radio.png");
            }
            
            OboutControlFactory.CreateChildControls(this);

            if (OboutControlFactory.IsDesignTimeRender(this)) {
                mainContainer.Style["float"] = "left";
            }

            base.CreateChildControls();
        }

        #endregion

        #region Methods used to create the client-side script
        string IOboutControl.CreateClientScript(bool createOnlyClientObject) {
            StringBuilder script = new StringBuilder();

            //destruct previous control
            script.Append(" if(typeof(" + this.ClientObjectID + ")!='undefined'){" +
                            "if(typeof(" + this.ClientObjectID + ".destruct)=='function'){" + this.ClientObjectID + ".destruct();}}");


            // When createOnlyClientObject is false, the constructor call is wrapped in a named
            // init function that retries every 500 ms while attempts is below 6, starting from 0,
            // so it retries up to six times before alerting on the call with attempts equal to 6.
            if (!createOnlyClientObject) {
                script.Append("var " + this.ClientObjectID + ";");
                script.Append("function initRadioButton__" + this.ClientObjectID + "(attempts){ ");
                script.Append("if(typeof(oboutRadioButtonJSLoaded) == \"undefined\" || typeof(Obout.Interface.OboutRadioButton) == \"undefined\") {if(attempts<6){window.setTimeout(\"initRadioButton__" + this.ClientObjectID + "(\" + (attempts+1) + \")\", 500);}else{alert(\"There was a problem referencing obout RadioButton javascript files.  Please contact support@vendor.example for support.\");}return;}");
                script.Append("try{");
            }

            // Positional arguments: client object ID, container client ID, GroupName, Enabled,
            // IsFocused, events object, CSS object and the createOnly flag; booleans are
            // lower-cased into JavaScript literals and strings go between double quotes as they
            // are.
            script.Append(this.ClientObjectID + " = new Obout.Interface.OboutRadioButton(");
            script.Append("\"" + this.ClientObjectID + "\",");
            script.Append("\"" + this.mainContainer.ClientID + "\",");
            script.Append("\"" + this.GroupName + "\",");
            script.Append(this.Enabled.ToString().ToLower() + ",");
            script.Append(this.IsFocused.ToString().ToLower() + ",");
            script.Append(this.ClientSideEvents.SerializeToJSON() + ",");
            script.Append(this.CssSettings.SerializeToJSON() + ",");
            script.Append(createOnlyClientObject.ToString().ToLower());
            script.Append(");");

            // Closes the try block and the init function, then calls it once with attempts set to
            // 0.
            if (!createOnlyClientObject) {
                script.Append("}catch(e){" +
                                "alert(\"There was an error initializing obout RadioButton with ID " + this.ClientObjectID + ".\\n\\n\" + e.message + \"\\n\\nPlease contact support@vendor.example for help.\");}}");

                // call the client-script method
                script.Append(" initRadioButton__" + this.ClientObjectID + "(0); ");
            }

            return script.ToString();
        }
        #endregion

        #region Method overriden from the RadioButton to allow setting the focus
        public override void Focus() {
            this.IsFocused = true;

            base.Focus();
        }
        #endregion

        #region IPostBackDataHandler and IPostBackEventHandler Implementation Members
        protected override bool LoadPostData(string postDataKey, NameValueCollection postCollection) {
			// Checked comes only from the base RadioButton's handling of the posted group value;
			// nothing extra is read here.
			return base.LoadPostData(postDataKey, postCollection);			
        }

        public void RaisePostBackEvent(string eventArgument) {
        }

        protected override void RaisePostDataChangedEvent() {
			base.RaisePostDataChangedEvent();
        }
        #endregion

        #region Method used to register the scripts necessary for this control

        /// <summary>
        /// Used to register all the scripts necessary for this control 
        /// </summary>
        /// <param name="control">the control that needs the scripts registered</param>
        public static void RegisterClientScripts(Control control) {
            // Registers the core, control factory and radio button scripts in that order, each
            // only if its key is not already registered, using web resources from the assembly of
            // OboutRadioButton.
            ScriptManagerHelper csm = new ScriptManagerHelper(control);

            // register common scripts
            if (!csm.IsClientScriptIncludeRegistered("OboutCore")) {
                csm.RegisterClientScriptInclude("OboutCore", control.Page.ClientScript.GetWebResourceUrl(typeof(OboutRadioButton), "Obout.Interface.OboutCore.resources.scripts.OboutCore.min.js"));
            }
            
            // register ControlFactory client-file
            if (!csm.IsClientScriptIncludeRegistered("OboutControlFactory"))
            {
                csm.RegisterClientScriptInclude("OboutControlFactory", control.Page.ClientScript.GetWebResourceUrl(typeof(OboutRadioButton), "Obout.Interface.OboutCore.resources.scripts.OboutControlFactory.min.js"));
            }

            //register OboutRadioButton client-file
            if (!csm.IsClientScriptIncludeRegistered("OboutRadioButton")) {
                csm.RegisterClientScriptInclude("OboutRadioButton", control.Page.ClientScript.GetWebResourceUrl(typeof(OboutRadioButton), "Obout.Interface.OboutRadioButton.resources.scripts.OboutRadioButton.min.js"));
            }            
        }
        #endregion

		#region Method and properties used to manage options styles

		/// <summary>
		/// Creates the url to the embedded Style Sheet file.
		/// </summary>
		/// <returns>The url to the embedded Style Sheet file</returns>
		public static string GetLinkToEmbeddedStyleSheet() {
			// Returns the same fixed resource name on every call.
			return "Obout.Interface.OboutRadioButton.resources.styles.black_glass.style.css";
		}
		#endregion

        #region Protected and Public Properties
        protected string ClientObjectID {
            get {
                // Computed once by the factory and cached; setting null or empty makes the next
                // read compute it again.
                if (string.IsNullOrEmpty(clientObjectID)) {
                    clientObjectID = OboutControlFactory.GetClientObjectID(this);
                }
                return clientObjectID;
            }
            set { 
                this.clientObjectID = value; 
            }
        }
        #endregion

        #region Protected Members
        protected virtual string GetContainerID() {
            // For example, a ClientObjectID of "X" gives "ob_iRXContainer".
            return "ob_iR" + ClientObjectID + "Container";
        }

        protected virtual string GetRadioButtonID() {
            return this.UniqueID;
        }
        #endregion

    }//end of class definition
}
