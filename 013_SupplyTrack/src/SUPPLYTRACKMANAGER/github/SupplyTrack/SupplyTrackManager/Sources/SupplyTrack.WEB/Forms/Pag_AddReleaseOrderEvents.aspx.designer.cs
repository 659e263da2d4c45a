namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_AddReleaseOrderEvents
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.UpdatePanel updatepanelrelease;
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackSearchEntity CtrlSearchSupplier;
        protected global::System.Web.UI.WebControls.HiddenField hdnSupplier;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvCtrlSearchSupplier;
        protected global::System.Web.UI.HtmlControls.HtmlTable tableLocation;
        protected global::System.Web.UI.WebControls.DropDownList ddlSupplierLocationNumber;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator cbSupplierLocationNumber;
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackSearchPartModel spmPartModel;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvspmPartModel;
        protected global::System.Web.UI.WebControls.FileUpload FileUploadExcel;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvFileUploadExcel;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator revFileUploadExcel;
        protected global::System.Web.UI.WebControls.Label lblMessage;
        protected global::System.Web.UI.WebControls.LinkButton lnkLayout;
        protected global::System.Web.UI.WebControls.RadioButtonList RadioButtonListOption;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow IdLog;
        protected global::System.Web.UI.WebControls.Label lblMensajes;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trLayoutWrongMessage;
        protected global::System.Web.UI.WebControls.Label lblMensajesNotAllow;
        protected global::System.Web.UI.WebControls.Button ButtonApply;
        protected global::System.Web.UI.HtmlControls.HtmlTable tableGrdRelease;
        protected global::System.Web.UI.WebControls.GridView grdRelease;
        protected global::SupplyTrack.WEB.Sections.ModalProgress ModalProgress;
    }
}
