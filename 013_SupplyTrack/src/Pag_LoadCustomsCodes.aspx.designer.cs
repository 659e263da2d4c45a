namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_LoadCustomsCodes
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;

        protected global::System.Web.UI.WebControls.RadioButtonList RadioButtonListOption;

        protected global::System.Web.UI.WebControls.FileUpload FileUploadExcel;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvFileUploadExcel;

        protected global::System.Web.UI.WebControls.Label lblMessageFileExtension;

        protected global::System.Web.UI.WebControls.LinkButton lnkLayout;

        protected global::System.Web.UI.WebControls.Button ButtonApply;

        protected global::System.Web.UI.WebControls.Label lblMessagesDTS;

        protected global::System.Web.UI.HtmlControls.HtmlTableRow trLayoutWrongMessage;

        protected global::System.Web.UI.HtmlControls.HtmlTable tableGrdCustomsCodes;

        protected global::System.Web.UI.WebControls.GridView grdCustomsCodes;

        protected global::System.Web.UI.HtmlControls.HtmlTable tableGrdDidntLoadCustomsCodes;

        protected global::System.Web.UI.WebControls.GridView grdDidntLoadCustomsCodes;

        protected global::AjaxControlToolkit.ModalPopupExtender ModalProgress;

        protected global::System.Web.UI.WebControls.Panel pnlPopup;
    }
}
