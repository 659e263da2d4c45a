namespace SupplyTrack.Formas
{
    public partial class CatServicios
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;

        protected global::SupplyTrack.WEB.Sections.PageLayout pageContent;

        protected global::System.Web.UI.HtmlControls.HtmlTableCell tdCeldaIzq;

        protected global::System.Web.UI.ScriptManager ScriptManager1;

        protected global::System.Web.UI.UpdatePanel UpdatePanel1;

        protected global::System.Web.UI.WebControls.HiddenField hiddenIdServicio;

        protected global::System.Web.UI.WebControls.Button btnNuevo;

        protected global::System.Web.UI.WebControls.Button btnClearFields;

        protected global::System.Web.UI.WebControls.Button btnCerrar;

        protected global::System.Web.UI.WebControls.TextBox txtNumeroServicio;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator reqNumeroServicio;

        protected global::System.Web.UI.WebControls.DropDownList cmbLenguaje;

        protected global::System.Web.UI.WebControls.TextBox txtName;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvName;

        protected global::System.Web.UI.WebControls.TextBox txtDescripcionEs;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator reqDescripcion;

        protected global::System.Web.UI.WebControls.DropDownList cmbAnexo;

        protected global::System.Web.UI.WebControls.CompareValidator compAnexo;

        protected global::System.Web.UI.WebControls.DropDownList cmbClasificacion;

        protected global::System.Web.UI.WebControls.DropDownList cmbTipoTransporte;

        protected global::System.Web.UI.WebControls.CheckBoxList chkDocConciliar;

        protected global::System.Web.UI.WebControls.CheckBox chkActivo;

        protected global::System.Web.UI.WebControls.Button btnAplicar;

        protected global::System.Web.UI.WebControls.Button btnBuscar;

        protected global::System.Web.UI.WebControls.Label lblMensajes;

        protected global::System.Web.UI.HtmlControls.HtmlTable tblEncabezado;

        protected global::System.Web.UI.WebControls.DataGrid grdServicios;

        protected global::System.Web.UI.WebControls.ValidationSummary valCatalogos;

        protected global::System.Web.UI.WebControls.CustomValidator custError;

        protected global::System.Web.UI.HtmlControls.HtmlTableCell tdCeldaDer;
    }
}
