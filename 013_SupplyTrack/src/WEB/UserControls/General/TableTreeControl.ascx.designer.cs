namespace SupplyTrack.WEB.UserControls
{
    public partial class TableTreeControl
    {
        protected global::System.Web.UI.WebControls.Repeater rptTables;
    }
}
