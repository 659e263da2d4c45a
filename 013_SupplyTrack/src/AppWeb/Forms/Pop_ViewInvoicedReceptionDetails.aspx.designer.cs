namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_ViewInvoicedReceptionDetails
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblTitle;
        protected global::System.Web.UI.UpdatePanel udpMessage;
        protected global::System.Web.UI.WebControls.Label lblMessage;
        protected global::System.Web.UI.WebControls.GridView grdReceivedWithoutPackage;
        protected global::System.Web.UI.WebControls.GridView grdReceivedPackages;
    }
}
