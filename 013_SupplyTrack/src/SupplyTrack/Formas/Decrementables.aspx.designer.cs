namespace SupplyTrack.Formas
{
    public partial class Decrementables
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        protected global::AjaxControlToolkit.ModalPopupExtender ModalProgress;
        protected global::System.Web.UI.WebControls.Panel pnlPopup;
        protected global::System.Web.UI.UpdatePanel udpTitle;
        protected global::System.Web.UI.WebControls.Label lblTitle;
        protected global::System.Web.UI.WebControls.Button btnClear;
        protected global::System.Web.UI.WebControls.Button btnClose;
        protected global::System.Web.UI.UpdatePanel udpHeader;
        protected global::System.Web.UI.HtmlControls.HtmlTable tblHeader;
        protected global::System.Web.UI.WebControls.Label lblDecrementablesXFletes;
        protected global::System.Web.UI.WebControls.TextBox txtDecrementablesXFletes;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator regDecrementablesXFletes;
        protected global::System.Web.UI.WebControls.Label lblDecrementablesXSeguros;
        protected global::System.Web.UI.WebControls.TextBox txtDecrementablesXSeguros;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator1;
        protected global::System.Web.UI.WebControls.Label lblDecrementablesXCarga;
        protected global::System.Web.UI.WebControls.TextBox txtDecrementablesXCarga;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator2;
        protected global::System.Web.UI.WebControls.Label lblDecrementablesXDescarga;
        protected global::System.Web.UI.WebControls.TextBox txtDecrementablesXDescarga;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator3;
        protected global::System.Web.UI.WebControls.Label lblOtrosDecrementables;
        protected global::System.Web.UI.WebControls.TextBox txtOtrosDecrementables;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator RegularExpressionValidator4;
        protected global::System.Web.UI.WebControls.Label lblInvoiceDate;
        protected global::System.Web.UI.WebControls.TextBox txtDate;
        protected global::DrameTec.Calendar2.Calendar calDate;
        protected global::AjaxControlToolkit.MaskedEditExtender meeDate;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator reqFecha;
        protected global::System.Web.UI.WebControls.CompareValidator compFecha;
        protected global::System.Web.UI.WebControls.Label lblCurrency;
        protected global::WebControlsEx.DropDownListEx cmbCurrency;
        protected global::System.Web.UI.WebControls.CompareValidator compMoneda;
        protected global::System.Web.UI.WebControls.Label lblCurrencyConversion;
        protected global::System.Web.UI.WebControls.TextBox txtCurrencyConversion;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator reqFactorMoneda;
        protected global::System.Web.UI.WebControls.CompareValidator compFactorMoneda;
        protected global::System.Web.UI.WebControls.Button btnApply;
        protected global::System.Web.UI.WebControls.Button btnDelete;
    }
}
