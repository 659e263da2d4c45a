namespace SupplyTrack.Test
{
    public partial class SpeedTest
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
