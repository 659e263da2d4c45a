/*
 * Fallback loading panel that CallbackPanel creates when no Loading template was declared. It
 * renders a hidden, unpadded div containing a centered "Loading..." table. The table is stretched
 * to 100% width or height when Content's copied styles set a width or height. It has no callback
 * check of its own and relies on CallbackPanel to call it only on page loads.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace DrameTec
{
    internal class CallbackPanelLoading_Default : CallbackPanelLoading
    {
        /// <summary>
        /// Kept here as well because the base class's container field is private.
        /// </summary>
        private CallbackPanel container;

        public CallbackPanelLoading_Default(CallbackPanel container)
            : base(container)
        {
            this.container = container;
        }

        protected override void Render(HtmlTextWriter writer)
        {
            this.ID = ((container.ID == null || container.ID.Equals(String.Empty)) ? container.ClientID : container.ID) + "_Loading";

            this.Style["overflow"] = "hidden";
            this.Style["padding"] = "0px";

            this.Style["display"] = "none";


            // Example: a width of "200px" copied from Content adds width="100%" to the table, so
            // the text centers within the panel's box.
            this.Controls.Add(new LiteralControl("<table cellpadding=0 cellspacing=0 style=\"font: 10px Verdana;\"" + (this.Style["width"] != null && this.Style["width"].Length > 0 ? " width=\"100%\"" : "") + (this.Style["height"] != null && this.Style["height"].Length > 0 ? " height=\"100%\"" : "") + "><tr><td align=\"center\">Loading...</td></tr></table>"));

            writer.Write("<div ");
            this.Attributes.Add("id", this.ID);
            this.Attributes.Render(writer);
            writer.Write(">");

            base.RenderContents(writer);

            writer.Write("</div>");
        }
    }
}
