namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_InsuranceMenu
    {
        protected global::System.Web.UI.WebControls.Button ButtonNuevo;

        protected global::System.Web.UI.WebControls.Button ButtonConsultar;
    }
}
