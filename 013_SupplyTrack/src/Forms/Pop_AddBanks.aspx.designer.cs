namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_AddBanks
    {
        protected global::System.Web.UI.ScriptManager Manager;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblTitulo;
        protected global::System.Web.UI.HtmlControls.HtmlInputButton btnCerrar;
        protected global::System.Web.UI.UpdateProgress pgsGrdPaymentPeriods;
        protected global::System.Web.UI.UpdatePanel udpGrdPaymentPeriods;
        protected global::System.Web.UI.WebControls.Label lblMessages;
        protected global::System.Web.UI.WebControls.Label lblLanguage;
        protected global::WebControlsEx.DropDownListEx cmbLanguage;
        protected global::Obout.Grid.Grid grdBanks;
    }
}
