namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_PurchaseOrderByQuote
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;

        protected global::System.Web.UI.WebControls.GridView grdQuote;

        protected global::System.Web.UI.UpdatePanel updateAdd;

        protected global::System.Web.UI.WebControls.Button btnAdd;

        protected global::System.Web.UI.WebControls.Button btnCancel;

        protected global::System.Web.UI.WebControls.Label lblMessages;
    }
}
