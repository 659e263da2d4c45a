namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_DisputeException
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;

        protected global::System.Web.UI.UpdatePanel udpPage;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblTitulo;

        protected global::System.Web.UI.WebControls.Label lblMessage;

        protected global::System.Web.UI.WebControls.TextBox txtreason;

        protected global::SupplyTrack.WEB.UserControls.ExceptionUpdate exceptionUpdate;

        protected global::System.Web.UI.WebControls.Button btnAddDispute;

        protected global::System.Web.UI.WebControls.Button btnModifyDispute;

        protected global::System.Web.UI.WebControls.Button btnCloseDispute;
    }
}
