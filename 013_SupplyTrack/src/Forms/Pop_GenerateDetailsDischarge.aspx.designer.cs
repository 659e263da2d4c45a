namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_GenerateDetailsDischarge
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;

        protected global::System.Web.UI.WebControls.HiddenField hdnIdStatus;

        protected global::System.Web.UI.WebControls.Label lblTitle;

        protected global::System.Web.UI.HtmlControls.HtmlInputButton btnClose;

        protected global::System.Web.UI.WebControls.Label PedimentoOriginal;

        protected global::System.Web.UI.WebControls.Label lblPedimentoOriginal;

        protected global::System.Web.UI.WebControls.Label FraccionOriginal;

        protected global::System.Web.UI.WebControls.Label lblFraccionOriginal;

        protected global::System.Web.UI.WebControls.Label CantidadDescargada;

        protected global::System.Web.UI.WebControls.Label lblCantidadDescargada;

        protected global::System.Web.UI.WebControls.Label CantidadSeleccionada;

        protected global::System.Web.UI.WebControls.Label lblCantidadSeleccionada;

        protected global::System.Web.UI.WebControls.Label lblError;

        protected global::System.Web.UI.WebControls.Label lblDetalles;

        protected global::System.Web.UI.HtmlControls.HtmlTable tblDescargosInfo;

        protected global::System.Web.UI.UpdatePanel upDetails;

        protected global::System.Web.UI.WebControls.DataGrid tblDetalles;

        protected global::System.Web.UI.WebControls.CheckBox chkFiltrarFraccionOriginal;

        protected global::System.Web.UI.WebControls.Button btnApply;

        protected global::System.Web.UI.WebControls.HiddenField idPrepedimento_Descargo;

        protected global::System.Web.UI.WebControls.HiddenField idUnidadMedida_Descargo;
    }
}
