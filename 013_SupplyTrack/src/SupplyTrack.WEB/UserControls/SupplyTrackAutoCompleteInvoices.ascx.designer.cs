namespace SupplyTrack.WEB.UserControls
{
    public partial class SupplyTrackAutoCompleteInvoices
    {
        protected global::System.Web.UI.UpdatePanel pnlAutoComAdd;

        protected global::System.Web.UI.WebControls.TextBox txtAutoCompleteAdd;

        protected global::System.Web.UI.WebControls.HiddenField hfdId;

        protected global::System.Web.UI.WebControls.HiddenField hfdName;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator requiredtxtAutoCompleteAdd;

        protected global::System.Web.UI.WebControls.CustomValidator customtxtAutoCompleteAdd;

        protected global::SupplyTrack.Controls.ScriptSection ScriptSection1;

        protected global::SupplyTrack.Controls.ScriptSection ScriptSection2;

        protected global::SupplyTrack.Controls.ScriptSection ScriptSection3;

        protected global::SupplyTrack.Controls.ScriptSection ScriptSection4;
    }
}
