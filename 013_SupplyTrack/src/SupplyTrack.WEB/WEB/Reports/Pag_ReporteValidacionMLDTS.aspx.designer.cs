namespace SupplyTrack.WEB.Reports
{
    public partial class Pag_ReporteValidacionMLDTS
    {
        protected global::SupplyTrack.WEB.Controls.AbstractReport AbstractReport1;
        protected global::System.Web.UI.WebControls.TextBox txtNumeroPedimento;
        protected global::System.Web.UI.WebControls.DropDownList ddlClavePedimento;
        protected global::System.Web.UI.WebControls.TextBox dtpFechaInicio;
        protected global::DrameTec.Calendar2.Calendar calInitialDate;
        protected global::AjaxControlToolkit.MaskedEditExtender meeInitialDate;
        protected global::AjaxControlToolkit.MaskedEditValidator mevInitialDate;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        protected global::System.Web.UI.WebControls.TextBox dtpFechaFinal;
        protected global::DrameTec.Calendar2.Calendar CalFinalDate;
        protected global::AjaxControlToolkit.MaskedEditExtender MaskedEditExtender1;
        protected global::AjaxControlToolkit.MaskedEditValidator MaskedEditValidator1;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator2;
        protected global::System.Web.UI.WebControls.TextBox txtAduanaSeccion;
        protected global::System.Web.UI.WebControls.TextBox txtPatente;
        protected global::System.Web.UI.WebControls.RadioButton rdbImpo;
        protected global::System.Web.UI.WebControls.RadioButton rdbExpo;
        protected global::System.Web.UI.WebControls.RadioButton rdbAll;
        protected global::System.Web.UI.WebControls.TextBox txtToleranciaVal;
        protected global::System.Web.UI.WebControls.TextBox txtToleranciaUMC;
        protected global::AjaxControlToolkit.ModalPopupExtender ModalProgress;
        protected global::System.Web.UI.WebControls.Panel pnlPopup;
    }
}
