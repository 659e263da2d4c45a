/*
 * Wraps a dashboard page's markup in a shared layout. The tag's inner content is parsed into the
 * Content property. During OnInit the control adds style and script resources to the page head (or
 * to the form), then adds the header, content, footer, support button and session-timeout sections
 * to itself. Each section is loaded on first property access and cached in a field, so every
 * getter returns the same instance. PopupMode and DefaultScripts are kept in ViewState and read in
 * OnInit, so they must be set before it, for example as markup attributes.
 */
namespace SupplyTrack.WEB.Sections
{
    using System;
    using System.Web;
    using System.Web.UI.WebControls.WebParts;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using SupplyTrack.Tools;
    using System.Web.UI.WebControls;

    /// <summary>
    /// ParseChildren(true, "Content") sends the tag's inner markup to the Content property instead
    /// of treating it as child controls.
    /// </summary>
    [ParseChildren(true, "Content"), PersistChildren(false)]
    public class PageLayoutDashboard : Control
    {
        Control _Body, _StyleResources, _Header, _Footer, _SessionTimeout, _ScriptResources;
        Control _ButtonSupport;

        [PersistenceMode(PersistenceMode.InnerProperty)]
        [TemplateContainer(typeof(PlaceHolder))]
        public Control Content
        {
            get
            {
                // Creating the body on first access means the parser fills the same instance that
                // OnInit later adds.
                if (_Body == null)
                    _Body = new Body();
                return _Body;
            }
        }

        public Control StyleResources
        {
            get
            {
                // LoadControl goes through Page, so these getters work only once the control
                // belongs to a page.
                if (_StyleResources == null)
                    _StyleResources = Page.LoadControl("~/WEB/Sections/StyleResources.ascx");
                return _StyleResources;
            }
        }

        public Control Header
        {
            get
            {
                if (_Header == null)
                    _Header = Page.LoadControl(ApplicationSettings.HeaderControlDashboardVirtualPath);
                return _Header;
            }
        }

        public Control Footer
        {
            get
            {
                if (_Footer == null)
                    _Footer = Page.LoadControl(ApplicationSettings.FooterControlVirtualPath);
                return _Footer;
            }
        }

        public Control SessionTimeout
        {
            get
            {
                if (_SessionTimeout == null)
                    _SessionTimeout = Page.LoadControl("~/WEB/Sections/SessionTimeout.ascx");
                return _SessionTimeout;
            }
        }

        public Control ScriptResources
        {
            get
            {
                if (_ScriptResources == null)
                    _ScriptResources = Page.LoadControl("~/WEB/Sections/ScriptResources.ascx");
                return _ScriptResources;
            }
        }

        public Boolean PopupMode
        {
            get
            {
                Boolean popupMode = false;
                // The value is parsed through ToString, so anything that is not a valid boolean
                // string leaves popupMode false.
                object omode = ViewState["PopupMode"];
                if (omode != null)
                    Boolean.TryParse(omode.ToString(), out popupMode);
                // Reading this property has a side effect: when it is true, the hide scripts are
                // registered. ClientScriptManager keeps one startup script per type and key, so
                // repeated reads register each script once.
                if (popupMode)
                    HideBranding();
                return popupMode;
            }
            set
            {
                ViewState["PopupMode"] = value;
                if (value)
                    HideBranding();
            }
        }

        public Boolean DefaultScripts
        {
            get
            {
                // Default scripts stay on unless they are set to false.
                Boolean defaultScripts = true;
                object dscripts = ViewState["DefaultScripts"];
                if (dscripts != null)
                    Boolean.TryParse(dscripts.ToString(), out defaultScripts);
                return defaultScripts;
            }
            set
            {
                ViewState["DefaultScripts"] = value;
            }
        }

        public Control ButtonSupport
        {
            get
            {
                if (_ButtonSupport == null)
                    _ButtonSupport = Page.LoadControl("~/Recursos/footer.ascx");
                return _ButtonSupport;
            }
        }

        protected override void OnInit(EventArgs e)
        {
            // Controles

            HtmlContainerControl oControl = (Page.Header != null) ? (HtmlContainerControl)Page.Header : Page.Form;

            // Resources go into the page head when there is one, otherwise into the form; if that
            // Add throws, they are added to this control instead.
            try
            {
                if (oControl != null)
                    oControl.Controls.Add(this.StyleResources);
            }
            catch (Exception ex)
            {
                Controls.Add(this.StyleResources);
            }

            if (this.DefaultScripts)
            {
                try
                {
                    if (oControl != null)
                        oControl.Controls.Add(this.ScriptResources);
                }
                catch (Exception ex)
                {
                    Controls.Add(this.ScriptResources);
                }
            }

            try
            {
                Control dda = this.Header.FindControl("pageHeader");
            }
            catch
            {

            }

            // In popup mode the header and footer are never added. The scripts from HideBranding
            // also hide the page-header and page-footer elements on the client.
            if (!this.PopupMode)
                this.Controls.Add(this.Header);

            // The order of these Add calls sets the render order: header, content, footer, support
            // button, then session timeout.
            this.Controls.Add(this.Content);

            if (!this.PopupMode)
                this.Controls.Add(this.Footer);

            this.Controls.Add(this.ButtonSupport);
            this.Controls.Add(this.SessionTimeout);

            // A ScriptManager is added only when the page has none, because a page may hold just
            // one.
            if (ScriptManager.GetCurrent(Page) == null)
                this.Controls.Add(new ScriptManager());

            base.OnInit(e);
        }

        private void HideBranding()
        {
            // Without a Page there is no ClientScript to register with, so nothing is done.
            if (Page != null)
            {
                Page.ClientScript.RegisterStartupScript(this.GetType(), "hideHeader", "<script>document.getElementById('page-header').style.display = 'none'</script>");
                Page.ClientScript.RegisterStartupScript(this.GetType(), "hideFooter", "<script>document.getElementById('page-footer').style.display = 'none'</script>");
            }
        }

    }
}
