namespace SupplyTrack.WEB.UserControls
{
    public partial class SupplyTrackAutoCompleteUserName
    {
        protected global::System.Web.UI.WebControls.Literal LiteralStyle;
        protected global::System.Web.UI.WebControls.TextBox txtAutoCompl;
        protected global::System.Web.UI.WebControls.HiddenField hfdNameUser;
        protected global::System.Web.UI.WebControls.HiddenField hfdloginUser;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator requiredtxtAutoCompl;
        protected global::System.Web.UI.WebControls.CustomValidator customtxtAutoCompl;
        protected global::SupplyTrack.Controls.ScriptSection ScriptSection1;
    }
}
