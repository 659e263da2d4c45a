namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_ConsumerPriceIndex
    {
        protected global::System.Web.UI.WebControls.Label lblTitle;
        protected global::System.Web.UI.WebControls.Button btnNew;
        protected global::System.Web.UI.WebControls.Button btnGoSearch;
        protected global::System.Web.UI.WebControls.Button btnClear;
        protected global::System.Web.UI.WebControls.Label lblCountry;
        protected global::System.Web.UI.WebControls.DropDownList cmbCountry;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvCmbCountry;
        protected global::System.Web.UI.WebControls.Label lblValue;
        protected global::SupplyTrack.WEB.UserControls.NumberField ctlValue;
        protected global::System.Web.UI.WebControls.Label lblMonthYear;
        protected global::SupplyTrack.WEB.UserControls.MonthYearSelector ctlMonthYear;
        protected global::System.Web.UI.WebControls.Label lblSurchargeValue;
        protected global::SupplyTrack.WEB.UserControls.NumberField ctlSurcharge;
        protected global::System.Web.UI.WebControls.Label lblExtension;
        protected global::SupplyTrack.WEB.UserControls.NumberField ctlExtension;
        protected global::System.Web.UI.WebControls.Button btnSearch;
        protected global::System.Web.UI.WebControls.Button btnApply;
        protected global::System.Web.UI.WebControls.Button btnApply2;
        protected global::System.Web.UI.WebControls.Button btnDelete;
        protected global::System.Web.UI.WebControls.Panel pnlResults;
        protected global::System.Web.UI.WebControls.Label lblResultsCount;
        protected global::System.Web.UI.WebControls.GridView grdResults;
        protected global::System.Web.UI.WebControls.Label lblErrorMessage;
    }
}
