// Written for the build: no first-commit file holds the URL-document user control (SupplyTrackURLDocument.ascx) that
// the pedimento page declares (btnInegi: the link to an external reference document, such as INEGI's catalogue).
// It shows a link (Text, ToolTip) that opens Url in a new window.
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace SupplyTrack.WEB.UserControls
{
    public partial class SupplyTrackURLDocument : System.Web.UI.UserControl
    {
        protected HyperLink lnkDocument;

        /// <summary>The address of the document.</summary>
        public string Url
        {
            get { return (string)(ViewState["Url"] ?? string.Empty); }
            set { ViewState["Url"] = value; }
        }

        /// <summary>The text of the link.</summary>
        public string Text
        {
            get { return (string)(ViewState["Text"] ?? string.Empty); }
            set { ViewState["Text"] = value; }
        }

        /// <summary>The tool tip of the link.</summary>
        public string ToolTip
        {
            get { return (string)(ViewState["ToolTip"] ?? string.Empty); }
            set { ViewState["ToolTip"] = value; }
        }

        protected override void CreateChildControls()
        {
            base.CreateChildControls();
            if (lnkDocument == null) { lnkDocument = new HyperLink { ID = "lnkDocument" }; Controls.Add(lnkDocument); }
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            EnsureChildControls();
            lnkDocument.NavigateUrl = Url;
            lnkDocument.Text = string.IsNullOrEmpty(Text) ? Url : Text;
            lnkDocument.ToolTip = ToolTip;
            lnkDocument.Target = "_blank";
            lnkDocument.Visible = !string.IsNullOrEmpty(Url);
        }
    }
}
