namespace SupplyTrack.Formas
{
    public partial class ReportePedimentos
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;

        protected global::System.Web.UI.HtmlControls.HtmlTableCell tdCeldaIzq;

        protected global::System.Web.UI.WebControls.DropDownList cboTipoOperacion;

        protected global::System.Web.UI.WebControls.TextBox txtPatente;

        protected global::System.Web.UI.WebControls.TextBox txtAduanaDespacho;

        protected global::System.Web.UI.WebControls.TextBox txtRegimen;

        protected global::System.Web.UI.WebControls.TextBox txtClavePedimento;

        protected global::System.Web.UI.WebControls.DropDownList cboEstatus;

        protected global::System.Web.UI.WebControls.DropDownList cboAutorizado;

        protected global::System.Web.UI.WebControls.TextBox txtFechaPagoInicial;

        protected global::DrameTec.Calendar2.Calendar CalendarFecIni;

        protected global::AjaxControlToolkit.MaskedEditExtender MaskedEditExtender1;

        protected global::AjaxControlToolkit.MaskedEditValidator MaskedEditValidator1;

        protected global::System.Web.UI.WebControls.CompareValidator compFechaPagoInicial;

        protected global::System.Web.UI.WebControls.TextBox txtFechaPagoFinal;

        protected global::DrameTec.Calendar2.Calendar CalendarFecFinal;

        protected global::AjaxControlToolkit.MaskedEditExtender MaskedEditExtender2;

        protected global::AjaxControlToolkit.MaskedEditValidator MaskedEditValidator2;

        protected global::System.Web.UI.WebControls.CompareValidator compFechaPagoFinal;

        protected global::System.Web.UI.WebControls.Button btnGenerar;

        protected global::System.Web.UI.WebControls.ValidationSummary ValidationSummary;

        protected global::System.Web.UI.WebControls.CustomValidator cust;

        protected global::System.Web.UI.HtmlControls.HtmlTableCell tdCeldaDer;
    }
}
