namespace SupplyTrack.WEB.Reports
{
    public partial class Pag_ContributionsReport
    {
        protected global::SupplyTrack.WEB.Controls.AbstractReport AbstractReport1;
        protected global::System.Web.UI.WebControls.Label lblPedimentoNumber;
        protected global::System.Web.UI.WebControls.TextBox txtPedimentoNumner;
        protected global::System.Web.UI.WebControls.Label lblPedimentoCode;
        protected global::System.Web.UI.WebControls.DropDownList ddlPedimentoCode;
        protected global::System.Web.UI.WebControls.Label lblRegimen;
        protected global::System.Web.UI.WebControls.DropDownList ddlRegimen;
        protected global::System.Web.UI.WebControls.Label lblAduanaDespacho;
        protected global::System.Web.UI.WebControls.DropDownList ddlAduanaDespacho;
        protected global::System.Web.UI.WebControls.Label lblTaxConcept;
        protected global::System.Web.UI.WebControls.DropDownList ddlTaxConcept;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblFlagShowDivRango;
        protected global::System.Web.UI.WebControls.Label lblPedimentoOriginal;
        protected global::System.Web.UI.WebControls.TextBox txtPedimentoOriginal;
        protected global::System.Web.UI.WebControls.Label lblOriginalPCode;
        protected global::System.Web.UI.WebControls.DropDownList ddlOriginalPCode;
        protected global::System.Web.UI.WebControls.Label lblPaymentType;
        protected global::System.Web.UI.WebControls.DropDownList ddlPaymentType;
        protected global::System.Web.UI.WebControls.Label lblOperationType;
        protected global::System.Web.UI.WebControls.RadioButtonList rblOperationType;
        protected global::System.Web.UI.WebControls.Label lblPedimentoType;
        protected global::System.Web.UI.WebControls.RadioButtonList rblPedimentoType;
        protected global::System.Web.UI.WebControls.RadioButton rdbIntervalo;
        protected global::System.Web.UI.WebControls.RadioButton rdbRango;
        protected global::System.Web.UI.WebControls.Label lblPaymentDateIntervalo;
        protected global::System.Web.UI.WebControls.DropDownList ddlPaymentDateIntervalo;
        protected global::System.Web.UI.WebControls.Label lblPDPOriginalIntervalo;
        protected global::System.Web.UI.WebControls.DropDownList ddlPDPOriginalIntervalo;
        protected global::System.Web.UI.WebControls.Label lblPaymentDate;
        protected global::System.Web.UI.WebControls.TextBox txtPaymentDate;
        protected global::DrameTec.Calendar2.Calendar calStartDate;
        protected global::AjaxControlToolkit.MaskedEditExtender meeStartDate;
        protected global::System.Web.UI.WebControls.Label lblToPaymentDate;
        protected global::System.Web.UI.WebControls.TextBox txtEndDate;
        protected global::DrameTec.Calendar2.Calendar calEndDate;
        protected global::AjaxControlToolkit.MaskedEditExtender meeEndDate;
        protected global::System.Web.UI.WebControls.Label lblOriginalPPaymentDate;
        protected global::System.Web.UI.WebControls.TextBox txtOriginalPPaymentDate;
        protected global::DrameTec.Calendar2.Calendar Calendar1;
        protected global::AjaxControlToolkit.MaskedEditExtender MaskedEditExtender1;
        protected global::System.Web.UI.WebControls.Label lblToOriginalPPaymentDate;
        protected global::System.Web.UI.WebControls.TextBox txtToOriginalPPaymentDate;
        protected global::DrameTec.Calendar2.Calendar Calendar2;
        protected global::AjaxControlToolkit.MaskedEditExtender MaskedEditExtender2;
        protected global::System.Web.UI.HtmlControls.HtmlTable Table1;
        protected global::Dundas.Charting.WebControl.Chart Chart3;
        protected global::Dundas.Charting.WebControl.Chart Chart2;
        protected global::Dundas.Charting.WebControl.Chart Chart1;
        protected global::System.Web.UI.WebControls.GridView grdContributionsReport;
    }
}
