namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_GenericLayout
    {
        protected global::System.Web.UI.ScriptManager scm1;
        protected global::System.Web.UI.WebControls.DropDownList ddLayout;
        protected global::System.Web.UI.WebControls.CompareValidator vldLayout;
        protected global::System.Web.UI.WebControls.LinkButton lnkLayout;
        protected global::System.Web.UI.WebControls.FileUpload uplSupplier;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvUplSupplier;
        protected global::System.Web.UI.WebControls.Label lblMessage;
        protected global::System.Web.UI.WebControls.Button btnUploadFile;
        protected global::AjaxControlToolkit.ModalPopupExtender ModalProgress;
        protected global::System.Web.UI.WebControls.Panel pnlPopup;
    }
}
