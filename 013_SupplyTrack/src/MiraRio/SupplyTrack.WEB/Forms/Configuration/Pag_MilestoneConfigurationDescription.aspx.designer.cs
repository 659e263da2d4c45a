namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_MilestoneConfigurationDescription
    {
        protected global::System.Web.UI.ScriptManager scm1;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblTitle;

        protected global::System.Web.UI.WebControls.RadioButtonList rblTipoOperacion;

        protected global::System.Web.UI.WebControls.Label lblSupplierCustomer;

        protected global::SupplyTrack.WEB.UserControls.SupplyTrackAutocompleteAdd acSupplierCustomer;

        protected global::System.Web.UI.WebControls.Label lblMessageInoundOutBound;

        protected global::System.Web.UI.HtmlControls.HtmlTableRow trGridEditDescriptions;

        protected global::System.Web.UI.UpdatePanel UpdateGridItems;

        protected global::System.Web.UI.WebControls.GridView grdDescriptions;

        protected global::AjaxControlToolkit.ModalPopupExtender ModalProgress;

        protected global::System.Web.UI.WebControls.Panel pnlPopup;
    }
}
