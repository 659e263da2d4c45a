namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_CustomsClearance
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblTitulo;
        protected global::System.Web.UI.WebControls.Button btnClearFields;
        protected global::System.Web.UI.WebControls.TextBox txtNumeroTrafico;
        protected global::System.Web.UI.WebControls.TextBox txtPedimentNumber;
        protected global::System.Web.UI.WebControls.TextBox txtIntegrationNumber;
        protected global::System.Web.UI.WebControls.PlaceHolder phBotones;
        protected global::System.Web.UI.WebControls.Button btnSearch;
        protected global::System.Web.UI.WebControls.HiddenField hdnIdSEDeletePOPD;
        protected global::System.Web.UI.HtmlControls.HtmlTable tblResult;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblResult;
        protected global::System.Web.UI.HtmlControls.HtmlTable tblGrdDesaduanamiento;
        protected global::System.Web.UI.WebControls.DataGrid grdDesaduanamiento;
        protected global::System.Web.UI.WebControls.Button btnDesaduanamiento;
        protected global::DrameTec.Window.Dialog dlgConfirmDelete;
        protected global::System.Web.UI.WebControls.Label lblAnswer;
        protected global::System.Web.UI.WebControls.Button btnDelete;
        protected global::System.Web.UI.WebControls.Button btnClosedlgDelete;
        protected global::System.Web.UI.WebControls.HiddenField hdnFechaDesaduanamiento;
        protected global::DrameTec.Window.Dialog dlgDesaduanarSeleccion;
        protected global::System.Web.UI.WebControls.TextBox txtFechaDesaduanamientoDlg;
        protected global::DrameTec.Calendar2.Calendar calFechaDesaduanamiento;
        protected global::System.Web.UI.WebControls.Button btnApply;
    }
}
