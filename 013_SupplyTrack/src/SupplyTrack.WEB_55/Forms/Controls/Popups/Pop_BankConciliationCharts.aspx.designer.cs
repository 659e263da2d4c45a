namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_BankConciliationCharts
    {
        protected global::System.Web.UI.ScriptManager scriptManager;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl h1Titulo;
        protected global::System.Web.UI.WebControls.TextBox txtFromDate;
        protected global::DrameTec.Calendar2.Calendar CalendarFromDate;
        protected global::System.Web.UI.WebControls.CompareValidator cmvFromDate;
        protected global::AjaxControlToolkit.MaskedEditExtender mskFromDate;
        protected global::AjaxControlToolkit.MaskedEditValidator mke;
        protected global::System.Web.UI.WebControls.TextBox txtToDate;
        protected global::DrameTec.Calendar2.Calendar CalendarToDate;
        protected global::System.Web.UI.WebControls.CompareValidator cmvToDate;
        protected global::AjaxControlToolkit.MaskedEditExtender mskToDate;
        protected global::AjaxControlToolkit.MaskedEditValidator mkeToDate;
        protected global::System.Web.UI.WebControls.Button btnUpdate;
        protected global::System.Web.UI.UpdatePanel pnlChart;
        protected global::Dundas.Charting.WebControl.Chart crtMovimientos;
    }
}
