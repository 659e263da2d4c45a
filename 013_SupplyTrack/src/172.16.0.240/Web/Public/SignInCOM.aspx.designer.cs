namespace SupplyTrack.WEB.Public
{
    public partial class SignInCOM
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.Label lblLogin;
        protected global::System.Web.UI.WebControls.TextBox txtLogin;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator vldTxtLogin;
        protected global::System.Web.UI.WebControls.Label lblHash;
        protected global::System.Web.UI.WebControls.TextBox txtHash;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator vldTxtHash;
        protected global::System.Web.UI.WebControls.Label lblError;
    }
}
