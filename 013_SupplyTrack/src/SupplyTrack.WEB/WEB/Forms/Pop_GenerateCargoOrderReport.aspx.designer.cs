namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_GenerateCargoOrderReport
    {
        protected global::System.Web.UI.WebControls.Label lblFileSelect;
        protected global::System.Web.UI.WebControls.CheckBoxList cblTiposDocumentos;
        protected global::System.Web.UI.WebControls.Label lblError;
        protected global::System.Web.UI.WebControls.Button btnContinuar;
    }
}
