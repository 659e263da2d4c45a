namespace SupplyTrack.WEB.Forms
{
    public partial class Pag_SearchShipping_Notice
    {
        protected global::System.Web.UI.ScriptManager scm1;

        protected global::System.Web.UI.WebControls.Button btnNew;

        protected global::System.Web.UI.WebControls.Button btnClear;

        protected global::System.Web.UI.UpdatePanel UpdatePanel1;

        protected global::System.Web.UI.WebControls.Panel Panel1;

        protected global::System.Web.UI.WebControls.TextBox txtDateFrom;

        protected global::AjaxControlToolkit.MaskedEditExtender mskInitialDate;

        protected global::DrameTec.Calendar2.Calendar dteInitialDate;

        protected global::System.Web.UI.WebControls.TextBox txtDateTo;

        protected global::AjaxControlToolkit.MaskedEditExtender mskFinalDate;

        protected global::DrameTec.Calendar2.Calendar dteFinalDate;

        protected global::System.Web.UI.WebControls.TextBox txtEntryNumber;

        protected global::System.Web.UI.WebControls.TextBox txtFolio;

        protected global::System.Web.UI.WebControls.TextBox txtDriverName;

        protected global::System.Web.UI.WebControls.TextBox txtTrailerNumber;

        protected global::System.Web.UI.WebControls.TextBox txtSealNumber;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblSalesOrder;

        protected global::SupplyTrack.WEB.UserControls.SupplyTrackAutocompleteAdd txtSalesOrder;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblTransportType;

        protected global::System.Web.UI.WebControls.DropDownList txtTransportType;

        protected global::System.Web.UI.WebControls.RadioButtonList radStatus;

        protected global::System.Web.UI.WebControls.Button btnSearch;

        protected global::Obout.Grid.Grid grdResults;

        protected global::Obout.Grid.GridTemplate DeleteMode;

        protected global::Obout.Grid.GridTemplate lnkFolio;

        protected global::AjaxControlToolkit.ModalPopupExtender ModalProgress;

        protected global::System.Web.UI.WebControls.Panel pnlPopup;
    }
}
