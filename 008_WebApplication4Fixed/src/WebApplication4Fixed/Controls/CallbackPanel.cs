/*
 * A server control that renders one region of the page in two ways. On a normal request it writes
 * full HTML; during a callback it instead sends a script response that replaces that region on the
 * client. Content and Loading are child panels created on first access. On a page load, Render
 * wraps them in an outer div and registers the panel with a client script, creating a default
 * loading panel if none was declared. During a callback, Update or UpdateIn must run before
 * Render, because otherwise ShouldRender suppresses all output. A BeforePanelUpdate handler can
 * veto the update, and then an empty response is sent instead. The hosting page must be an alriLia
 * implementing IAJAX.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.ComponentModel;
using System.Web;
using System.IO;
using System.Drawing;

namespace DrameTec
{
    [ToolboxBitmap(typeof(CallbackPanel), "icon_2.bmp"),ParseChildren(true), PersistChildren(false)]
    public class CallbackPanel : Control
    {
        #region Variables

        /// <summary>
        /// Set only by Update and UpdateIn; during a callback ShouldRender returns false while this
        /// is still false.
        /// </summary>
        private bool needs_update = false;
        /// <summary>
        /// Set when a BeforePanelUpdate handler returns false; Render then sends empty content
        /// instead of the panel's markup.
        /// </summary>
        private bool update_canceled = false;
        /// <summary>
        /// Client element id that the callback script fills; Update sets it to this ID, UpdateIn to
        /// a caller-supplied container id.
        /// </summary>
        private String update_in;
        private CallbackPanelRenderMethod renderMethod;
        CallbackPanelContent _content;
        CallbackPanelLoading _loading;
        /// <summary>
        /// True at design time; this panel and its child panels then fall back to plain base
        /// rendering.
        /// </summary>
        internal bool DesignMode;

        #endregion

        #region Attributes

        private bool showLoading = true;

        #endregion

        #region Events

        public event OnPanelUpdate PanelUpdate;
        public event OnBeforePanelUpdate BeforePanelUpdate;

        #endregion

        #region Constructors & Destructors

        public CallbackPanel()
            : base()
        {
            this.update_in = this.ClientID;
            this.DesignMode = LicenseManager.UsageMode == LicenseUsageMode.Designtime;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Combined with the page's IsCallback flag in Render and ShouldRender to choose between
        /// full markup, an empty placeholder, or no output.
        /// </summary>
        [DefaultValue(CallbackPanelRenderMethod.Always), Description("When should this panel be rendered.")]
        public CallbackPanelRenderMethod RenderMethod
        {
            get
            {
                return renderMethod;
            }
            set
            {
                renderMethod = value;
            }
        }

        /// <summary>
        /// Only used as the value of the outer div's ShowLoading attribute on page-load renders.
        /// </summary>
        [DefaultValue(true), Description("If to show or not the loading panel after callback on button postback.")]
        public bool ShowLoading
        {
            get
            {
                return showLoading;
            }
            set
            {
                showLoading = value;
            }
        }

        #endregion

        #region Functions

        /// <summary>
        /// Casts Page to IAJAX and turns a failed cast into a general Exception carrying a guidance
        /// message.
        /// </summary>
        private IAJAX GetContainerPage()
        {
            IAJAX page = null;

            try { page = (IAJAX)this.Page; }
            catch (InvalidCastException) { throw new Exception("Your page need to inherit from DrameTec.alriLia class."); }

            if (page == null)
            {
                page = (IAJAX)this.Page;
            }

            return page;
        }

        /// <summary>
        /// Returns false in three cases: a page load whose method is neither Always nor
        /// OnExplicitRequestAndPageLoad; a callback with an explicit-request method while the page
        /// is updating all panels; or a callback where Update was not called. Example:
        /// OnExplicitRequest on page load gives false, so only the placeholder is written. Always
        /// on a callback after Update() gives true.
        /// </summary>
        private bool ShouldRender()
        {
            IAJAX page = GetContainerPage();

            if (!page.IsCallback && renderMethod != CallbackPanelRenderMethod.Always & renderMethod != CallbackPanelRenderMethod.OnExplicitRequestAndPageLoad)
            {
                return false;
            }

            if (page.IsCallback)
            {
                if (renderMethod == CallbackPanelRenderMethod.OnExplicitRequest || renderMethod == CallbackPanelRenderMethod.OnExplicitRequestAndPageLoad)
                {
                    if (page.IsUpdateAllPanels)
                    {
                        return false;
                    }
                }
            }

            if (page.IsCallback && !needs_update)
            {
                return false;
            }

            return true;
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
        }

        /// <summary>
        /// Created and added to Controls on first read, so the inner markup parsed into it and
        /// later renders share one instance.
        /// </summary>
        [Description("The content of this CallbackPanel."), NotifyParentProperty(true), PersistenceMode(PersistenceMode.InnerProperty), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public CallbackPanelContent Content            
        {
            get
            {
                if (_content == null)
                {
                    _content = new CallbackPanelContent(this);
                    Controls.Add(_content);
                }

                return _content;

            }
        }

        /// <summary>
        /// If this is never read, Render substitutes a CallbackPanelLoading_Default instead.
        /// </summary>
        [Description("The content of this CallbackPanel while the panel is updating."), NotifyParentProperty(true), PersistenceMode(PersistenceMode.InnerProperty), Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public CallbackPanelLoading Loading
        {
            get
            {
                if (_loading == null)
                {
                    _loading = new CallbackPanelLoading(this);
                    Controls.Add(_loading);
                }

                return _loading;

            }
        }

        /// <summary>
        /// Kept in ViewState so it survives postbacks; an empty result makes Render omit the
        /// onunload attribute.
        /// </summary>
        public String ClientOnUnload
        {
            set
            {
                ViewState["ClientOnUnload"] = value;
            }
            get
            {
                if (ViewState["ClientOnUnload"] == null)
                {
                    return "";
                }
                else
                {
                    return ViewState["ClientOnUnload"].ToString();
                }
            }
        }
        

        /// <summary>
        /// Writes a placeholder div holding a hidden, empty content div plus the loading panel, so
        /// the client has elements to fill in later. For OnExplicitRequest the div gets
        /// RenderWithAll="false".
        /// </summary>
        void RenderEmptyControl(HtmlTextWriter writer)
        {
            StringWriter output = new System.IO.StringWriter();
            HtmlTextWriter html = new HtmlTextWriter(output);

            html.Write("<div id=\"" + ID + "\"" + (RenderMethod == CallbackPanelRenderMethod.OnExplicitRequest ? " RenderWithAll=\"false\"" : "") + ">");

            Content.Style.Add("display", "none");
            Content.RenderEmpty(html);

            if (_loading == null)
            {
                _loading = new CallbackPanelLoading_Default(this);
                Controls.Add(_loading);
                // Copies Content's inline styles, lowercasing and trimming the keys, so the
                // default loading panel takes the same width and height.
                // CallbackPanelLoading_Default checks those to size its table.
                foreach (object key in Content.Style.Keys)
                {
                    _loading.Style[key.ToString().ToLower().Trim()] = Content.Style[key.ToString()];
                }
            }
            Loading.RenderControl(html);

            html.Write("</div>");
            html.Flush();

            writer.Write(output.ToString());
            writer.Write("<script language=\"javascript\">ob_post.RegisterPanel(\"" + ID + "\");</script>");
        }

        /// <summary>
        /// Walks all descendants depth-first and registers each child's and its parent's UniqueID,
        /// ID and ClientID. This lets postbacks from markup sent back in callbacks pass ASP.NET
        /// event validation.
        /// </summary>
        void RegisterForEventValidation(Control ctrl)
        {
            foreach (Control c in ctrl.Controls)
            {
                RegisterForEventValidation(c);

                Page.ClientScript.RegisterForEventValidation(c.UniqueID);
                Page.ClientScript.RegisterForEventValidation(c.ID);
                Page.ClientScript.RegisterForEventValidation(c.ClientID);

                Page.ClientScript.RegisterForEventValidation(ctrl.UniqueID);
                Page.ClientScript.RegisterForEventValidation(ctrl.ID);
                Page.ClientScript.RegisterForEventValidation(ctrl.ClientID);
            }
        }

        protected override void Render(HtmlTextWriter writer)
        {
            // Placed in Render because ASP.NET accepts RegisterForEventValidation calls only
            // during the render phase.
            RegisterForEventValidation(this);

            if (this.DesignMode)
            {
                base.Render(writer);
                return;
            }

            if (this.ID == String.Empty && !this.DesignMode)
            {
                throw (new Exception("The ID cannot be null."));
            }

            if (!(this.Page is alriLia))
            {
                throw new Exception("CallbackPanel can only be placed inside an Obout AJAX page. Make sure your page inherits alriLia.");
            }

            IAJAX page = GetContainerPage();

            // On a page load with OnExplicitRequest, this writes the placeholder; ShouldRender
            // then returns false, so nothing else follows.
            if (renderMethod != CallbackPanelRenderMethod.OnExplicitRequestAndPageLoad && !page.IsCallback && renderMethod != CallbackPanelRenderMethod.Always)
            {
                RenderEmptyControl(writer);
            }
            if (!ShouldRender())
            {
                return;
            }

            // A vetoed update still answers the callback, sending two empty strings and the update
            // script with false flags instead of content.
            if (update_canceled)
            {
                ScriptResponse scriptResponse = page.GetNewScriptResponse(false);
                scriptResponse.WriteResponse(new object[] { "", "" });
                scriptResponse.WriteScript("ob_post_updatePanel(response.content,\"" + this.update_in + "\",false,false,req_id)");
                return;
            }

            StringWriter output = new System.IO.StringWriter();
            HtmlTextWriter html = new HtmlTextWriter(output);


            // The outer div is written only on page loads; a callback carries only Content's
            // markup, which the script places into update_in.
            if (!(page.IsCallback))
            {
                html.Write("<div " + (RenderMethod == CallbackPanelRenderMethod.OnExplicitRequestAndPageLoad ? " RenderWithAll=\"false\"" : "") + " id=\"" + ID + "\" ShowLoading=\"" + (ShowLoading == true ? "true" : "false") + "\"" + (ClientOnUnload.Length > 0 ? " onunload=\"" + ClientOnUnload + "\"" : "") + ">");
            }

            /* Control is put inside panel content */
            this.Content.RenderControl(html);

            if (!(page.IsCallback))
            {
                if (_loading == null)
                {
                    _loading = new CallbackPanelLoading_Default(this);
                    Controls.Add(_loading);
                    foreach (object key in Content.Style.Keys)
                    {
                        _loading.Style[key.ToString().ToLower().Trim()] = Content.Style[key.ToString()];
                    }
                }

                Loading.RenderControl(html);
                html.Write("</div>");
            }

            html.Flush();

            string str = output.ToString();

            if (page.IsCallback)
            {
                // Removes line breaks and tabs so the markup handed to parseForElements is a
                // single line.
                str = str.Replace("\r\n", "").Replace("\t", "").Replace("\r", "").Replace("\n", "");

                object objHtml = page.parseForElements(str, true, true);

                ScriptResponse scriptResponse = page.GetNewScriptResponse(false);
                scriptResponse.WriteResponse(objHtml);
                scriptResponse.WriteScript("ob_post_updatePanel(response.content,\"" + this.update_in + "\",true,true,req_id)");

                // Raised after the response script is written, so handlers run once the panel's
                // output is already queued.
                if (needs_update && PanelUpdate != null)
                {
                    PanelUpdate(this.ID, this.update_in);
                }
            }
            else
            {
                writer.Write(str);
                writer.Write("<script language=\"javascript\">ob_post.RegisterPanel(\"" + ID + "\");</script>");
            }
        }

        /// <summary>
        /// Reports the hosting alriLia page's version, or a fixed text when the page is of another
        /// type.
        /// </summary>
        [Browsable(false)]
        public String ComponentVersion
        {
            get
            {
                if (Page is alriLia)
                {
                    alriLia page = (alriLia) Page;
                    return page.ComponentVersion;
                }
                return "<br />(Not inside an OboutPage)";
            }
        }

        /// <summary>
        /// Sets needs_update even when a handler vetoes, so Render still runs and takes the
        /// canceled branch. Handlers receive this ID twice.
        /// </summary>
        public void Update()
        {
            this.update_in = this.ID;
            if (BeforePanelUpdate != null)
            {
                if (!BeforePanelUpdate(this.ID, this.update_in))
                {
                    update_canceled = true;
                }
            }
            this.needs_update = true;
        }

        /// <summary>
        /// Like Update, but the client places the result into the element whose id is containerID;
        /// handlers get that id as their second argument.
        /// </summary>
        public void UpdateIn(String containerID)
        {
            this.update_in = containerID;
            
            if (BeforePanelUpdate != null)
            {
                if (!BeforePanelUpdate(this.ID, this.update_in))
                {
                    update_canceled = true;
                }
            }
            this.needs_update = true;
        }
    #endregion
    }
}
