namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_AddNIU
    {
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lbltle;

        protected global::System.Web.UI.WebControls.Button btnClose;

        protected global::System.Web.UI.WebControls.GridView grdNIU;

        protected global::AjaxControlToolkit.ModalPopupExtender ModalPopupExtender1;

        protected global::System.Web.UI.WebControls.Panel pnlPopup;
    }
}
