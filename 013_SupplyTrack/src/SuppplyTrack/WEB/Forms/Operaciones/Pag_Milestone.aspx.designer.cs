namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_Milestone
    {
        protected global::System.Web.UI.ScriptManager scm1;
        protected global::System.Web.UI.UpdatePanel pnlMilestone;
        protected global::System.Web.UI.WebControls.DropDownList ddlDocumentType;
        protected global::System.Web.UI.WebControls.CompareValidator vldDocType;
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackAutocompleteAdd txtDocNumber;
        protected global::System.Web.UI.WebControls.Label lblCodeMilestone;
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackAutocompleteAdd txtLocation;
        protected global::System.Web.UI.WebControls.TextBox txtNotes;
        protected global::System.Web.UI.WebControls.Label lblCountCharacters;
        protected global::System.Web.UI.WebControls.Label lblMessage;
        protected global::System.Web.UI.WebControls.Button btnApply;
        protected global::AjaxControlToolkit.ModalPopupExtender ModalProgress;
        protected global::System.Web.UI.WebControls.Panel pnlPopup;
        protected global::SupplyTrack.Controls.ScriptSection scriptsaction2;
        protected global::SupplyTrack.Controls.ScriptSection ScriptSection1;
    }
}
