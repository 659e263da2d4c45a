namespace SupplyTrack.WEB.UserControls
{
    public partial class ReportePedimentosEliminadosFilter
    {
        protected global::System.Web.UI.WebControls.Label lblPedimento;
        protected global::System.Web.UI.WebControls.TextBox txtPedimento;
        protected global::System.Web.UI.WebControls.Label lblImportacion;
        protected global::System.Web.UI.WebControls.RadioButton rbrImportacion;
        protected global::System.Web.UI.WebControls.Label lblExportacion;
        protected global::System.Web.UI.WebControls.RadioButton rbExportacion;
        protected global::System.Web.UI.WebControls.Label lblAmbos;
        protected global::System.Web.UI.WebControls.RadioButton rbAmbos;
        protected global::System.Web.UI.WebControls.Label lblPatente;
        protected global::System.Web.UI.WebControls.DropDownList ddlPatente;
        protected global::System.Web.UI.WebControls.HiddenField hdnBrokerNumberValue;
        protected global::System.Web.UI.WebControls.Label lblAduana;
        protected global::System.Web.UI.WebControls.DropDownList ddlAduana;
        protected global::System.Web.UI.WebControls.Label lblClave;
        protected global::System.Web.UI.WebControls.DropDownList ddlClave;
        protected global::System.Web.UI.WebControls.Label lblConsolidado;
        protected global::System.Web.UI.WebControls.RadioButton rbConsolidado;
        protected global::System.Web.UI.WebControls.Label lblIndividual;
        protected global::System.Web.UI.WebControls.RadioButton rbIndividual;
        protected global::System.Web.UI.WebControls.Label Label4;
        protected global::System.Web.UI.WebControls.RadioButton rbAmbosPedimentos;
        protected global::System.Web.UI.WebControls.Label lblVisibility;
        protected new global::System.Web.UI.WebControls.RadioButton Visible;
        protected global::System.Web.UI.WebControls.HiddenField ValueHiddenField;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.RadioButton invisible;
        protected global::System.Web.UI.WebControls.Label lblDateType;
        protected global::System.Web.UI.WebControls.DropDownList ddlDateType;
        protected global::System.Web.UI.WebControls.Label lblDateInterval;
        protected global::System.Web.UI.WebControls.DropDownList ddlDateInterval;
        protected global::System.Web.UI.WebControls.Label lblOpeningDate;
        protected global::System.Web.UI.WebControls.TextBox txtStartOpeningDate;
        protected global::DrameTec.Calendar2.Calendar dteStartOpeningDate;
        protected global::System.Web.UI.WebControls.Label Label6;
        protected global::System.Web.UI.WebControls.TextBox txtEndOpeningDate;
        protected global::DrameTec.Calendar2.Calendar dteEndOpeningDate;
        protected global::System.Web.UI.WebControls.Label lblDeleteDate;
        protected global::System.Web.UI.WebControls.TextBox txtStartDeleteDate;
        protected global::DrameTec.Calendar2.Calendar dteStartDeleteDate;
        protected global::System.Web.UI.WebControls.Label Label2;
        protected global::System.Web.UI.WebControls.TextBox txtEndDeleteDate;
        protected global::DrameTec.Calendar2.Calendar dteEndDeleteDate;
    }
}
