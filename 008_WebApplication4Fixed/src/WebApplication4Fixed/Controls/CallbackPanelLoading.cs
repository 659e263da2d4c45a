/*
 * Panel shown on the client while a CallbackPanel updates. Each render forces display:none and
 * sets its id to the panel's ID (or ClientID) plus "_Loading". It writes markup only on normal
 * page requests; during callbacks it writes nothing. Design-time rendering falls back to the base
 * Panel.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web;

namespace DrameTec
{
    public class CallbackPanelLoading : Panel
    {
        #region Variables

        private CallbackPanel container;

        #endregion

        public CallbackPanelLoading(CallbackPanel container)
            : base()
        {
            if (container == null)
                throw new Exception("Control cannot be placed inside a null CallbackPanel.");
            this.container = container;
        }

        protected override void Render(HtmlTextWriter writer)
        {
            if (container.DesignMode)
            {
                base.Render(writer);
                return;
            }

            if (!(container.Page is alriLia))
            {
                throw new Exception("CallbackPanel can only be placed inside an Obout AJAX page. Make sure your page inherits alriLia.");
            }
            IAJAX page = GetContainerPage();

            // Added on every render, so the loading div starts hidden whatever styles were
            // declared or copied from Content.
            Style.Add("display", "none");

            this.ID = ((container.ID == null || container.ID.Equals(String.Empty)) ? container.ClientID : container.ID) + "_Loading";

            // Callbacks update only the content region, so the loading div is left out of their
            // payload.
            if (!(page.IsCallback))
            {
                writer.Write("<div ");
                this.Attributes.Add("id", this.ID);
                this.Attributes.Render(writer);
                writer.Write(">");
                this.RenderContents(writer);
                writer.Write("</div>");
            }
        }

        private IAJAX GetContainerPage()
        {
            IAJAX page = null;

            try { page = (IAJAX)container.Page; }
            catch (InvalidCastException) { }

            if (page == null)
            {
                page = (IAJAX)container.Page;
            }

            return page;
        }
   }
}
