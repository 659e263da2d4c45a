namespace ValvaTor.WEB.Forms
{
    public partial class Pag_TestAPI
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.Button btnToken;
        protected global::System.Web.UI.WebControls.Button btnSendAVC;
        protected global::System.Web.UI.WebControls.Button btnGetAVC;
        protected global::System.Web.UI.WebControls.Button btnDeleteAVC;
        protected global::System.Web.UI.WebControls.Button btnPostPed;
        protected global::System.Web.UI.WebControls.Button btnDeletePed;
        protected global::System.Web.UI.WebControls.TextBox txtPass;
        protected global::System.Web.UI.WebControls.Button btnGeneratePass;
        protected global::System.Web.UI.WebControls.Label lblMensaje;
    }
}
