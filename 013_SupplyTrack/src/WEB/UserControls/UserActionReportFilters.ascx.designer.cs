namespace SupplyTrack.WEB.UserControls
{
    public partial class UserActionReportFilters
    {
        protected global::System.Web.UI.WebControls.Label lblUserEmail;
        protected global::System.Web.UI.WebControls.TextBox txtUserEmail;
        protected global::System.Web.UI.WebControls.Label lblAction;
        protected global::System.Web.UI.WebControls.DropDownList ddlAction;
        protected global::System.Web.UI.WebControls.Label lblActionDate;
        protected global::System.Web.UI.WebControls.TextBox txtActionDateStart;
        protected global::DrameTec.Calendar2.Calendar dteActionDateStart;
        protected global::AjaxControlToolkit.MaskedEditExtender meeActionDateStart;
        protected global::AjaxControlToolkit.MaskedEditValidator mevFecIniValidacion;
        protected global::System.Web.UI.WebControls.Label Label2;
        protected global::System.Web.UI.WebControls.TextBox txtActionDateEnd;
        protected global::DrameTec.Calendar2.Calendar dteActionDateEnd;
        protected global::AjaxControlToolkit.MaskedEditExtender meeActionDateEnd;
        protected global::AjaxControlToolkit.MaskedEditValidator MaskedEditValidator1;
        protected global::System.Web.UI.WebControls.Label lblFormName;
        protected global::System.Web.UI.WebControls.DropDownList ddlFormName;
        protected global::System.Web.UI.WebControls.Label lblDocument;
        protected global::System.Web.UI.WebControls.TextBox txtDocument;
    }
}
