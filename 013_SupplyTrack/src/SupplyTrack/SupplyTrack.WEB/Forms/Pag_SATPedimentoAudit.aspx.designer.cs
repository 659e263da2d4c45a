namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_SATPedimentoAudit
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.WebControls.Label lblTitle;
        protected global::System.Web.UI.WebControls.Button btnClean;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.TextBox calFechaPagoInicio;
        protected global::DrameTec.Calendar2.Calendar calFrom;
        protected global::AjaxControlToolkit.MaskedEditExtender meeDateTo;
        protected global::System.Web.UI.WebControls.TextBox calFechaPagoFin;
        protected global::DrameTec.Calendar2.Calendar Calendar1;
        protected global::AjaxControlToolkit.MaskedEditExtender MaskedEditExtender1;
        protected global::System.Web.UI.WebControls.Label Label2;
        protected global::System.Web.UI.WebControls.RadioButtonList grpTipoOperacion;
        protected global::System.Web.UI.WebControls.Label Label3;
        protected global::System.Web.UI.WebControls.DropDownList dropDownImportExportFormCode;
        protected global::System.Web.UI.WebControls.Label Label5;
        protected global::System.Web.UI.WebControls.TextBox txtReferenciaGLOSA;
        protected global::System.Web.UI.WebControls.Label Label4;
        protected global::System.Web.UI.WebControls.TextBox txtPatenteAduanal;
        protected global::System.Web.UI.WebControls.Label Label6;
        protected global::System.Web.UI.WebControls.TextBox txtNumeroPedimento;
        protected global::System.Web.UI.WebControls.Label Label7;
        protected global::System.Web.UI.WebControls.TextBox txtAduanaDespacho;
        protected global::System.Web.UI.WebControls.Label Label8;
        protected global::System.Web.UI.WebControls.DropDownList cmbOrigen;
        protected global::System.Web.UI.WebControls.Button btnSearch;
        protected global::System.Web.UI.WebControls.Label lblSearchError;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trSearchSummary;
        protected global::System.Web.UI.WebControls.Label lblResum;
        protected global::System.Web.UI.WebControls.Label lblProcessingSummary;
        protected global::System.Web.UI.WebControls.Image imgSearchCreados;
        protected global::System.Web.UI.WebControls.Label lblSearchCreados;
        protected global::System.Web.UI.WebControls.Image imgSearchIncompletos;
        protected global::System.Web.UI.WebControls.Label lblSearchIncompletos;
        protected global::System.Web.UI.WebControls.Image imgSearchNoCreados;
        protected global::System.Web.UI.WebControls.Label lblSearchNoCreados;
        protected global::System.Web.UI.WebControls.Label lblSearchMsgCreated;
        protected global::System.Web.UI.WebControls.HyperLink hlSearchViewCreated;
        protected global::System.Web.UI.WebControls.Label Label9;
        protected global::System.Web.UI.WebControls.HyperLink HyperLink1;
        protected global::System.Web.UI.WebControls.Label Label10;
        protected global::SupplyTrack.WEB.UserControls.TableTreeControl ttcResults;
        protected global::AjaxControlToolkit.ModalPopupExtender ModalProgress;
        protected global::System.Web.UI.WebControls.Panel pnlPopup;
    }
}
