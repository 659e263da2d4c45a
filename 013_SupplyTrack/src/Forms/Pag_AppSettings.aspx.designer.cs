namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_AppSettings
    {
        protected global::System.Web.UI.ScriptManager scmPrincipal;
        protected global::System.Web.UI.WebControls.Label lblTitle;
        protected global::System.Web.UI.WebControls.Label lblSearch;
        protected global::System.Web.UI.WebControls.TextBox txtSearch;
        protected global::System.Web.UI.WebControls.Label lblCategory;
        protected global::System.Web.UI.WebControls.DropDownList ddlCategory;
        protected global::System.Web.UI.WebControls.Label lblActive;
        protected global::System.Web.UI.WebControls.RadioButtonList rblActive;
        protected global::System.Web.UI.WebControls.Button btnSearch;
        protected global::System.Web.UI.UpdatePanel udpGrdResults;
        protected global::System.Web.UI.WebControls.Label lblResults;
        protected global::System.Web.UI.WebControls.GridView grdResults;
    }
}
