namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_CustomQueryResults
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblTitulo;
        protected global::System.Web.UI.WebControls.Button btnNew;
        protected global::System.Web.UI.WebControls.Button btnSearch;
        protected global::System.Web.UI.WebControls.Label lblDescription;
        protected global::System.Web.UI.WebControls.HiddenField hdnIdCustomQuery;
        protected global::System.Web.UI.WebControls.Label lblError;
        protected global::System.Web.UI.WebControls.GridView grdMainResult;
        protected global::System.Web.UI.WebControls.Button btnRefresh;
        protected global::System.Web.UI.WebControls.Button btnEdit;
        protected global::System.Web.UI.WebControls.Button btnUpdateR;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trResultUpdate;
        protected global::System.Web.UI.WebControls.Label lblActions;
        protected global::System.Web.UI.WebControls.Label lblUpdatedCount;
        protected global::System.Web.UI.WebControls.Label lblNotUpdatedCount;
        protected global::System.Web.UI.WebControls.Label lblDetails;
        protected global::System.Web.UI.WebControls.GridView grdResultUpdate;
    }
}
