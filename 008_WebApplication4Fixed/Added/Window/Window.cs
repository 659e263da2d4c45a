using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace DrameTec.Window
{
    /// <summary>
    /// A floating window holding its child controls, with a title bar and a close button. It is shown at load
    /// when VisibleOnLoad is set; on the client the script object named by its ID opens and closes it
    /// (<c>wdwApply.Open()</c>, <c>wdwApply.Close()</c>) and runs OnClientClose when closed.
    /// </summary>
    public class Window : Panel
    {
        public string Title
        {
            get { return (string)ViewState["Title"] ?? string.Empty; }
            set { ViewState["Title"] = value; }
        }

        public bool VisibleOnLoad
        {
            get { return (bool)(ViewState["VisibleOnLoad"] ?? false); }
            set { ViewState["VisibleOnLoad"] = value; }
        }

        /// <summary>The folder of the window's style sheet (style.css).</summary>
        public string StyleFolder
        {
            get { return (string)ViewState["StyleFolder"] ?? string.Empty; }
            set { ViewState["StyleFolder"] = value; }
        }

        /// <summary>Client script run when the window closes.</summary>
        public string OnClientClose
        {
            get { return (string)ViewState["OnClientClose"] ?? string.Empty; }
            set { ViewState["OnClientClose"] = value; }
        }

        /// <summary>A modal window covers the page behind it.</summary>
        protected virtual bool IsModal
        {
            get { return false; }
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            WebResources.Register(this, ClientID,
                string.Format("window['{0}'] = new DrameTec.Window('{1}', function () {{ {2} }});", ID, ClientID, OnClientClose), false);
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            writer.AddStyleAttribute(HtmlTextWriterStyle.Display, VisibleOnLoad ? "block" : "none");
            writer.AddStyleAttribute(HtmlTextWriterStyle.Position, "fixed");
            writer.AddStyleAttribute(HtmlTextWriterStyle.Left, "30%");
            writer.AddStyleAttribute(HtmlTextWriterStyle.Top, "20%");
            writer.AddStyleAttribute("max-height", "75%"); // a window taller than the screen scrolls inside
            writer.AddStyleAttribute(HtmlTextWriterStyle.OverflowY, "auto");
            writer.AddStyleAttribute(HtmlTextWriterStyle.ZIndex, "1001");
            writer.AddStyleAttribute(HtmlTextWriterStyle.BackgroundColor, "#fff");
            writer.AddStyleAttribute("border", "1px solid #888");
            if (CssClass.Length == 0) writer.AddAttribute(HtmlTextWriterAttribute.Class, "dtWindow ui-front"); // ui-front: jQuery UI puts the suggestion lists of the lookup boxes inside the window, above its overlay
            base.AddAttributesToRender(writer);
        }

        public override void RenderBeginTag(HtmlTextWriter writer)
        {
            if (StyleFolder.Length > 0)
                writer.Write("<link rel=\"stylesheet\" type=\"text/css\" href=\"{0}\" />",
                    HttpUtility.HtmlAttributeEncode(ResolveClientUrl(StyleFolder.TrimEnd('/') + "/style.css")));
            if (IsModal)
                writer.Write("<div id=\"{0}_overlay\" style=\"display:{1};position:fixed;left:0;top:0;right:0;bottom:0;z-index:1000;background:#000;opacity:0.3\"></div>",
                    ClientID, VisibleOnLoad ? "block" : "none");
            base.RenderBeginTag(writer);
            writer.Write("<div class=\"dtWindowTitle\"><a href=\"#\" style=\"float:right\" onclick=\"DrameTec.Window.all['{0}'].Close();return false;\">&#215;</a>{1}</div><div class=\"dtWindowContent\">",
                ClientID, HttpUtility.HtmlEncode(Title));
        }

        public override void RenderEndTag(HtmlTextWriter writer)
        {
            writer.Write("</div>");
            base.RenderEndTag(writer);
        }
    }

    /// <summary>A modal window.</summary>
    public class Dialog : Window
    {
        protected override bool IsModal
        {
            get { return true; }
        }
    }
}
