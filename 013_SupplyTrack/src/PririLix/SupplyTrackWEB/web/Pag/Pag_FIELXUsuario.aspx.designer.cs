namespace SupplyTrack.WEB.Forms
{

    public partial class Pag_FIELXUsuario
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.WebControls.HiddenField hdfIdFIEL;
        protected global::System.Web.UI.WebControls.HiddenField hdfPassword;
        protected global::System.Web.UI.WebControls.HiddenField hdfPasswordCeic;
        protected global::System.Web.UI.WebControls.Label lblTitle;
        protected global::System.Web.UI.WebControls.Button btnNew;
        protected global::System.Web.UI.WebControls.Button btnClearFields;
        protected global::System.Web.UI.HtmlControls.HtmlInputHidden hdnCleared;
        protected global::System.Web.UI.WebControls.Label lblRFC;
        protected global::System.Web.UI.WebControls.TextBox txtRFC;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvRFC;
        protected global::System.Web.UI.WebControls.Label lblName;
        protected global::System.Web.UI.WebControls.TextBox txtName;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvName;
        protected global::System.Web.UI.WebControls.Label lblPrivateKey;
        protected global::System.Web.UI.WebControls.FileUpload UploadKeyFile;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator1;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvKeyFile;
        protected global::System.Web.UI.WebControls.Label lblCertificate;
        protected global::System.Web.UI.WebControls.FileUpload UploadCertificateFile;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator2;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvCertificateFile;
        protected global::System.Web.UI.WebControls.Label lblKeyFile;
        protected global::System.Web.UI.WebControls.Label lblVKeyFile;
        protected global::System.Web.UI.WebControls.Label lblCertificateFile;
        protected global::System.Web.UI.WebControls.Label lblVCertificateFile;
        protected global::System.Web.UI.WebControls.Label lblPasswordFIEL;
        protected global::System.Web.UI.WebControls.TextBox txtPasswordFIEL;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvPasswordFIEL;
        protected global::System.Web.UI.WebControls.Label lblPasswordWS;
        protected global::System.Web.UI.WebControls.TextBox txtPasswordWS;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvPasswordWS;
        protected global::System.Web.UI.WebControls.Label lblActive;
        protected global::System.Web.UI.WebControls.CheckBox chkActive;
        protected global::System.Web.UI.WebControls.Label lblRFCsConsulta;
        protected global::System.Web.UI.UpdatePanel udpRFCsConsulta;
        protected global::System.Web.UI.WebControls.Button btnRFCsConsulta;
        protected global::System.Web.UI.WebControls.Label lblError;
        protected global::System.Web.UI.WebControls.Button btnApply;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow Tr1;
        protected global::System.Web.UI.WebControls.GridView grdResult;
        protected global::DrameTec.Window.Dialog dlgRFCs;
        protected global::System.Web.UI.UpdatePanel UpdatePanelRFCs;
        protected global::System.Web.UI.WebControls.GridView grddlgRFC;
    }
}
