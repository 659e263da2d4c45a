namespace SupplyTrack.WEB.Reports
{
    public partial class SimulatorForecastPiecesPartsReport
    {
        protected global::System.Web.UI.ScriptManager ScriptManager1;

        protected global::SupplyTrack.WEB.Controls.AbstractReport AbstractReport1;

        protected global::System.Web.UI.WebControls.TextBox txtEndDate;

        protected global::DrameTec.Calendar2.Calendar cldEndDate;

        protected global::AjaxControlToolkit.MaskedEditExtender mskEndDate;

        protected global::AjaxControlToolkit.MaskedEditValidator mskValidatorEndDate;

        protected global::System.Web.UI.WebControls.RequiredFieldValidator reqTxtEndDate;

        protected global::System.Web.UI.UpdatePanel upCodePedimentos;

        protected global::System.Web.UI.WebControls.Repeater RepeaterCodePedimentos;

        protected global::System.Web.UI.UpdatePanel upPartModel;

        protected global::System.Web.UI.WebControls.Repeater RepeaterPartModel;

        protected global::System.Web.UI.UpdatePanel upErrorPartModel;

        protected global::System.Web.UI.WebControls.CustomValidator cusErrorPartModel;

        protected global::SupplyTrack.WEB.Sections.ModalProgress ModalProgress1;
    }
}
