namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_FDACodes
    {
        protected global::System.Web.UI.ScriptManager scriptManager1;

        protected global::System.Web.UI.WebControls.Label lblTitle;

        protected global::System.Web.UI.HtmlControls.HtmlInputButton btnClose;

        protected global::System.Web.UI.WebControls.Label lblUOM;

        protected global::System.Web.UI.WebControls.Label lblUOMStr;

        protected global::System.Web.UI.WebControls.Label lblFDACode;

        protected global::System.Web.UI.WebControls.DropDownList ddlFDACode;

        protected global::System.Web.UI.WebControls.Button btnApply;

        protected global::System.Web.UI.WebControls.Button btnUpdate;

        protected global::System.Web.UI.WebControls.Label lblErrorMessage;

        protected global::System.Web.UI.WebControls.Label lblRecordsNotFound;

        protected global::System.Web.UI.WebControls.DataGrid grdFDACode;
    }
}
