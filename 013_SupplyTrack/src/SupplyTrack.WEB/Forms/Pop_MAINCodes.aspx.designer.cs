namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_MAINCodes
    {
        protected global::System.Web.UI.ScriptManager scriptManager1;

        protected global::System.Web.UI.WebControls.Label lblTitleCoveMap;

        protected global::System.Web.UI.HtmlControls.HtmlInputButton btnClose;

        protected global::System.Web.UI.WebControls.Label lblCatalogType;

        protected global::System.Web.UI.WebControls.Label lblCatalogValue;

        protected global::System.Web.UI.WebControls.Label lblMainCode;

        protected global::System.Web.UI.WebControls.DropDownList ddlMainCode;

        protected global::System.Web.UI.WebControls.Button btnApply;

        protected global::System.Web.UI.WebControls.Button btnUpdate;

        protected global::System.Web.UI.WebControls.Label lblErrorMessage;

        protected global::System.Web.UI.WebControls.Label lblRecordsNotFound;

        protected global::System.Web.UI.WebControls.DataGrid grdMainCode;
    }
}
