namespace SupplyTrack.WEB.Public
{
    public partial class SignIn
    {
        protected global::System.Web.UI.HtmlControls.HtmlHead Head1;
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.Label lblCompany;
        protected global::System.Web.UI.WebControls.DropDownList ddlCompany;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator vldDdlCompany;
        protected global::System.Web.UI.WebControls.Label lblLogin;
        protected global::System.Web.UI.WebControls.TextBox txtLogin;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator vldTxtLogin;
        protected global::System.Web.UI.WebControls.Label lblHash;
        protected global::System.Web.UI.WebControls.TextBox txtHash;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator vldTxtHash;
        protected global::System.Web.UI.WebControls.Label lblCulture;
        protected global::System.Web.UI.WebControls.DropDownList ddlCulture;
        protected global::System.Web.UI.WebControls.Label lblError;
        protected global::System.Web.UI.WebControls.Button btnEnter;
    }
}
