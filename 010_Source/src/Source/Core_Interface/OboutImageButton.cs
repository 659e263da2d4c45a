/*
 * Extends the standard ImageButton with extra image URLs for the over, focused, pressed and
 * disabled states, and with browser script that builds a client-side OboutImageButton object.
 * OnInit creates a ScriptManagerHelper, CreateChildControls builds a wrapping span that holds a
 * hidden script container, and OnPreRender registers the client scripts through the factory.
 * Render writes the base image button and then that span through a wrapper writer. It then places
 * the creation script in one of three ways: in the hidden literal when inside a grid with
 * callback, as a registered startup script, or as an inline script tag.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Drawing.Design;
using System.ComponentModel;
using System.Text;
using System.Collections;

namespace Obout.Interface
{
    /// <summary>
    /// The OboutImageButton is an input control that allows you to provide your visitors a clickable image button for your web applications.
    /// The OboutImageButton inherits from the standard ASP.NET ImageButton control while providing you full fine-tuned control over the appearance.
    /// </summary>
    [Designer(typeof(Obout.Interface.Design.OboutImageButtonDesigner))]
    [PersistChildren(false)]
    [ParseChildren(true)]
    public class OboutImageButton : ImageButton
    {
        /// <summary>
        /// Assigned in CreateChildControls and rendered right after the image button markup.
        /// </summary>
        private OboutSpan mainContainer;

        /// <summary>
        /// Filled in Render only when the control sits inside a grid with callback.
        /// </summary>
        private Literal scriptContainerContent = null;
        
        private bool IsFocused = false;

        /// <summary>
        /// Created in OnInit and used by OnPreRender and Render for script registration.
        /// </summary>
        internal ScriptManagerHelper MyScriptManager;

        /// <summary>
        /// Static, so it is shared by every instance, replaced by each constructor call, and passed
        /// to GetClientObjectID.
        /// </summary>
        private static System.Collections.Hashtable availableClientIds = null;

        public static void RegisterClientScripts(System.Web.UI.Control control)
        {
            ScriptManagerHelper MyScriptManager = new ScriptManagerHelper(control);
            // Registers under the OboutImageButton type with a helper bound to the control passed
            // in, so no image button instance is needed.
            OboutControlFactory.RegisterClientScripts(control, typeof(OboutImageButton), MyScriptManager);
        }

        /// <summary>
        /// Creates a new instance of OboutImageButton
        /// </summary>
        public OboutImageButton()
        {
            availableClientIds = new System.Collections.Hashtable();      
        }

        #region Properties

        /// <summary>
        /// The url to the image file used for the 'over' state.
        /// </summary>
        [Bindable(true), Description("The url to the image file used for the 'over' state.")]
        public string ImageUrl_Over
        {
            get
            {
                // The state URLs are kept in view state and read as empty strings when unset,
                // which CreateClientScript then passes as "".
                object o = this.ViewState["ImageUrl_Over"];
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
                this.ViewState["ImageUrl_Over"] = value;
            }
        }

        /// <summary>
        /// The url to the image file used for the 'focused' state.
        /// </summary>
        [Bindable(true), Description("The url to the image file used for the 'focused' state.")]
        public string ImageUrl_Focused
        {
            get
            {
                object o = this.ViewState["ImageUrl_Focused"];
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
                this.ViewState["ImageUrl_Focused"] = value;
            }
        }

        /// <summary>
        /// The url to the image file used for the 'pressed' state.
        /// </summary>
        [Bindable(true), Description("The url to the image file used for the 'pressed' state.")]
        public string ImageUrl_Pressed
        {
            get
            {
                object o = this.ViewState["ImageUrl_Pressed"];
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
                this.ViewState["ImageUrl_Pressed"] = value;
            }
        }

        /// <summary>
        /// The url to the image file used for the 'disabled' state.
        /// </summary>
        [Bindable(true), Description("The url to the image file used for the 'disabled' state.")]
        public string ImageUrl_Disabled
        {
            get
            {
                object o = this.ViewState["ImageUrl_Disabled"];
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
                this.ViewState["ImageUrl_Disabled"] = value;
            }
        }

        #endregion

        protected override void OnInit(EventArgs e)
        {
            // The helper reads Page.Items when it is created; if Page is null at this point, its
            // registration calls do nothing.
            MyScriptManager = new ScriptManagerHelper(this);

            base.OnInit(e);
        }

        protected override void CreateChildControls()
        {
            //The id is needed by the client object, therefore in the case that it isn't set, fix here
            if (String.IsNullOrEmpty(this.ID))
            {
                // Writes ClientID into the rendered id attribute so that the client object, which
                // is given ClientID, can find the element.
                this.Attributes["id"] = this.ClientID;
            }

            ////BEGIN: containers

            ////A span that will wrap around the image button
            this.mainContainer = new OboutSpan();

            this.mainContainer.ToolTip = this.ToolTip;

            ////Container for the client script
            OboutDiv scriptContainer = new OboutDiv();
            // Stays hidden, since it holds only script text.
            scriptContainer.Style["display"] = "none";//hiding it since it will only contain styles and javascript
            scriptContainer.CssClass = "ob_iCallbackScript";
            this.scriptContainerContent = new Literal();
            scriptContainer.Controls.Add(this.scriptContainerContent);//adding the literal control for the js
            // The literal is kept in a field so that Render can set its text after the tree is
            // built.
            this.mainContainer.Controls.Add(scriptContainer);

            base.CreateChildControls();
        }

        #region Client Side Script Registration


		/// <summary>
		/// Same shape as OboutButton's script, except that the element id passed is the image
		/// button's own ClientID. The image URLs go in as an object with single-letter keys, each
		/// taken from the matching ImageUrl property. With createOnlyClientObject false, the retry
		/// loop makes up to six 500 ms retries before alerting.
		/// </summary>
		private string CreateClientScript(bool createOnlyClientObject)
		{
            StringBuilder sb = new StringBuilder();
            sb.Append(string.Concat(" if(typeof(", this.ClientObjectID, ")!='undefined'){if(typeof(", this.ClientObjectID, ".destruct)=='function'){", this.ClientObjectID, ".destruct();}}"));
            if (createOnlyClientObject == false)
            {
                sb.Append("var " + this.ClientObjectID + ";");
                sb.Append("function initImageButton__" + this.ClientObjectID + "(attempts){ ");
                sb.Append("if(typeof(oboutImageButtonJSLoaded) == \"undefined\" || typeof(Obout.Interface.OboutImageButton) == \"undefined\") {if(attempts<6){window.setTimeout(\"initImageButton__" + this.ClientObjectID + "(\" + (attempts+1) + \")\", 500);}else{alert(\"There was a problem referencing obout ImageButton javascript files.  Please contact support@vendor.example for support.\");}return;}");
                sb.Append("try{");
            }
            sb.Append(this.ClientObjectID + " = new Obout.Interface.OboutImageButton(");
            sb.Append("\"" + this.ClientObjectID + "\",");
            sb.Append("\"" + this.ClientID + "\",");
            sb.Append(this.Enabled.ToString().ToLower() + ",");
            sb.Append(this.IsFocused.ToString().ToLower() + ",");
            sb.Append("{");
            sb.Append("\"N\":\"" + this.ImageUrl + "\",");//Normal
            sb.Append("\"O\":\"" + this.ImageUrl_Over + "\",");
            sb.Append("\"F\":\"" + this.ImageUrl_Focused + "\",");
            sb.Append("\"P\":\"" + this.ImageUrl_Pressed + "\",");
            sb.Append("\"D\":\"" + this.ImageUrl_Disabled + "\"");//Disabled
            sb.Append("},");
            sb.Append(createOnlyClientObject.ToString().ToLower());
            sb.Append(");");
            if (createOnlyClientObject == false)
            {
                sb.Append("}catch(e){alert(\"There was an error initializing obout ImageButton with ID " + this.ClientObjectID + ".\\n\\n\" + e.message + \"\\n\\nPlease contact support@vendor.example for help.\");}}");
                sb.Append(" initImageButton__" + this.ClientObjectID + "(0); ");
            }
                                       
			return sb.ToString();
		}
        #endregion


        ///<summary>
        /// An override to catch focus events such as tab pressed.
        ///</summary>
        public override void Focus()
        {
            this.IsFocused = true;
            base.Focus();
        }


        
        protected override void OnPreRender(EventArgs e)
        {
            //Do the call to client script registration in OnPreRender
            OboutControlFactory.RegisterClientScripts(this, typeof(OboutImageButton), MyScriptManager);

            base.OnPreRender(e);
        }

        protected override void Render(HtmlTextWriter writer)
        {
            if (this.Page != null)
            {
                // Throws unless the control sits inside a server-side form.
                this.Page.VerifyRenderingInServerForm(this);
            }
            this.EnsureChildControls();

            // At design time, if EnsureChildControls still leaves the tree unbuilt, the build is
            // forced so that mainContainer is not null below.
            if (OboutControlFactory.IsDesignTimeRender(this) && !this.ChildControlsCreated)
            {
                this.CreateChildControls();
            }

            // Everything below renders through this wrapper, which is built on the original
            // writer's InnerWriter.
            OboutHtmlTextWriter wrapper = new OboutHtmlTextWriter(writer.InnerWriter, "");
            bool writerRegistrationContent = true;
            // Inside a grid with callback, the create-only script goes into the hidden literal,
            // and no startup script or inline tag is written.
            if (OboutControlFactory.IsInsideGridWithCallback(this))
            {
                writerRegistrationContent = false;
                this.scriptContainerContent.Text = this.CreateClientScript(true);
            }

            // The base markup comes first, so the span with the script container follows the image
            // input.
            base.Render(wrapper);

            //render object stuff within span
            this.mainContainer.RenderControl(wrapper);

            // Skipped at design time. The startup script is keyed by ClientID so that each
            // instance registers its own; when CheckAjaxPageInheritance returns true, the script
            // is written inline right after the markup instead.
            if (writerRegistrationContent && !OboutControlFactory.IsDesignTimeRender(this))
            {
                if (OboutControlFactory.CheckAjaxPageInheritance(this) == false)
                    this.MyScriptManager.RegisterStartupScript(this.ClientID, CreateClientScript(false), true);
                else
                    wrapper.Write("<script type=\"text/javascript\">" + CreateClientScript(false) + "</script>");
            }
        }        
        #region Private Methods and properties

        protected string ClientObjectID
        {
            get
            {
                // Computed once on first read using the shared static table, then cached;
                // assigning null or an empty string forces it to be computed again.
                if (string.IsNullOrEmpty(clientObjectID))
                    clientObjectID = OboutControlFactory.GetClientObjectID(this, availableClientIds);
                return clientObjectID;
            }
            set { clientObjectID = value; }
        }
        private string clientObjectID = null;
        #endregion

    }
}
