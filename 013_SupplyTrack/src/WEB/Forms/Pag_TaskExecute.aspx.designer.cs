namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_TaskExecute
    {
        protected global::System.Web.UI.WebControls.Label lblInfo;
        protected global::System.Web.UI.WebControls.Literal output;
    }
}
