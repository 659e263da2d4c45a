namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_AddAdvancedPayment
    {
        protected global::System.Web.UI.WebControls.Label lblErrors;

        protected global::System.Web.UI.WebControls.GridView grdAdvancedPayments;

        protected global::System.Web.UI.WebControls.Label lblTotalAdvancedPayment;

        protected global::System.Web.UI.WebControls.Button btnApply;
    }
}
