namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_GLBatchJournal
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::System.Web.UI.UpdatePanel UpdatePanel1;
        protected global::SupplyTrack.Controls.Form form;
        protected global::System.Web.UI.WebControls.Label lblFuentedeDatos;
        protected global::System.Web.UI.WebControls.RadioButtonList RadioButtonListOption;
        protected global::SupplyTrack.WEB.UserControls.ReportFormatSelector reportFromatSelector;
        protected global::System.Web.UI.WebControls.Label LabelInitialDate;
        protected global::System.Web.UI.WebControls.TextBox txtFechaInicial;
        protected global::DrameTec.Calendar2.Calendar CalendarFechaInicial;
        protected global::AjaxControlToolkit.MaskedEditExtender MaskedEditExtenderFechaInicial;
        protected global::AjaxControlToolkit.MaskedEditValidator MaskedEditValidatorFechaInicial;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator reqFecha;
        protected global::System.Web.UI.WebControls.CompareValidator compFecha;
        protected global::System.Web.UI.WebControls.Label LabelFinalDate;
        protected global::System.Web.UI.WebControls.TextBox txtFechaFinal;
        protected global::DrameTec.Calendar2.Calendar CalendarFechaFinal;
        protected global::AjaxControlToolkit.MaskedEditExtender MaskedEditExtenderFechaFinal;
        protected global::AjaxControlToolkit.MaskedEditValidator MaskedEditValidatorFechaFinal;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator Requiredfieldvalidator1;
        protected global::System.Web.UI.WebControls.CompareValidator Comparevalidator1;
        protected global::System.Web.UI.WebControls.Button btnSearch;
        protected global::SupplyTrack.WEB.UserControls.EditableGrid EditableGrid;
        protected global::System.Web.UI.WebControls.Button btnGenerate;
        protected global::AjaxControlToolkit.ModalPopupExtender ModalProgress;
        protected global::System.Web.UI.WebControls.Panel pnlPopup;
    }
}
