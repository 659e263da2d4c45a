namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_AuditGLOSAInvoices
    {
        protected global::System.Web.UI.WebControls.Label lblTitle;
        protected global::System.Web.UI.WebControls.GridView GridView1;
    }
}
