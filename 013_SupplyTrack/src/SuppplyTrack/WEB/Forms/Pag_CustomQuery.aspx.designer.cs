namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_CustomQuery
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblTitulo;
        protected global::System.Web.UI.WebControls.Button btnNew;
        protected global::System.Web.UI.WebControls.Label lblName;
        protected global::System.Web.UI.WebControls.TextBox txtName;
        protected global::System.Web.UI.WebControls.Label lblModifiedDate;
        protected global::System.Web.UI.WebControls.TextBox txtModifiedFrom;
        protected global::DrameTec.Calendar2.Calendar calModFrom;
        protected global::AjaxControlToolkit.MaskedEditExtender mmeModFrom;
        protected global::System.Web.UI.WebControls.TextBox txtModifiedTo;
        protected global::DrameTec.Calendar2.Calendar calModTo;
        protected global::AjaxControlToolkit.MaskedEditExtender meeModTo;
        protected global::System.Web.UI.WebControls.Label lblDescription;
        protected global::System.Web.UI.WebControls.TextBox txtDescription;
        protected global::System.Web.UI.WebControls.Label lblCreationDate;
        protected global::System.Web.UI.WebControls.TextBox txtCreationFrom;
        protected global::DrameTec.Calendar2.Calendar calCreaFrom;
        protected global::AjaxControlToolkit.MaskedEditExtender meeCreaFrom;
        protected global::System.Web.UI.WebControls.TextBox txtCreaTo;
        protected global::DrameTec.Calendar2.Calendar calCreaTo;
        protected global::AjaxControlToolkit.MaskedEditExtender meeCreaTo;
        protected global::System.Web.UI.WebControls.Button btnSearch;
        protected global::System.Web.UI.WebControls.Label lblExceptions;
        protected global::System.Web.UI.UpdatePanel upResult;
        protected global::System.Web.UI.WebControls.Label lblResoultsCounts;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trResults;
        protected global::System.Web.UI.WebControls.GridView grdQueries;
    }
}
