namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_MaxMinMerchandiseRequestMenu
    {
        protected global::System.Web.UI.WebControls.Label lblTitulo;
        protected global::System.Web.UI.WebControls.Button ButtonConsultar;
    }
}
