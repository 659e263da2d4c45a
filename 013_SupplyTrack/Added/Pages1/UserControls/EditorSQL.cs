// Written for the build: no first-commit file holds the SQL editor user control (EditorSQL.ascx) of Pag_CustomQueryEdit.
// The page reads its text area "txtSQL" and its message label "lblMsg" with FindControl; the control holds those two.
using System;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace SupplyTrack.WEB.UserControls
{
    public partial class EditorSQL : System.Web.UI.UserControl
    {
        protected HtmlTextArea txtSQL;
        protected Label lblMsg;

        /// <summary>The SQL text being edited.</summary>
        public string SQL
        {
            get { EnsureChildControls(); return txtSQL.Value; }
            set { EnsureChildControls(); txtSQL.Value = value; }
        }

        protected override void CreateChildControls()
        {
            base.CreateChildControls();
            if (txtSQL == null) { txtSQL = new HtmlTextArea { ID = "txtSQL", Rows = 20, Cols = 120 }; Controls.Add(txtSQL); }
            if (lblMsg == null) { lblMsg = new Label { ID = "lblMsg" }; Controls.Add(lblMsg); }
        }
    }
}
