namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_MilestoneConfirmation
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
    }
}
