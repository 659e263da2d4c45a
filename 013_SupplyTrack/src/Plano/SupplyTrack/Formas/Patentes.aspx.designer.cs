namespace SupplyTrack.Formas
{
    public partial class Patentes
    {
        protected global::System.Web.UI.WebControls.TextBox TextBox1;
        protected global::System.Web.UI.HtmlControls.HtmlForm PatentesEntidad;
        protected global::System.Web.UI.ScriptManager scriptManagr;
        protected global::System.Web.UI.WebControls.Button btnClearFields;
        protected global::System.Web.UI.HtmlControls.HtmlInputButton btnCerrar;
        protected global::System.Web.UI.UpdatePanel updData;
        protected global::System.Web.UI.WebControls.Label lblEntidad;
        protected global::System.Web.UI.HtmlControls.HtmlInputHidden txtIdEntidad;
        protected global::System.Web.UI.HtmlControls.HtmlInputHidden txtIdPatente;
        protected global::System.Web.UI.WebControls.TextBox txtNumero;
        protected global::System.Web.UI.WebControls.TextBox txtNombre;
        protected global::System.Web.UI.WebControls.TextBox txtRFC;
        protected global::System.Web.UI.WebControls.TextBox txtCURP;
        protected global::System.Web.UI.WebControls.DropDownList cboTipo;
        protected global::System.Web.UI.WebControls.DropDownList cboPais;
        protected global::System.Web.UI.HtmlControls.HtmlInputHidden txtIdCatalogo;
        protected global::System.Web.UI.WebControls.CheckBox chkActivo;
        protected global::System.Web.UI.WebControls.Label lblSendToCustomBroker;
        protected global::System.Web.UI.WebControls.CheckBox chkSendToCustomBroker;
        protected global::System.Web.UI.UpdatePanel udpMessages;
        protected global::System.Web.UI.WebControls.ValidationSummary valError;
        protected global::System.Web.UI.WebControls.CustomValidator cust;
        protected global::System.Web.UI.WebControls.Button btnBuscar;
        protected global::System.Web.UI.UpdatePanel updGrid;
        protected global::System.Web.UI.WebControls.Label lblResultado;
        protected global::System.Web.UI.HtmlControls.HtmlTable tblPatentes;
        protected global::System.Web.UI.WebControls.DataGrid grdPatentes;
        protected global::System.Web.UI.WebControls.Button btnPatentes;
        protected global::System.Web.UI.WebControls.Button btnDeletePat;
        protected global::System.Web.UI.WebControls.Label lblMensaje;
    }
}
