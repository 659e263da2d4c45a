namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_Permissions
    {
        protected global::System.Web.UI.WebControls.Label lblTitle;
        protected global::System.Web.UI.WebControls.Button btnNew;
        protected global::System.Web.UI.WebControls.Button btnClearFields;
        protected global::System.Web.UI.WebControls.Label lblCode;
        protected global::System.Web.UI.WebControls.TextBox txtCode;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator vldTxtCode;
        protected global::System.Web.UI.WebControls.Label lblentityGrants;
        protected global::System.Web.UI.WebControls.DropDownList ddlEntityGrants;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator vlddlEntityGrants;
        protected global::System.Web.UI.WebControls.Label lblDescription;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator vldTxtDescription;
        protected global::System.Web.UI.WebControls.TextBox txtDescription;
        protected global::System.Web.UI.WebControls.Button btnApply;
        protected global::System.Web.UI.WebControls.Button btnSearch;
        protected global::System.Web.UI.WebControls.Label lblResults;
        protected global::System.Web.UI.WebControls.GridView grdPermissions;
    }
}
