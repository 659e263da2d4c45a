namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_ConversionesAgenteAduanal
    {
        protected global::System.Web.UI.ScriptManager sm1;
        protected global::System.Web.UI.UpdatePanel udpTitle;
        protected global::System.Web.UI.WebControls.Label lblTitle;
        protected global::System.Web.UI.WebControls.Button btnClear;
        protected global::System.Web.UI.UpdatePanel udpForm;
        protected global::System.Web.UI.WebControls.HiddenField hdnIdConversion;
        protected global::System.Web.UI.WebControls.Label lblOrigen;
        protected global::System.Web.UI.WebControls.DropDownList ddlOrigen;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvOrigen;
        protected global::System.Web.UI.WebControls.Label lblDestino;
        protected global::System.Web.UI.WebControls.DropDownList ddlDestino;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvDestino;
        protected global::System.Web.UI.WebControls.Label lblFactor;
        protected global::System.Web.UI.WebControls.TextBox txtFactor;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvFactor;
        protected global::System.Web.UI.WebControls.CompareValidator cvFactor;
        protected global::System.Web.UI.WebControls.Label lblAgenteAduanal;
        protected global::System.Web.UI.WebControls.TextBox txtAgenteAduanal;
        protected global::System.Web.UI.WebControls.HiddenField hdnIdAgenteAduanal;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvAgenteAduanal;
        protected global::System.Web.UI.WebControls.CustomValidator cvAgenteAduanal;
        protected global::System.Web.UI.WebControls.Label lblParte;
        protected global::System.Web.UI.WebControls.TextBox txtParte;
        protected global::System.Web.UI.WebControls.HiddenField hdnIdParte;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvParte;
        protected global::System.Web.UI.WebControls.CustomValidator cvParte;
        protected global::System.Web.UI.WebControls.Label lblActivo;
        protected global::System.Web.UI.WebControls.CheckBox chkActive;
        protected global::System.Web.UI.WebControls.Label lblDefault;
        protected global::System.Web.UI.WebControls.CheckBox chkDefault;
        protected global::System.Web.UI.WebControls.Button btnAplicar;
        protected global::System.Web.UI.WebControls.Button btnBuscar;
        protected global::System.Web.UI.WebControls.Label lblErrorConversiones;
        protected global::System.Web.UI.WebControls.GridView grdConversiones;
        protected global::SupplyTrack.WEB.Sections.ModalProgress ModalProgress1;
    }
}
