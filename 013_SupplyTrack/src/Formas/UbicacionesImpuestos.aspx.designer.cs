namespace SupplyTrack.Formas
{
    public partial class UbicacionesImpuestos
    {
        protected System.Web.UI.HtmlControls.HtmlForm Form1;
        protected System.Web.UI.ScriptManager ScriptManager1;
        protected System.Web.UI.UpdatePanel udpGrid;
        protected System.Web.UI.WebControls.Label lblTitulo;
        protected System.Web.UI.WebControls.Button btnNuevo;
        protected System.Web.UI.WebControls.Button btnCerrar;
        protected System.Web.UI.HtmlControls.HtmlInputHidden txtDatosGenerales;
        protected System.Web.UI.WebControls.Label lblUbicacion;
        protected System.Web.UI.WebControls.DropDownList cmbAnexos;
        protected System.Web.UI.WebControls.Button btnEditTaxes;
        protected System.Web.UI.WebControls.CheckBox chkDefault;
        protected System.Web.UI.WebControls.Button btnAplicar;
        protected System.Web.UI.WebControls.Button btnBuscar;
        protected System.Web.UI.WebControls.Label lblMensajes;
        protected System.Web.UI.HtmlControls.HtmlTable tblEncabezado;
        protected System.Web.UI.WebControls.DataGrid grdImpuestoUbicacion;
        protected System.Web.UI.WebControls.CustomValidator custError;
        protected System.Web.UI.HtmlControls.HtmlInputText Text1;
        protected System.Web.UI.HtmlControls.HtmlInputText Text2;
        protected System.Web.UI.WebControls.CheckBox CheckBox1;
        protected System.Web.UI.WebControls.CheckBox CheckBox2;
        protected System.Web.UI.HtmlControls.HtmlTable Table3;
        protected System.Web.UI.HtmlControls.HtmlGenericControl Div5;
        protected System.Web.UI.WebControls.TextBox Textbox3;
        protected System.Web.UI.WebControls.TextBox Textbox4;
        protected System.Web.UI.WebControls.CheckBox Checkdbox2;
        protected System.Web.UI.HtmlControls.HtmlInputButton btnImpuestos;
        protected System.Web.UI.WebControls.CustomValidator cusError;
    }
}
