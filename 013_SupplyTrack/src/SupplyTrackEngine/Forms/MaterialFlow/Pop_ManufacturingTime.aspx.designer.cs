namespace SupplyTrack.WEB.Forms
{
    public partial class Pop_ManufacturingTime
    {
        protected global::System.Web.UI.ScriptManager sm;
        protected global::System.Web.UI.UpdatePanel udpManufacturingTime;
        protected global::System.Web.UI.WebControls.Button btnClearFields;
        protected global::System.Web.UI.HtmlControls.HtmlInputButton btnClose;
        protected global::System.Web.UI.WebControls.Label lblMessage;
        protected global::System.Web.UI.WebControls.RadioButtonList rdblManufacturingTime;
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackSearchLocation searchLocation;
        protected global::System.Web.UI.WebControls.CompareValidator cvLocation;
        protected global::System.Web.UI.WebControls.TextBox txtInitialDate;
        protected global::DrameTec.Calendar2.Calendar calInitialDate;
        protected global::AjaxControlToolkit.MaskedEditExtender meeInitialDate;
        protected global::AjaxControlToolkit.MaskedEditValidator mevInitialDate;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvInitialDate;
        protected global::System.Web.UI.WebControls.TextBox txtFinalDate;
        protected global::DrameTec.Calendar2.Calendar calFinalDate;
        protected global::AjaxControlToolkit.MaskedEditExtender meeFinalDate;
        protected global::AjaxControlToolkit.MaskedEditValidator mevFinalDate;
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl divCalculate;
        protected global::System.Web.UI.WebControls.TextBox txtCycleTime;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator revCycleTime;
        protected global::System.Web.UI.WebControls.CustomValidator custCycleTime;
        protected global::System.Web.UI.WebControls.DropDownList ddlCycleTimeUM;
        protected global::System.Web.UI.WebControls.CustomValidator custCycleTimeUM;
        protected global::System.Web.UI.WebControls.TextBox txtHoursShift;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator revHoursShift;
        protected global::System.Web.UI.WebControls.CustomValidator cvHoursShift;
        protected global::System.Web.UI.WebControls.TextBox txtShiftsDay;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator revShiftsDay;
        protected global::System.Web.UI.WebControls.CustomValidator cvShiftsDay;
        protected global::System.Web.UI.WebControls.TextBox txtCicleTimeTotal;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator revCicleTimeTotal;
        protected global::System.Web.UI.WebControls.CustomValidator cvCicleTimeTotal;
        protected global::System.Web.UI.WebControls.TextBox txtRequiredStock;
        protected global::System.Web.UI.WebControls.RegularExpressionValidator revRequiredStock;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvRequiredStock;
        protected global::System.Web.UI.WebControls.CheckBoxList cklWorkDays;
        protected global::System.Web.UI.WebControls.Button btnApply;
        protected global::System.Web.UI.WebControls.HiddenField hdnIdRelPartModelSupplierCustomer;
        protected global::System.Web.UI.WebControls.GridView grdMT;
        protected global::AjaxControlToolkit.ModalPopupExtender ModalProgress;
        protected global::System.Web.UI.WebControls.Panel pnlPopup;
    }
}
