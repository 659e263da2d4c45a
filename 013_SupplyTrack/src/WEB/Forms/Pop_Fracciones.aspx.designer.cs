namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_Fracciones
    {
        protected global::System.Web.UI.HtmlControls.HtmlTable tblGrdPartidas;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblTitle;

        protected global::System.Web.UI.HtmlControls.HtmlInputButton btnClose;

        protected global::System.Web.UI.WebControls.Label lblMensajes;

        protected global::System.Web.UI.WebControls.PlaceHolder phTariffAccessInfo;
    }
}
