namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_MilestoneConfiguration
    {
        protected global::System.Web.UI.ScriptManager scm1;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblTitle;

        protected global::System.Web.UI.WebControls.RadioButtonList rblTipoOperacion;

        protected global::System.Web.UI.WebControls.CheckBox cbEnable;

        protected global::System.Web.UI.WebControls.Label lblSupplierCustomer;

        protected global::SupplyTrack.WEB.UserControls.SupplyTrackAutocompleteAdd acSupplier;

        protected global::SupplyTrack.WEB.UserControls.SupplyTrackAutocompleteAdd acCustomer;

        protected global::System.Web.UI.WebControls.Label lblMessageInoundOutBound;

        protected global::System.Web.UI.WebControls.Label lblMessageError;

        protected global::SupplyTrack.WEB.UserControls.MilestoneConfig_Hierarchy mcc;
    }
}
