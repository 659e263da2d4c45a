namespace SupplyTrack.WEB.UserControls
{
    public partial class ValoresTipoOperacionFilter
    {
        protected global::System.Web.UI.WebControls.Label lblOperationType;

        protected global::System.Web.UI.WebControls.DropDownList ddlOperationType;

        protected global::System.Web.UI.WebControls.Label lblStartDate;

        protected global::System.Web.UI.WebControls.TextBox txtStartDate;

        protected global::DrameTec.Calendar2.Calendar dteStart;

        protected global::System.Web.UI.WebControls.Label lblEndDate;

        protected global::System.Web.UI.WebControls.TextBox txtEndDate;

        protected global::DrameTec.Calendar2.Calendar dteEnd;
    }
}
