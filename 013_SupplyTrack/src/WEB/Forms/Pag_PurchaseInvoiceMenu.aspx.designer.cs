namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_PurchaseInvoiceMenu
    {
        protected global::System.Web.UI.WebControls.Label lblTitulo;

        protected global::System.Web.UI.WebControls.Button ButtonNuevo;

        protected global::System.Web.UI.WebControls.Button ButtonConsultar;

        protected global::System.Web.UI.WebControls.Button ButtonNewFromBL;

        protected global::System.Web.UI.WebControls.Button btnNewFromPedimento;

        protected global::System.Web.UI.WebControls.Button btnNewFromPreforma;
    }
}
