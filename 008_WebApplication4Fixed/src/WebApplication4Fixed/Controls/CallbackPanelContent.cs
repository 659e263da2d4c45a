/*
 * Panel holding the CallbackPanel's child markup. On page load it wraps its contents in a div with
 * the id "<panel ID>_Content"; on callbacks it writes only its contents. RenderEmpty writes the
 * same div with no contents for the placeholder case.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web;

namespace DrameTec
{
    public class CallbackPanelContent : Panel
    {
        #region Variables

        private CallbackPanel container;

        #endregion

        public CallbackPanelContent(CallbackPanel container)
        {
            if(container == null)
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

            // Example: a panel with ID "Cart" gives "Cart_Content"; with an empty ID, the panel's
            // ClientID is used instead.
            this.ID = ((container.ID == null || container.ID.Equals(String.Empty)) ? container.ClientID : container.ID) + "_Content";


            if (page.IsCallback)
            {
                // No wrapper div here, so only the inner markup goes into the callback payload.
                this.RenderContents(writer);
            }
            else
            {
                writer.Write("<div ");
                Attributes.Add("id", this.ID);
                Attributes.Render(writer);
                writer.Write(">");

                base.RenderContents(writer);

                writer.Write("</div>");
            }
        }

        private IAJAX GetContainerPage()
        {
            IAJAX page = null;

            try { page = (IAJAX)this.container.Page; }
            catch (InvalidCastException) { }

            if (page == null)
            {
                page = (IAJAX)this.container.Page;
            }

            return page;
        }

        internal void RenderEmpty(HtmlTextWriter writer)
        {
            if (container.DesignMode)
            {
                base.Render(writer);
                return;
            }

            if (!(container.Page is alriLia) && !container.DesignMode)
            {
                throw new Exception("CallbackPanelLoading can only be placed inside a CallbackPanel.");
            }

            this.ID = ((container.ID == null || container.ID.Equals(String.Empty)) ? container.ClientID : container.ID) + "_Content";

            writer.Write("<div ");
            // Attributes.Render also writes the Style entries, so the display:none set by
            // CallbackPanel keeps this empty div hidden.
            Attributes.Add("id", this.ID);
            Attributes.Render(writer);
            writer.Write(">");

            writer.Write("</div>");
        }
    }
}
