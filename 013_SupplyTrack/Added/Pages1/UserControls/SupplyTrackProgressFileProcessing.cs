// Written for the build: no first-commit file holds the file-processing progress user control
// (SupplyTrackProgressFileProcessing.ascx) of Pag_DataMassLoading. The page gives it the processing file it has just
// queued (IdProcessingFile) and reads it back later; the control keeps it and shows a progress box for that file
// (its client id and data-idprocessingfile, for the page's script that asks the server for the progress).
using System;
using System.Web.UI;
using System.Web.UI.HtmlControls;

namespace SupplyTrack.WEB.UserControls
{
    public partial class SupplyTrackProgressFileProcessing : System.Web.UI.UserControl
    {
        protected HtmlGenericControl divProgress;

        /// <summary>The processing file whose progress is shown (-1: none).</summary>
        public int IdProcessingFile
        {
            get { return (int)(ViewState["IdProcessingFile"] ?? -1); }
            set { ViewState["IdProcessingFile"] = value; }
        }

        protected override void CreateChildControls()
        {
            base.CreateChildControls();
            if (divProgress == null) { divProgress = new HtmlGenericControl("div") { ID = "divProgress" }; Controls.Add(divProgress); }
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            EnsureChildControls();
            divProgress.Attributes["data-idprocessingfile"] = IdProcessingFile.ToString();
            divProgress.Attributes["class"] = "progressFileProcessing";
            divProgress.Visible = IdProcessingFile > 0;
        }
    }
}
