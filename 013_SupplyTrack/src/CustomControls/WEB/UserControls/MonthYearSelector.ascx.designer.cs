namespace SupplyTrack.WEB.UserControls
{
    public partial class MonthYearSelector
    {
        protected global::System.Web.UI.WebControls.DropDownList ddlMonth;

        protected global::System.Web.UI.WebControls.TextBox txtYear;

        protected global::System.Web.UI.WebControls.CustomValidator validator;
    }
}
