namespace SupplyTrack.WEB.Controls
{
    public partial class FormResultReport
    {
        protected global::System.Web.UI.WebControls.Label lblReconciliation;
        protected global::System.Web.UI.WebControls.DropDownList ddlReconciliation;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvReconciliation;
    }
}
