namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_AddValueRate
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;

        protected global::System.Web.UI.UpdatePanel updValueRate;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblTitulo;

        protected global::System.Web.UI.WebControls.Button btnNew;

        protected global::System.Web.UI.WebControls.Button btnClearFields;

        protected global::System.Web.UI.WebControls.Label lblErrors;

        protected global::System.Web.UI.WebControls.HiddenField hdnRate;

        protected global::System.Web.UI.WebControls.Label startDate;

        protected global::System.Web.UI.WebControls.TextBox txtStartDate;

        protected global::DrameTec.Calendar2.Calendar dteStartDate;

        protected global::AjaxControlToolkit.MaskedEditExtender mskStartDate;

        protected global::AjaxControlToolkit.MaskedEditValidator vldStartDate;

        protected global::System.Web.UI.WebControls.Label lblEndDate;

        protected global::System.Web.UI.WebControls.TextBox txtEndDate;

        protected global::DrameTec.Calendar2.Calendar dteEndDate;

        protected global::AjaxControlToolkit.MaskedEditExtender mskEndDate;

        protected global::AjaxControlToolkit.MaskedEditValidator vldEndDate;

        protected global::System.Web.UI.WebControls.Label lblRate;

        protected global::System.Web.UI.WebControls.TextBox txtRate;

        protected global::System.Web.UI.WebControls.Button btnApply;

        protected global::System.Web.UI.WebControls.Button btnSearch;

        protected global::System.Web.UI.WebControls.DataGrid grdRates;
    }
}
