// Written for the build: the form frame of the GL batch pages (<st:Form>), with a header line for a message or an error,
// a details area and its buttons area; no first-commit file holds it. A set error hides the message and the reverse.
using System.Web.UI;
using System.Web.UI.WebControls;

namespace SupplyTrack.Controls
{
    [ParseChildren(false)]
    public class Form : WebControl, INamingContainer
    {
        private readonly Label header = new Label { ID = "header" };
        private readonly Panel details = new Panel { ID = "Details" };
        private readonly Panel detailsButtons = new Panel { ID = "DetailsButtons" };

        public Form() : base(HtmlTextWriterTag.Div) { }

        public string HeaderMessage
        {
            get { return ViewState["HeaderMessage"] as string; }
            set { ViewState["HeaderMessage"] = value; if (value != null) ViewState["HeaderError"] = null; }
        }

        public string HeaderError
        {
            get { return ViewState["HeaderError"] as string; }
            set { ViewState["HeaderError"] = value; if (value != null) ViewState["HeaderMessage"] = null; }
        }

        public Panel Details { get { EnsureChildControls(); return details; } }

        public Panel DetailsButtons { get { EnsureChildControls(); return detailsButtons; } }

        protected override void CreateChildControls()
        {
            Controls.AddAt(0, header);
            Controls.Add(details);
            Controls.Add(detailsButtons);
        }

        /// <summary>Brings the header line into view when the page loads.</summary>
        public void ScrollToHeaderMessage()
        {
            EnsureChildControls();
            ScriptManager.RegisterStartupScript(this, GetType(), "ScrollToHeader",
                "var h = document.getElementById('" + header.ClientID + "'); if (h) h.scrollIntoView();", true);
        }

        protected override void OnPreRender(System.EventArgs e)
        {
            base.OnPreRender(e);
            EnsureChildControls();
            header.Text = System.Web.HttpUtility.HtmlEncode(HeaderError ?? HeaderMessage ?? string.Empty);
            header.CssClass = HeaderError != null ? "HeaderError" : "HeaderMessage";
            header.Visible = header.Text.Length > 0;
        }
    }
}
