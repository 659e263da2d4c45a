namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_SearchEEI
    {
        protected global::AjaxControlToolkit.ToolkitScriptManager ToolkitScriptManager1;

        protected global::System.Web.UI.WebControls.Button btnClear;

        protected global::System.Web.UI.HtmlControls.HtmlTable tblSearchFilter;

        protected global::System.Web.UI.WebControls.TextBox txtContent;

        protected global::System.Web.UI.WebControls.Button btnSearch;

        protected global::System.Web.UI.WebControls.GridView grdResultEEIs;

        protected global::System.Web.UI.WebControls.Panel Panel1;

        protected global::System.Web.UI.WebControls.Literal LtlGridEEI;

        protected global::System.Web.UI.WebControls.Panel Panel2;

        protected global::System.Web.UI.WebControls.Literal LtlGridEEIDetails;

        protected global::System.Web.UI.WebControls.Panel Panel3;

        protected global::System.Web.UI.WebControls.Literal LtlGridEEIParties;

        protected global::System.Web.UI.HtmlControls.HtmlTableRow trRelatedDocuments;

        protected global::System.Web.UI.WebControls.GridView grdRelatedDocuments;
    }
}
