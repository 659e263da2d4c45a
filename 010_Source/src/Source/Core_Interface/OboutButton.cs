/*
 * Renders a button as nested DIV sections around a clone of a standard Button, and emits browser
 * script that builds a client-side OboutButton object. OnInit hands the control to
 * OboutControlFactory.Init. CreateChildControls builds the container tree and wires the clone's
 * click to a postback reference taken from this control's own postback settings. OnPreRender
 * registers scripts through the factory, and Render makes sure the children exist before the
 * factory renders them. The IOboutControl members let callers that hold the control through that
 * interface reach its container, script literal, script manager and child-control state. The file
 * also defines OboutTextBoxClientSideEvents, which keeps handler names in view state and
 * serializes the non-empty ones into a JavaScript object literal.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing.Design;
using System.ComponentModel;
using System.Text;
using System.Collections;


namespace Obout.Interface
{
	/// <summary>
	/// The OboutButton is an input control that allows you to provide your visitors a clickable button for your web applications.
	/// The OboutButton provides all of the functionality of a standard Web Button while giving you full, fine tuned, control over the styling and presentation aspects.
	/// </summary>
    [Designer(typeof(Design.OboutTextBoxDesigner))]
    [PersistChildren(false)]
    [ParseChildren(true)]
	public class OboutButton : Button, Interfaces.IOboutControl
	{
		/// <summary>
		/// Stays null until the interface property is first read, which creates the list on demand.
		/// </summary>
		private System.Collections.Generic.List<System.Web.UI.HtmlControls.HtmlLink> htmlLinksAddedToHead;
        /// <summary>
        /// Set only by Focus, and passed to the client constructor as a lowercase true or false
        /// literal.
        /// </summary>
        private bool IsFocused = false;
        /// <summary>
        /// Assigned in CreateChildControls and null before then, so CreateClientScript, which reads
        /// its ClientID, needs the child controls to be created first.
        /// </summary>
        private OboutDiv mainContainer;
        /// <summary>
        /// In this class it is changed only through the IOboutControl setter.
        /// </summary>
        private Literal scriptContainerContent = null;

        private OboutButtonCssSettings cssSettings = null;
        private OboutButtonClientSideEvents clientSideEvents = null;

        /// <summary>
        /// Assigned only through the IOboutControl setter; the static RegisterClientScripts builds
        /// its own local helper and does not use this field.
        /// </summary>
        internal ScriptManagerHelper MyScriptManager;


        #region Implemented IOboutControl
        /// <summary>
        /// Static, so one table is shared by every OboutButton in the application domain, and each
        /// constructor call replaces it with a new empty table.
        /// </summary>
        private static System.Collections.Hashtable availableClientIds = null;
        System.Collections.Hashtable Interfaces.IOboutControl.AvailableClientIds
        {
            get
            {
                return availableClientIds;
            }
        }

        System.Collections.Generic.List<System.Web.UI.HtmlControls.HtmlLink> Interfaces.IOboutControl.HtmlLinksAddedToHead
        {
            get
            {
                if (htmlLinksAddedToHead == null)
                {
                    htmlLinksAddedToHead = new System.Collections.Generic.List<System.Web.UI.HtmlControls.HtmlLink>();
                }
                return htmlLinksAddedToHead;
            }
        }

        string Interfaces.IOboutControl.LinkToEmbeddedStyleSheet
        {
            get { return GetLinkToEmbeddedStyleSheet(); }
        }

        bool Interfaces.IOboutControl.StyleSheetReferenceAdded
        {
            get
            {
                // The flag lives in HttpContext.Current.Items, so it lasts for one request and is
                // shared by every OboutButton in that request. It needs a current HttpContext.
                return HttpContext.Current.Items.Contains("oboutButton_StyleSheetAdded");
            }
            set
            {
                // Setting true calls Add, and the dictionary rejects a key that is already there,
                // so set true only while the getter returns false.
                if (value == true) HttpContext.Current.Items.Add("oboutButton_StyleSheetAdded", true); else HttpContext.Current.Items.Remove("oboutButton_StyleSheetAdded");
            }
        }

        OboutDiv Interfaces.IOboutControl.Container { get { return mainContainer; } }

        Literal Interfaces.IOboutControl.ScriptContainerContent
        {
            get
            {
                return scriptContainerContent;
            }
            set
            {
                scriptContainerContent = value;
            }
        }

        ScriptManagerHelper Interfaces.IOboutControl.ScriptManager
        {
            get
            {
                return MyScriptManager;
            }
            set
            {
                MyScriptManager = value;
            }
        }
        /// <summary>
        /// Reflects the base Control's ChildControlsCreated flag.
        /// </summary>
        bool Interfaces.IOboutControl.HasChildControlsCreated { get { return this.ChildControlsCreated; } }

        void Interfaces.IOboutControl.ForceCreateChildControls()
        {
            // Runs the build directly, without the ChildControlsCreated check that
            // EnsureChildControls performs.
            this.CreateChildControls();
        }

        #endregion

        #region Static Methods

        public static void RegisterClientScripts(System.Web.UI.Control control)
        {
            // The helper is bound to the control passed in, and the registration is made under the
            // OboutButton type, so it can run without any OboutButton instance.
            ScriptManagerHelper MyScriptManager = new ScriptManagerHelper(control);
            OboutControlFactory.RegisterClientScripts(control, typeof(OboutButton), MyScriptManager);
        }


        public static string GetLinkToEmbeddedStyleSheet()
        {
            // Returns the same manifest resource name for every instance, not a URL.
            return "Obout.Interface.OboutButton.resources.styles.black_glass.style.css";
        }
        #endregion

		/// <summary>
		/// Creates a new instance of OboutButton
		/// </summary>
		public OboutButton()
		{
            // Both settings objects exist from construction, so the property getters never return
            // null unless a caller assigns null.
            cssSettings = new OboutButtonCssSettings();
            clientSideEvents = new OboutButtonClientSideEvents();
            // Resets the static table shared by all instances, clearing whatever earlier instances
            // put in it.
            availableClientIds = new System.Collections.Hashtable();
		}
		#region Properties
        /// <summary>
		/// Property used to define the CSS Settings.
        /// </summary>
        [
        Category("CSS Settings"),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
        Bindable(true),
        NotifyParentProperty(true),
        Description("Property used to define the CSS Settings."),
        PersistenceMode(PersistenceMode.InnerProperty)
        ]
        public OboutButtonCssSettings CssSettings
        {
            get { return cssSettings; }
            // A null assigned here makes CreateChildControls and CreateClientScript throw when
            // they read members of CssSettings.
            set { cssSettings = value; }
        }

        /// <summary>
        /// Property used to define the Client-Side Events.
        /// </summary>
        [
        Category("Client-Side Events"),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
        Bindable(true),
        NotifyParentProperty(true),
        Description("Property used to define the Client-Side Events."),
        PersistenceMode(PersistenceMode.InnerProperty)
        ]
        public OboutButtonClientSideEvents ClientSideEvents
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

        /// <summary>
        /// The folder containing the css stylesheet.
        /// </summary>
        [Bindable(true), Description("The folder containing the css stylesheet.")]
        public string FolderStyle
        {
            get
            {
                // An unset value reads as an empty string; at design time CreateChildControls uses
                // that empty case to fall back to embedded images.
                object o = this.ViewState["FolderStyle"];
                if (o != null)
                {
                    return o.ToString();
                }
                else
                {
                    return "";
                }
            }
            set
            {
                this.ViewState["FolderStyle"] = value;
            }
        }
        #endregion

        protected override void OnInit(EventArgs e)
        {
            // The factory runs before base.OnInit, so its setup is done before the Init event is
            // raised.
            OboutControlFactory.Init(this);

            base.OnInit(e);
        }

        protected override void CreateChildControls()
        {
            ////BEGIN: containers

            ///All objects will be placed inside the main container
            this.mainContainer = new OboutDiv();
            // The class depends on Enabled; for example, a disabled button gets
            // CssSettings.Container_Disabled.
            this.mainContainer.CssClass = this.Enabled ? this.CssSettings.Container_Normal : this.CssSettings.Container_Disabled;
            this.mainContainer.Width = this.Width;
            // For a ClientObjectID of "btn1", GetContainerID gives "ob_iBbtn1Container". Derived
            // classes can change this by overriding GetContainerID.
            this.mainContainer.ID = this.GetContainerID();

            this.mainContainer.ToolTip = this.ToolTip;

            ////Layer Container for left corner
            OboutDiv IBL = OboutControlFactory.CreateSection(this, "ob_iBL");

            ////Layer Container for right corner
            OboutDiv IBR = OboutControlFactory.CreateSection(this, "ob_iBR");

            ////Layer Container for Center
            OboutDiv IBC = OboutControlFactory.CreateSection(this, "ob_iBC");

            ////BEGIN: Button
            OboutDiv textContainer = new OboutDiv();
            Literal t = new Literal();
            t.Text = this.Text;
            // The clone carries the actual input, while this control's own tag is left to the
            // factory's rendering.
            Button b = OboutCloner.CloneButton(this);
            ////giving the cloned button a unique id to avoid any conflicts
            b.ID = this.UniqueID;
            // Needs Page to be set, so CreateChildControls must run only after the control is on a
            // page.
            ClientScriptManager cs = this.Page.ClientScript;
            // The options come from this control's properties, not the clone's, so PostBackUrl,
            // ValidationGroup and CausesValidation set on the OboutButton govern the click.
            PostBackOptions options = new PostBackOptions(b);
            options.ActionUrl = this.PostBackUrl;
            options.ValidationGroup = this.ValidationGroup;
            options.PerformValidation = this.CausesValidation;
            // With UseSubmitBehavior true, the default, ClientSubmit is false and the generated
            // script leaves the submit to the input itself; with it false, the script posts back
            // on its own.
            options.ClientSubmit = !this.UseSubmitBehavior;
            options.TrackFocus = false;
            // Writes to the clone's attribute collection, replacing any value already stored under
            // onclick.
            b.Attributes["onclick"] = cs.GetPostBackEventReference(options);
            // The text sits in its own DIV ahead of the cloned button inside the center section,
            // so it comes before the button in the markup.
            textContainer.Controls.Add(t);
            IBC.Controls.Add(textContainer);
            IBC.Controls.Add(b);

            ////END: Button

            OboutDiv IBOv = OboutControlFactory.CreateSection(this, "ob_iBOv");

            // Called only after all four sections and the button have been built.
            OboutControlFactory.CreateChildControls(this);

            ////for the designer, since the mainContainer is the only visible one, localizing it next to the others
            if (OboutControlFactory.IsDesignTimeRender(this))
            {
                // Floating left lets several buttons sit side by side on the design surface.
                this.mainContainer.Style["float"] = "left";
                if (string.IsNullOrEmpty(this.FolderStyle))
                {
                    // With no FolderStyle set, the three sections take the embedded button.png as
                    // background so the designer still shows an image.
                    IBL.Style["background-image"] = OboutControlFactory.GetEmbeddedImageUrl(this, "button.png");
                    IBR.Style["background-image"] = OboutControlFactory.GetEmbeddedImageUrl(this, "button.png");
                    IBC.Style["background-image"] = OboutControlFactory.GetEmbeddedImageUrl(this, "button.png");
                }
            }
            // The base build runs last, after this control's own tree is in place.
            base.CreateChildControls();
          
        }


        #region Client Side Script Registration


        string Interfaces.IOboutControl.CreateClientScript(bool createOnlyClientObject)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            // If a client object with this name already exists and has a destruct function, it is
            // torn down before a new one is assigned to the same name.
            sb.Append(string.Concat(" if(typeof(", this.ClientObjectID, ")!='undefined'){if(typeof(", this.ClientObjectID, ".destruct)=='function'){", this.ClientObjectID, ".destruct();}}"));

            if (createOnlyClientObject == false)
            {
                // The full form declares a global variable and an init function. If the button
                // scripts are not loaded yet, the function retries every 500 ms: the first call
                // has attempts 0, retries pass 1 through 6, and at 6 it alerts instead of
                // retrying, about three seconds in all.
                sb.Append("var " + this.ClientObjectID + ";");
                sb.Append("function initButton__" + this.ClientObjectID + "(attempts){ ");
                sb.Append("if(typeof(oboutButtonJSLoaded) == \"undefined\" || typeof(Obout.Interface.OboutButton) == \"undefined\") {if(attempts<6){window.setTimeout(\"initButton__" + this.ClientObjectID + "(\" + (attempts+1) + \")\", 500);}else{alert(\"There was a problem referencing obout Button javascript files.  Please contact support@vendor.example for support.\");}return;}");
                sb.Append("try{");
            }

            // The argument order must match the client constructor: object name, container id,
            // width, enabled, focused, CSS settings JSON, then the create-only flag.
            sb.Append(this.ClientObjectID + " = new Obout.Interface.OboutButton(");
            sb.Append("\"" + this.ClientObjectID + "\",");
            sb.Append("\"" + this.mainContainer.ClientID + "\",");
            // Unit.ToString gives text such as "100px", or an empty string when Width is not set.
            sb.Append("\"" + this.Width.ToString() + "\",");
            // bool.ToString gives "True" or "False", so ToLower turns it into a JavaScript
            // literal.
            sb.Append(this.Enabled.ToString().ToLower() + ",");
            sb.Append(this.IsFocused.ToString().ToLower() + ",");
            sb.Append(this.CssSettings.SerializeToJSON() + ",");
            // In create-only mode the script is just the teardown and the constructor call, with
            // no variable declaration, retry loop or error alert.
            sb.Append(createOnlyClientObject.ToString().ToLower());
            sb.Append(");");

            if (createOnlyClientObject == false)
            {
                sb.Append("}catch(e){alert(\"There was an error initializing obout Button with ID " + this.ClientObjectID + ".\\n\\n\" + e.message + \"\\n\\nPlease contact support@vendor.example for help.\");}}");
                // Starts the retry loop at once with attempts 0.
                sb.Append(" initButton__" + this.ClientObjectID + "(0); ");
            }

            return sb.ToString();

        }
        #endregion

        /////<summary>
        ///// An override to catch focus events such as tab pressed.
        /////</summary>
        public override void Focus()
        {
            // The flag is set before base.Focus, so a script built after this call passes true to
            // the client object.
            this.IsFocused = true;
            base.Focus();
        }




		protected override void OnPreRender(EventArgs e)
		{
			//Do the call to client script registration in OnPreRender
            OboutControlFactory.RegisterClientScripts(this, null, null);

            base.OnPreRender(e);
		}

        protected override void Render(HtmlTextWriter writer)
        {
            // Makes sure mainContainer exists, then leaves all markup to the factory; base.Render
            // is not called here.
            EnsureChildControls();

            OboutControlFactory.Render(this, writer);
        }

        #region Private Methods and properties

        protected string ClientObjectID
        {
            get
            {
                // Computed once on the first read and then cached. Assigning null or an empty
                // string makes the next read compute it again. Unlike OboutImageButton, no table
                // of client ids is passed here.
                if(string.IsNullOrEmpty(this.clientObjectID)) 
                    clientObjectID = OboutControlFactory.GetClientObjectID(this);
                return clientObjectID;
            }
            set { this.clientObjectID = value; }
        }
        private string clientObjectID;

        //These two protected virtual functions will allows us to override the ID of the objects in the derived class
        protected virtual string GetContainerID()
        {
            // Virtual so derived controls can change the container id; the result depends on
            // ClientObjectID.
            return "ob_iB" + this.ClientObjectID + "Container";
        }
        protected virtual string GetButtonID()
        {
            return this.UniqueID;
        }
        #endregion

    }

	// Class OboutTextBoxClientSideEvents
	public class OboutTextBoxClientSideEvents : OboutPersistentObject
	{
        /// <summary>
        /// Client-side function to be executed after the text is changed.
        /// </summary>
        [Category("Client-Side Events"), Bindable(true), DefaultValue(""), Description("Client-side function to be executed after the text is changed.")]
        public string OnTextChanged
        {
            get
            {
                // Each handler is stored under its own view-state key and reads as an empty string
                // when it was never set.
                object o = this.ViewState["OnTextChanged"];
                if (o != null)
                {
                    return o.ToString();
                }
                return "";
            }
            set
            {
                this.ViewState["OnTextChanged"] = value;
            }
        }

        /// <summary>
        /// Client-side function to be executed when a key is pressed.
        /// </summary>
        [Category("Client-Side Events"), Bindable(true), DefaultValue(""), Description("Client-side function to be executed when a key is pressed.")]
        public string OnKeyDown
        {
            get
            {
                object o = this.ViewState["OnKeyDown"];
                if (o != null)
                {
                    return o.ToString();
                }
                return "";
            }
            set
            {
                this.ViewState["OnKeyDown"] = value;
            }
        }

        /// <summary>
        /// Client-side function to be executed when a key is pressed.
        /// </summary>
        [Category("Client-Side Events"), Bindable(true), DefaultValue(""), Description("Client-side function to be executed when a key is pressed.")]
        public string OnKeyPress
        {
            get
            {
                object o = this.ViewState["OnKeyPress"];
                if (o != null)
                {
                    return o.ToString();
                }
                return "";
            }
            set
            {
                this.ViewState["OnKeyPress"] = value;
            }
        }

        /// <summary>
        /// Client-side function to be executed after a key is pressed.
        /// </summary>
        [Category("Client-Side Events"), Bindable(true), DefaultValue(""), Description("Client-side function to be executed after a key is pressed.")]
        public string OnKeyUp
        {
            get
            {
                object o = this.ViewState["OnKeyUp"];
                if (o != null)
                {
                    return o.ToString();
                }
                return "";
            }
            set
            {
                this.ViewState["OnKeyUp"] = value;
            }
        }

		// Method SerializeToJSON
		internal virtual string SerializeToJSON()
		{
            // Values go in without quotes, so each one must be a JavaScript expression such as a
            // function name; for example, only OnKeyUp = "handleKey" gives {'OnKeyUp': handleKey}.
            StringBuilder sb = new StringBuilder();
            sb.Append("{");

            // A comma is written only before the second and later entries; if every handler is
            // empty, the result is "{}".
            bool previousPropertyAdded = false;



            if (!String.IsNullOrEmpty(this.OnTextChanged))
            {
                sb.Append("'OnTextChanged': " + this.OnTextChanged);
                previousPropertyAdded = true;
            }


            if (!String.IsNullOrEmpty(this.OnKeyDown))
            {
                if (previousPropertyAdded)
                    sb.Append(",");

                sb.Append("'OnKeyDown': " + this.OnKeyDown);
                previousPropertyAdded = true;
            }


            if (!String.IsNullOrEmpty(this.OnKeyPress))
            {
                if (previousPropertyAdded)
                    sb.Append(",");

                sb.Append("'OnKeyPress': " + this.OnKeyPress);
                previousPropertyAdded = true;
            }


            if (!String.IsNullOrEmpty(this.OnKeyUp))
            {
                if (previousPropertyAdded)
                    sb.Append(",");

                sb.Append("'OnKeyUp': " + this.OnKeyUp);
                previousPropertyAdded = true;
            }

            sb.Append("}");

            return sb.ToString();
		}
	}
}
