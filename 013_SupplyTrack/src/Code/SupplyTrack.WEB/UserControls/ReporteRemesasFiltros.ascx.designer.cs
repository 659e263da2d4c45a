namespace SupplyTrack.WEB.UserControls
{
    public partial class ReporteRemesasFiltros
    {
        protected global::System.Web.UI.WebControls.Label lblPedimento;
        protected global::System.Web.UI.WebControls.TextBox txtPedimento;
        protected global::System.Web.UI.WebControls.Label lblimportacion;
        protected global::System.Web.UI.WebControls.RadioButton rbimport;
        protected global::System.Web.UI.WebControls.Label lblExp;
        protected global::System.Web.UI.WebControls.RadioButton rbExportacion;
        protected global::System.Web.UI.WebControls.Label lblAmbos;
        protected global::System.Web.UI.WebControls.RadioButton rbAmbos;
        protected global::System.Web.UI.WebControls.Label lblPatente;
        protected global::System.Web.UI.WebControls.DropDownList ddlPatente;
        protected global::System.Web.UI.WebControls.HiddenField hdnBrokerNumberValue;
        protected global::System.Web.UI.WebControls.Label lblAduana;
        protected global::System.Web.UI.WebControls.DropDownList ddlAduana;
        protected global::System.Web.UI.WebControls.HiddenField HiddenField1;
        protected global::System.Web.UI.WebControls.Label lblClavePedimento;
        protected global::System.Web.UI.WebControls.DropDownList ddlClavePedimento;
        protected global::System.Web.UI.WebControls.Label lblRemesa;
        protected global::System.Web.UI.WebControls.TextBox txtRemesa;
        protected global::System.Web.UI.WebControls.Label lblFactura;
        protected global::System.Web.UI.WebControls.TextBox txtFactura;
        protected global::System.Web.UI.WebControls.Label lblCOVE;
        protected global::System.Web.UI.WebControls.TextBox txtCOVE;
        protected global::System.Web.UI.WebControls.Label Label3;
        protected global::System.Web.UI.WebControls.RadioButton rbvisibi;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.RadioButton rbvisibi1;
        protected global::System.Web.UI.WebControls.HiddenField ValueHiddenField;
        protected global::System.Web.UI.WebControls.Label Label4;
        protected global::System.Web.UI.WebControls.DropDownList DropDownList2;
        protected global::System.Web.UI.WebControls.Label Label5;
        protected global::System.Web.UI.WebControls.DropDownList DropDownList1;
        protected global::System.Web.UI.WebControls.Label lblFechaPagoOpcion;
        protected global::System.Web.UI.WebControls.TextBox txtFechaPagoCalen;
        protected global::DrameTec.Calendar2.Calendar CalendarFecOrdenIni;
        protected global::System.Web.UI.WebControls.Label lblFechaPagoOpcionFinal;
        protected global::System.Web.UI.WebControls.TextBox txtFechaPagoCalenFinal;
        protected global::DrameTec.Calendar2.Calendar Calendar1;
        protected global::System.Web.UI.WebControls.Label lblFechaFacturaOpcion;
        protected global::System.Web.UI.WebControls.TextBox txtFacturaIF;
        protected global::DrameTec.Calendar2.Calendar CalendarioFechaRemesaI;
        protected global::System.Web.UI.WebControls.Label lblFacturaFF;
        protected global::System.Web.UI.WebControls.TextBox txtFacuturaFechaFinal;
        protected global::DrameTec.Calendar2.Calendar CalendarioFechaFacturaFinal;
        protected global::System.Web.UI.WebControls.Label lblFechaInicioRemesa;
        protected global::System.Web.UI.WebControls.TextBox txtFechaInicioRemesa;
        protected global::DrameTec.Calendar2.Calendar CalendarIniciaRemesa;
        protected global::System.Web.UI.WebControls.Label Label2;
        protected global::System.Web.UI.WebControls.TextBox txtFechaFinalRemesa;
        protected global::DrameTec.Calendar2.Calendar CalendarFinalRemesa;
        protected global::System.Web.UI.WebControls.Label lblFechaCoveInicio;
        protected global::System.Web.UI.WebControls.TextBox txtFechaInicioCove;
        protected global::DrameTec.Calendar2.Calendar CalendarFechaInicioVove;
        protected global::System.Web.UI.WebControls.Label Label7;
        protected global::System.Web.UI.WebControls.TextBox txtFechaFinalCove;
        protected global::DrameTec.Calendar2.Calendar CalendarFechaFinalVove;
        protected global::System.Web.UI.WebControls.Label lblFechadeAperturaInici;
        protected global::System.Web.UI.WebControls.TextBox txtFechaAperturaInicio;
        protected global::DrameTec.Calendar2.Calendar CalendarFechaAperturaInicio;
        protected global::System.Web.UI.WebControls.Label Label6;
        protected global::System.Web.UI.WebControls.TextBox txtFechaAperturaFinal;
        protected global::DrameTec.Calendar2.Calendar CalendarFechaAperturaFinal;
    }
}
