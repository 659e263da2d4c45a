namespace SupplyTrack.WEB.Forms
{
    public partial class SelectMaxMinEvent
    {
        protected global::System.Web.UI.ScriptManager scriptManager;

        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblTitulo;

        protected global::System.Web.UI.WebControls.Button btnClearFields;

        protected global::System.Web.UI.UpdatePanel updFilterParameters;

        protected global::System.Web.UI.WebControls.TextBox txtNumberMM;

        protected global::System.Web.UI.WebControls.TextBox txtInitialDate;

        protected global::DrameTec.Calendar2.Calendar InitialDate;

        protected global::AjaxControlToolkit.MaskedEditExtender meeInitialDate;

        protected global::AjaxControlToolkit.MaskedEditValidator mevInitialDate;

        protected global::System.Web.UI.WebControls.TextBox txtEndDate;

        protected global::System.Web.UI.HtmlControls.HtmlInputRadioButton partSupplier;

        protected global::System.Web.UI.HtmlControls.HtmlInputRadioButton modelCustomer;

        protected global::System.Web.UI.WebControls.TextBox txtSupplier;

        protected global::System.Web.UI.WebControls.HiddenField hdnIdSupplier;

        protected global::System.Web.UI.WebControls.HiddenField hdnSupplierLocation;

        protected global::System.Web.UI.WebControls.Button btnValidateSupplier;

        protected global::System.Web.UI.WebControls.TextBox txtPart;

        protected global::System.Web.UI.WebControls.HiddenField hdnIdPart;

        protected global::System.Web.UI.WebControls.HiddenField hdnPart;

        protected global::System.Web.UI.WebControls.Button btnValidatePart;

        protected global::System.Web.UI.WebControls.Label lblCompanyName;

        protected global::System.Web.UI.WebControls.Label lblDescription;

        protected global::System.Web.UI.WebControls.TextBox txtOriginLocation;

        protected global::System.Web.UI.WebControls.HiddenField hdnIdOriginLocation;

        protected global::System.Web.UI.WebControls.HiddenField hdnOriginLocation;

        protected global::System.Web.UI.WebControls.Button btnValidateOriginLoation;

        protected global::System.Web.UI.WebControls.TextBox txtDestinationLocation;

        protected global::System.Web.UI.WebControls.HiddenField hdnIdDestinationLocation;

        protected global::System.Web.UI.WebControls.HiddenField hdnDestinationLocation;

        protected global::System.Web.UI.WebControls.Button btnValidateDestinationLocation;

        protected global::System.Web.UI.WebControls.Label lblCompanyName1;

        protected global::System.Web.UI.WebControls.Label lblCompanyName2;

        protected global::System.Web.UI.WebControls.RadioButtonList rblType;

        protected global::System.Web.UI.WebControls.Button btnSearchMaxMinEvent;

        protected global::System.Web.UI.UpdatePanel udpMesages;

        protected global::System.Web.UI.WebControls.Label lblMessages;

        protected global::System.Web.UI.UpdatePanel updSearchResults;

        protected global::System.Web.UI.HtmlControls.HtmlTable tblSearchResults;

        protected global::System.Web.UI.WebControls.GridView grdMaxMinEvent;

        protected global::System.Web.UI.HtmlControls.HtmlTable tblGrid;

        protected global::AjaxControlToolkit.ModalPopupExtender ModalProgress;

        protected global::System.Web.UI.WebControls.Panel pnlPopup;
    }
}
