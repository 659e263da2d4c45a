namespace SupplyTrack.Test
{
    public partial class TestMilestoneConfig
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.FileUpload fupInputFile;
        protected global::System.Web.UI.WebControls.Button btnProcess;
        protected global::System.Web.UI.WebControls.Label lblResult;
        protected global::System.Web.UI.WebControls.TextBox txtUserMap;
        protected global::System.Web.UI.WebControls.Literal litOutput;
    }
}
