namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_GeneralPedimentoStatus
    {
        protected global::System.Web.UI.WebControls.HiddenField hdnIdStatus;

        protected global::System.Web.UI.WebControls.Label lblTitle;

        protected global::System.Web.UI.WebControls.Image imgGeneralStatus;

        protected global::System.Web.UI.HtmlControls.HtmlInputButton btnClose;

        protected global::System.Web.UI.WebControls.Label lblError;

        protected global::System.Web.UI.WebControls.Label lblPatente;

        protected global::System.Web.UI.WebControls.Label lblPedimento;

        protected global::System.Web.UI.WebControls.Label lblSeccionAduanera;

        protected global::System.Web.UI.WebControls.GridView grdStatusPedimentos;
    }
}
