namespace SupplyTrack.WEB.UserControls
{
    public partial class SupplyTrackGridViewPager
    {
        protected global::System.Web.UI.HtmlControls.HtmlTableCell tdLabel;
        protected global::System.Web.UI.WebControls.Label lblPageSize;
        protected global::System.Web.UI.HtmlControls.HtmlTableCell tdComboBox;
        protected global::System.Web.UI.WebControls.DropDownList cmbPageSize;
    }
}
