namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_AddPaymentTerms
    {
        protected global::System.Web.UI.ScriptManager Manager;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblTitulo;

        protected global::System.Web.UI.UpdateProgress pgsGrdPaymentTerms;

        protected global::System.Web.UI.UpdatePanel udpGrdPaymentTerms;

        protected global::System.Web.UI.WebControls.Label lblMessages;

        protected global::System.Web.UI.WebControls.Label lblLanguage;

        protected global::WebControlsEx.DropDownListEx cmbLanguage;

        protected global::Obout.Grid.Grid grdPaymentTerms;

        protected global::Obout.Grid.GridTemplate PeriodTemplate;

        protected global::Obout.Grid.GridTemplate EditPeriodTemplate;
    }
}
