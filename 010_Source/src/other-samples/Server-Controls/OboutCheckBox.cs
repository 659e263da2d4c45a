/*
 * Wraps a standard CheckBox in a div-based layout that the client script can style and drive, and
 * keeps a separate State value next to the ordinary Checked flag. CreateChildControls builds a
 * container div holding a graphic section, a text section, a cloned inner checkbox and a hidden
 * field that carries the numeric State. Render hands that tree to OboutControlFactory instead of
 * using the base rendering. OnPreRender registers the client scripts, and CreateClientScript emits
 * JavaScript that builds the client object from the container and inner checkbox client IDs. On
 * postback LoadPostData reads State back from the hidden field and leaves Checked to the base
 * checkbox handling.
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
    public class OboutCheckBox : CheckBox, IOboutControl, IPostBackDataHandler, IPostBackEventHandler {
        #region Private fields
        /// <summary>
        /// Stays null until IOboutControl.HtmlLinksAddedToHead is first read, which creates it as
        /// an empty list and returns the same list on later reads.
        /// </summary>
        private List<HtmlLink> htmlLinksAddedToHead;

        /// <summary>
        /// Backing store for ClientObjectID; empty until that property is first read.
        /// </summary>
        private string clientObjectID;
        /// <summary>
        /// Set only by Focus and passed to the client constructor as its sixth argument, so it only
        /// takes effect if Focus is called before the client script is built.
        /// </summary>
        private bool IsFocused = false;

        /// <summary>
        /// mainContainer, checkBox and stateContainer are assigned only in CreateChildControls, so
        /// they are null until then; CreateClientScript reads mainContainer.ClientID and
        /// checkBox.ClientID and therefore needs the child controls to exist first.
        /// </summary>
        private OboutDiv mainContainer;
        private CheckBox checkBox;
        private HiddenField stateContainer;
        private Literal scriptContainerContent;

        private OboutCheckBoxCssSettings cssSettings;
        private OboutCheckBoxClientSideEvents clientSideEvents;
        #endregion

        #region Additional IOboutControl Fields

        internal ScriptManagerHelper MyScriptManager;
        /// <summary>
        /// Static, so one table is shared by every OboutCheckBox in the application domain; each
        /// constructor call assigns a new empty table to it.
        /// </summary>
        private static Hashtable availableClientIds;

        #endregion

        #region IOboutControl Implementation

        Hashtable IOboutControl.AvailableClientIds {
            get { 
                return OboutCheckBox.availableClientIds; 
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
                // HttpContext.Items lasts for one request, so this flag starts false on every
                // request; the key is the same for all check boxes, so they all see one shared
                // flag.
                return HttpContext.Current.Items.Contains("oboutCheckBox_StyleSheetAdded");
            }
            set {
                // True adds the key and false removes it; the getter only tests whether the key is
                // present, so the stored value true is never read.
                if (value) {
                    HttpContext.Current.Items.Add("oboutCheckBox_StyleSheetAdded", true);
                }
                else {
                    HttpContext.Current.Items.Remove("oboutCheckBox_StyleSheetAdded");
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
        /// rebuilds the child tree and replaces the container, inner checkbox and hidden field.
        /// </summary>
        void IOboutControl.ForceCreateChildControls() {
            CreateChildControls();
        }
        #endregion

        #region Constructor

        public OboutCheckBox() : base() {
            this.cssSettings = new OboutCheckBoxCssSettings();
            this.clientSideEvents = new OboutCheckBoxClientSideEvents();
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
        public OboutCheckBoxCssSettings CssSettings {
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
        public OboutCheckBoxClientSideEvents ClientSideEvents {
            get {
                return this.clientSideEvents;
            }
            set {
                this.clientSideEvents = value;
            }
        }
        
        /// <summary>
        /// Gets or sets a value indicating the list of controls that will be disabled when the control is checked.
        /// </summary>
        [Bindable(true)]
        [Description("Gets or sets a value indicating the list of controls that will be disabled when the control is checked.")]
        public string ControlsToDisable {
            get {
                // Kept in ViewState so it survives postbacks; when unset it returns an empty
                // string, which CreateClientScript still sends to the client as "".
                object viewStateValue = this.ViewState["ControlsToDisable"];

                if (viewStateValue != null) {
                    return viewStateValue.ToString();
                }
                else {
                    return string.Empty;
                }
            }
            set {
                this.ViewState["ControlsToDisable"] = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating the list of controls that will be enabled when the control is checked.
        /// </summary>
        [Bindable(true)]
        [Description("Gets or sets a value indicating the list of controls that will be enabled when the control is checked.")]
        public string ControlsToEnable {
            get {
                object viewStateValue = this.ViewState["ControlsToEnable"];

                if (viewStateValue != null) {
                    return viewStateValue.ToString();
                }
                else {
                    return string.Empty;
                }
            }
            set {
                this.ViewState["ControlsToEnable"] = value;
            }
        }
        /// <summary>
        /// The folder containing the css stylesheet.
        /// </summary>
        [Bindable(true)]
        [Description("The folder containing the css stylesheet.")]
        public string FolderStyle {
            get {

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
        /// <summary>
        /// The ID of the parent check box.
        /// </summary>
        [Bindable(true)]
        [Description("The ID of the parent check box.")]
        public string ParentCheckBoxID {
            get {
                // Sent to the client constructor as its second argument; an empty string is sent
                // when none is set.
                object viewStateValue = this.ViewState["ParentCheckBoxID"];

                if (viewStateValue != null) {
                    return viewStateValue.ToString();
                }
                else {
                    return string.Empty;
                }
            }
            set {
                this.ViewState["ParentCheckBoxID"] = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating the state of the check box.
        /// </summary>
        [Bindable(true)]
        [Description("Gets or sets a value indicating the state of the check box.")]
        public OboutCheckBoxState State {
            get {
                // When no State has been stored it returns Unchecked, whatever Checked is.
                object viewStateValue = this.ViewState["State"];

                if (viewStateValue != null) {
                    return (OboutCheckBoxState) viewStateValue;
                }
                else {
                    return OboutCheckBoxState.Unchecked;
                }
            }
            set {
                // The setter keeps Checked in step: Checked sets it to true, Unchecked and
                // PartiallyChecked set it to false, and any other enum value leaves Checked as it
                // is.
                this.ViewState["State"] = value;
                if ((value == OboutCheckBoxState.Checked)) {
                    this.Checked = true;
                }
                else if ((value == OboutCheckBoxState.Unchecked) || (value == OboutCheckBoxState.PartiallyChecked)) {
                    this.Checked = false;
                }
            }
        }


        #endregion

        #region Event Handlers

        protected override void OnInit(EventArgs e) {
            // Creates the script helper before base.OnInit so it exists for the later registration
            // and rendering steps that go through IOboutControl.ScriptManager.
            this.MyScriptManager = new ScriptManagerHelper(this);

            base.OnInit(e);
        }

        protected override void OnPreRender(EventArgs e) {
            // Runs in PreRender so script registration happens before any output is written.
            OboutControlFactory.RegisterClientScripts(this, null, null);

            base.OnPreRender(e);
        }

        protected override void Render(HtmlTextWriter writer) {
            // EnsureChildControls makes sure the container tree exists, because the base CheckBox
            // rendering is never called and the factory writes the whole output from that tree.
            this.EnsureChildControls();

            OboutControlFactory.Render(this, writer);
        }
        #endregion

        #region Methods used to create child controls

        /// <summary>
        /// Appends the new div to mainContainer, so mainContainer must already be set; sections
        /// render in the order they are created.
        /// </summary>
        internal virtual OboutDiv CreateSection(string cssClass) {
            OboutDiv section = new OboutDiv();
            section.CssClass = cssClass;
            this.mainContainer.Controls.Add(section);

            return section;
        }

        protected override void CreateChildControls() {
            // The container has to exist before CreateSection is called, since every section is
            // added to it.
            this.mainContainer = new OboutDiv();
            this.mainContainer.ID = GetContainerID();
            this.checkBox = OboutCloner.CloneCheckBox(this); 
            // The inner checkbox takes the outer control's UniqueID as its own ID.
            this.checkBox.ID = GetCheckBoxID();

            this.mainContainer.Width = this.Width;
            // Both branches yield Container_UncheckedNormal, so the starting class is the same
            // whatever Enabled is.
            this.mainContainer.CssClass = this.Enabled ? CssSettings.Container_UncheckedNormal : CssSettings.Container_UncheckedNormal;
            this.mainContainer.ToolTip = this.ToolTip;

            // The graphic section is created first and the text section second, which fixes their
            // order inside the container.
            OboutDiv sectionCbChk = CreateSection("ob_iCChk");            
            OboutDiv sectionTxt = CreateSection("ob_iCTxt"); 

            // text section
            Literal ltText = new Literal();
            ltText.Text = this.Text;
            sectionTxt.Controls.Add(ltText);

            this.checkBox.CssClass = "ob_iCChkEl";
            // The caption is already shown by the text section, so clearing it here keeps it from
            // appearing twice.
            this.checkBox.Text = "";

			//add Postback to prevent AutoPostBack property of checkbox to be server control driven, instead it will be based only on checkbox.AutoPostBack - this way we prevent an extra postback (from container to checkbox and from checkbox to server)			
			if (this.AutoPostBack) {				
				// The postback reference targets the inner checkbox and takes its validation group
				// and CausesValidation from the outer control.
				ClientScriptManager csm = this.Page.ClientScript;
				PostBackOptions postBackOptions = new PostBackOptions(this.checkBox);
				postBackOptions.ValidationGroup = this.ValidationGroup;
				postBackOptions.PerformValidation = this.CausesValidation;
				postBackOptions.TrackFocus = false;

                checkBox.Attributes["onclick"] = csm.GetPostBackEventReference(postBackOptions);
			}
			
            this.mainContainer.Controls.Add(this.checkBox);

            this.stateContainer = new HiddenField();
            this.mainContainer.Controls.Add(this.stateContainer);
            // The ID is the control's ID plus "StateCont", which is the text LoadPostData looks
            // for among the posted keys; the value is the enum as an integer string.
            this.stateContainer.ID = this.ID + "StateCont";
            this.stateContainer.Value = ((int)this.State).ToString();

            // Only at design time with no FolderStyle does the graphic section get the embedded
            // CheckBox.png as its background.
            if (OboutControlFactory.IsDesignTimeRender(this) && string.IsNullOrEmpty(FolderStyle))
            {
                sectionCbChk.Style["background-image"] = OboutControlFactory.GetEmbeddedImageUrl(this, "CheckBox.png");
            }
            
            // The factory step runs after this control's own children are added, so they are
            // already present when it runs.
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
            // init function that waits for the client library: it is first called with 0 and
            // reschedules itself every 500 ms while attempts is below 6, so it retries up to six
            // times, about three seconds, and shows the alert on the call with attempts equal to
            // 6.
            if (!createOnlyClientObject) {
                script.Append("var " + this.ClientObjectID + ";");
                script.Append("function initCheckBox__" + this.ClientObjectID + "(attempts){ ");
                script.Append("if(typeof(oboutCheckBoxJSLoaded) == \"undefined\" || typeof(Obout.Interface.OboutCheckBox) == \"undefined\") {if(attempts<6){window.setTimeout(\"initCheckBox__" + this.ClientObjectID + "(\" + (attempts+1) + \")\", 500);}else{alert(\"There was a problem referencing obout CheckBox javascript files.  Please contact support@vendor.example for support.\");}return;}");
                script.Append("try{");
            }

            // The arguments are positional: client object ID, ParentCheckBoxID, container client
            // ID, inner checkbox client ID, Enabled, IsFocused, events object, CSS object,
            // ControlsToEnable, ControlsToDisable and the createOnly flag. Booleans are
            // lower-cased to become JavaScript literals, and string values are placed between
            // double quotes exactly as they are.
            script.Append(this.ClientObjectID + " = new Obout.Interface.OboutCheckBox(");
            script.Append("\"" + this.ClientObjectID        + "\",");
            script.Append("\"" + this.ParentCheckBoxID      + "\",");
            script.Append("\"" + this.mainContainer.ClientID + "\",");
            script.Append("\"" + this.checkBox.ClientID + "\",");
            script.Append(this.Enabled.ToString().ToLower() + ",");
            script.Append(this.IsFocused.ToString().ToLower() + ",");
            script.Append(this.ClientSideEvents.SerializeToJSON() + ",");
            script.Append(this.CssSettings.SerializeToJSON() + ",");
            script.Append("\"" + this.ControlsToEnable + "\",");
            script.Append("\"" + this.ControlsToDisable + "\",");
            script.Append(createOnlyClientObject.ToString().ToLower());
            script.Append(");");

            // Closes the try block and the init function, then calls it once with attempts set to
            // 0.
            if (!createOnlyClientObject) {
                script.Append("}catch(e){" +
                                "alert(\"There was an error initializing obout CheckBox with ID " + this.ClientObjectID + ".\\n\\n\" + e.message + \"\\n\\nPlease contact support@vendor.example for help.\");}}");

                // call the client-script method
                script.Append(" initCheckBox__" + this.ClientObjectID + "(0); ");
            }

            return script.ToString();
        }
        #endregion

        #region Method overriden from the CheckBox to allow setting the focus
        public override void Focus() {
            // Only the flag is recorded here; it reaches the browser when CreateClientScript later
            // writes it into the constructor call.
            this.IsFocused = true;

            base.Focus();
        }
        #endregion

        #region IPostBackDataHandler and IPostBackEventHandler Implementation Members
        protected override bool LoadPostData(string postDataKey, NameValueCollection postCollection) {

            //find the container ID of the CheckBox and reads its value

            string cbContainerID = "1";

            // Scans every posted key because the hidden field's posted name includes
            // naming-container prefixes; for example ID "cb1" matches a key such as
            // "ctl00$Main$cb1StateCont". Any key containing the text matches, and the last match
            // in collection order wins.
            for (int x = 0; x < postCollection.Count; x++) {
                string theKey = postCollection.GetKey(x);
                if (!string.IsNullOrEmpty(theKey)) {
                    if ((theKey.ToString() + "__").IndexOf(this.ID + "StateCont") != -1) {
                        cbContainerID = postCollection.Get(x).ToString();                        
                    }
                }
            }

            int state = 1;

            // If no key matched, the default "1" parses to 1; if the posted value is not an
            // integer, TryParse sets state to 0.
            int.TryParse(cbContainerID, out state);

            //POSTBACK - update the value of the library control
            bool value = this.Checked;
            this.State = (OboutCheckBoxState)state;
            this.Checked = value;

            // The base result decides whether RaisePostDataChangedEvent is raised for this
            // control.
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
            // Registers three includes in order (core, control factory, then the check box
            // script), each only if its key is not already registered, with URLs taken from web
            // resources in the assembly of OboutCheckBox.
            ScriptManagerHelper csm = new ScriptManagerHelper(control);

            // register common scripts
            if (!csm.IsClientScriptIncludeRegistered("OboutCore")) {
                csm.RegisterClientScriptInclude("OboutCore", control.Page.ClientScript.GetWebResourceUrl(typeof(OboutCheckBox), "Obout.Interface.OboutCore.resources.scripts.OboutCore.min.js"));
            }

            // register ControlFactory client-file
            if (!csm.IsClientScriptIncludeRegistered("OboutControlFactory"))
            {
                csm.RegisterClientScriptInclude("OboutControlFactory", control.Page.ClientScript.GetWebResourceUrl(typeof(OboutCheckBox), "Obout.Interface.OboutCore.resources.scripts.OboutControlFactory.min.js"));
            }
            
            //register OboutCheckBox client-file
            if (!csm.IsClientScriptIncludeRegistered("OboutCheckBox")) {
                csm.RegisterClientScriptInclude("OboutCheckBox", control.Page.ClientScript.GetWebResourceUrl(typeof(OboutCheckBox), "Obout.Interface.OboutCheckBox.resources.scripts.OboutCheckBox.min.js"));
            }            
        }
        #endregion

		#region Method and properties used to manage options styles

		/// <summary>
		/// Creates the url to the embedded Style Sheet file.
		/// </summary>
		/// <returns>The url to the embedded Style Sheet file</returns>
		public static string GetLinkToEmbeddedStyleSheet() {
			// Returns the same fixed resource name on every call, so every instance refers to one
			// built-in style.
			return "Obout.Interface.OboutCheckBox.resources.styles.black_glass.style.css";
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
            // For example, a ClientObjectID of "X" gives "ob_iCXContainer".
            return "ob_iC" + ClientObjectID + "Container";
        }

        protected virtual string GetCheckBoxID() {
            return this.UniqueID;
        }
        #endregion

    }//end of class definition
}
