namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_AddPrepaid
    {
        protected global::System.Web.UI.ScriptManager Manager;
        protected global::System.Web.UI.WebControls.HiddenField hdnIdInvoice;
        protected global::System.Web.UI.WebControls.HiddenField hdnIdSupplier;
        protected global::System.Web.UI.WebControls.HiddenField hdnIdMovimiento;
        protected global::System.Web.UI.WebControls.HiddenField hdnReferencia;
        protected global::System.Web.UI.WebControls.HiddenField hdnNumeroCuenta;
        protected global::System.Web.UI.WebControls.HiddenField hdnBanco;
        protected global::System.Web.UI.WebControls.HiddenField hdnEntidad;
        protected global::System.Web.UI.WebControls.HiddenField hdnCantidad;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblTitulo;
        protected global::System.Web.UI.WebControls.Label lblMessages;
        protected global::System.Web.UI.WebControls.Label lblMovements;
        protected global::Obout.Grid.Grid grdMovements;
        protected global::Obout.Grid.Column Column1;
        protected global::Obout.Grid.GridTemplate CheckTemplate;
        protected global::System.Web.UI.WebControls.Label lblAdvances;
        protected global::Obout.Grid.Grid grdAdvance;
        protected global::Obout.Grid.GridTemplate EditIdMovimientoTemplate;
        protected global::Obout.Grid.GridTemplate EditReferenciaTemplate;
        protected global::Obout.Grid.GridTemplate EditNumeroCuentaTemplate;
        protected global::Obout.Grid.GridTemplate EditBancoTemplate;
        protected global::Obout.Grid.GridTemplate EditEntidadTemplate;
        protected global::Obout.Grid.GridTemplate TemplateNew;
        protected global::Obout.Grid.GridTemplate GridTemplate1;
        protected global::System.Web.UI.HtmlControls.HtmlInputButton btnClose;
    }
}
