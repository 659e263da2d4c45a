namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_MilestoneConfigurationLayout
    {
        protected global::System.Web.UI.ScriptManager scriptmanager;

        protected global::System.Web.UI.UpdatePanel UpdatePanel1;

        protected global::System.Web.UI.WebControls.Label Label1;

        protected global::System.Web.UI.WebControls.Label lblDdlCompany;

        protected global::System.Web.UI.WebControls.DropDownList drpListCompany;

        protected global::System.Web.UI.WebControls.Label lblTypeTransaction;

        protected global::System.Web.UI.WebControls.DropDownList drpListTypeTransaction;

        protected global::System.Web.UI.WebControls.Button BtnSearch;

        protected global::System.Web.UI.UpdatePanel UpdatePanel2;

        protected global::System.Web.UI.WebControls.PlaceHolder phResults;

        protected global::System.Web.UI.WebControls.Repeater rpterMilestoneConfiguration;

        protected global::System.Web.UI.WebControls.HiddenField hdfIdCompany;

        protected global::System.Web.UI.WebControls.HiddenField hdfIdSupplier;

        protected global::System.Web.UI.WebControls.TextBox txtInsertConsecutive;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator validateInsertConsecutive;

        protected global::System.Web.UI.WebControls.CompareValidator numValidatorConsecutive;

        protected global::System.Web.UI.WebControls.TextBox txtInsertCode;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator validatorCode;

        protected global::System.Web.UI.WebControls.TextBox txtInsertDisplayDescription;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator validatorDescription;

        protected global::System.Web.UI.WebControls.DropDownList ddpInsertTradException;

        protected global::System.Web.UI.WebControls.DropDownList ddpInsertStatus;

        protected global::System.Web.UI.WebControls.DropDownList ddpInsertDocumentType;

        protected global::SupplyTrack.WEB.UserControls.SupplyTrackAutoCompleteUserName txtInsertLoginResponsible;

        protected global::System.Web.UI.WebControls.ImageButton btnInsert;

        protected global::System.Web.UI.WebControls.Button btnDownloadLayout;

        protected global::System.Web.UI.WebControls.FileUpload btnUploadFile;

        protected global::System.Web.UI.WebControls.Button btnUploadLayout;

        protected global::System.Web.UI.WebControls.Label lblMessage;

        protected global::AjaxControlToolkit.ModalPopupExtender ModalProgress;

        protected global::System.Web.UI.WebControls.Panel pnlPopup;
    }
}
