namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_SearchPackageSettings
    {
        protected global::System.Web.UI.ScriptManager scriptManager1;

        protected global::System.Web.UI.UpdatePanel upd;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblTitle;

        protected global::System.Web.UI.WebControls.RadioButtonList rblOptions;

        protected global::SupplyTrack.WEB.UserControls.SupplyTrackSearchPartModel searchPartModel;

        protected global::System.Web.UI.HtmlControls.HtmlTable tblGrid;

        protected global::System.Web.UI.WebControls.GridView grdCustomerSupplier;

        protected global::System.Web.UI.WebControls.Label lblErrors;

        protected global::AjaxControlToolkit.ModalPopupExtender ModalProgress;

        protected global::System.Web.UI.WebControls.Panel pnlPopup;
    }
}
