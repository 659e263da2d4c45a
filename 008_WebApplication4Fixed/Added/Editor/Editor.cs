using System;
using System.Collections.Specialized;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace DrameTec.Editor
{
    /// <summary>
    /// An HTML editor: the Content shows in an editable area; what is written there posts back, URI-encoded
    /// (so that the request validation lets the markup through), in a hidden field under the control's name.
    /// With a ClickSubmit handler the editor shows its submit button, which posts back and raises ClickSubmit.
    /// </summary>
    public class Editor : WebControl, IPostBackDataHandler
    {
        public Editor() : base(HtmlTextWriterTag.Div) { }

        /// <summary>The HTML being edited.</summary>
        public string Content
        {
            get { return (string)ViewState["Content"] ?? string.Empty; }
            set { ViewState["Content"] = value; }
        }

        /// <summary>Raised when the editor's submit button posts the page back.</summary>
        public event EventHandler ClickSubmit;

        bool IPostBackDataHandler.LoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            string posted = postCollection[postDataKey];
            if (posted == null) return false;
            Content = Uri.UnescapeDataString(posted);
            return postCollection[postDataKey + "$submit"] != null;
        }

        void IPostBackDataHandler.RaisePostDataChangedEvent()
        {
            if (ClickSubmit != null) ClickSubmit(this, EventArgs.Empty);
        }

        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            if (IsEnabled)
            {
                writer.AddAttribute("contenteditable", "true");
                writer.AddAttribute("oninput", "document.getElementById('" + ClientID + "_value').value = encodeURIComponent(this.innerHTML);");
            }
            writer.AddStyleAttribute(HtmlTextWriterStyle.Overflow, "auto");
            writer.AddStyleAttribute("border", "1px solid #888");
            writer.AddStyleAttribute("min-height", "100px");
            base.AddAttributesToRender(writer);
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            writer.Write(Content);
        }

        public override void RenderEndTag(HtmlTextWriter writer)
        {
            base.RenderEndTag(writer);
            writer.Write("<input type=\"hidden\" name=\"{0}\" id=\"{1}\" value=\"{2}\" />", UniqueID, ClientID + "_value", Uri.EscapeDataString(Content));
            if (ClickSubmit != null && IsEnabled)
                writer.Write("<input type=\"submit\" name=\"{0}$submit\" value=\"Submit\" />", UniqueID);
        }
    }
}
