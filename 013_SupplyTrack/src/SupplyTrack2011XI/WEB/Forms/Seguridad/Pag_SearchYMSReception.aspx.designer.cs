namespace SupplyTrack.WEB.Forms {
    
    
    public partial class Pag_SearchYMSReception {
        
        /// <summary>
        /// ScriptManager1 control.
        /// </summary>
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        
        /// <summary>
        /// lblExceptions control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblExceptions;
        
        /// <summary>
        /// lblTitle control.
        /// </summary>
        protected global::System.Web.UI.HtmlControls.HtmlGenericControl lblTitle;
        
        /// <summary>
        /// btnNew control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Button btnNew;
        
        /// <summary>
        /// btnNewSearch control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Button btnNewSearch;
        
        /// <summary>
        /// updLocation control.
        /// </summary>
        protected global::System.Web.UI.UpdatePanel updLocation;
        
        /// <summary>
        /// lblIdLocation control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblIdLocation;
        
        /// <summary>
        /// lblIdLocationData control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblIdLocationData;
        
        /// <summary>
        /// lblIdYMSReception control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblIdYMSReception;
        
        /// <summary>
        /// txtIdYMSReception control.
        /// </summary>
        protected global::System.Web.UI.WebControls.TextBox txtIdYMSReception;
        
        /// <summary>
        /// regExpTxtIdYMSReception control.
        /// </summary>
        protected global::System.Web.UI.WebControls.RegularExpressionValidator regExpTxtIdYMSReception;
        
        /// <summary>
        /// lblEquipmentType control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblEquipmentType;
        
        /// <summary>
        /// ddlEquipmentType control.
        /// </summary>
        protected global::WebControlsEx.DropDownListEx ddlEquipmentType;
        
        /// <summary>
        /// lblCompanyName control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblCompanyName;
        
        /// <summary>
        /// lblCompanyNameData control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblCompanyNameData;
        
        /// <summary>
        /// lblTrackingNumber control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblTrackingNumber;
        
        /// <summary>
        /// txtTrackingNumber control.
        /// </summary>
        protected global::System.Web.UI.WebControls.TextBox txtTrackingNumber;
        
        /// <summary>
        /// lblOrigin control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblOrigin;
        
        /// <summary>
        /// txtOrigin control.
        /// </summary>
        protected global::System.Web.UI.WebControls.TextBox txtOrigin;
        
        /// <summary>
        /// lblLocationNumber control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblLocationNumber;
        
        /// <summary>
        /// txtLocationNumber control.
        /// </summary>
        protected global::System.Web.UI.WebControls.TextBox txtLocationNumber;
        
        /// <summary>
        /// hdnDestinationId control.
        /// </summary>
        protected global::System.Web.UI.WebControls.HiddenField hdnDestinationId;
        
        /// <summary>
        /// btnValidateLocation control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Button btnValidateLocation;
        
        /// <summary>
        /// btnSearchLocationNumber control.
        /// </summary>
        protected global::System.Web.UI.HtmlControls.HtmlInputButton btnSearchLocationNumber;
        
        /// <summary>
        /// rfvLocation control.
        /// </summary>
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvLocation;
        
        /// <summary>
        /// lblEquipmentNumber control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblEquipmentNumber;
        
        /// <summary>
        /// txtEquipmentNumber control.
        /// </summary>
        protected global::System.Web.UI.WebControls.TextBox txtEquipmentNumber;
        
        /// <summary>
        /// lblInitShipmentDate control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblInitShipmentDate;
        
        /// <summary>
        /// txtInitShipmentDate control.
        /// </summary>
        protected global::System.Web.UI.WebControls.TextBox txtInitShipmentDate;
        
        /// <summary>
        /// cldInitShipmentDate control.
        /// </summary>
        protected global::DrameTec.Calendar2.Calendar cldInitShipmentDate;
        
        /// <summary>
        /// meeInitShipmentDate control.
        /// </summary>
        protected global::AjaxControlToolkit.MaskedEditExtender meeInitShipmentDate;
        
        /// <summary>
        /// lblDateFormat control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblDateFormat;
        
        /// <summary>
        /// mevInitShipmentDate control.
        /// </summary>
        protected global::AjaxControlToolkit.MaskedEditValidator mevInitShipmentDate;
        
        /// <summary>
        /// lblLocationType control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblLocationType;
        
        /// <summary>
        /// lblLocationTypeData control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblLocationTypeData;
        
        /// <summary>
        /// lblYMSLocation control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblYMSLocation;
        
        /// <summary>
        /// cmbYMSLocation control.
        /// </summary>
        protected global::WebControlsEx.DropDownListEx cmbYMSLocation;
        
        /// <summary>
        /// lblFinalShipmentDate control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblFinalShipmentDate;
        
        /// <summary>
        /// txtFinalShipmentDate control.
        /// </summary>
        protected global::System.Web.UI.WebControls.TextBox txtFinalShipmentDate;
        
        /// <summary>
        /// cldFinalShipmentDate control.
        /// </summary>
        protected global::DrameTec.Calendar2.Calendar cldFinalShipmentDate;
        
        /// <summary>
        /// meeFinalShipmentDate control.
        /// </summary>
        protected global::AjaxControlToolkit.MaskedEditExtender meeFinalShipmentDate;
        
        /// <summary>
        /// lblDateFormatFS control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblDateFormatFS;
        
        /// <summary>
        /// mevFinalShipmentDate control.
        /// </summary>
        protected global::AjaxControlToolkit.MaskedEditValidator mevFinalShipmentDate;
        
        /// <summary>
        /// lblAdress control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblAdress;
        
        /// <summary>
        /// lblAdressData control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblAdressData;
        
        /// <summary>
        /// lblInvoiceNumber control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblInvoiceNumber;
        
        /// <summary>
        /// txtInvoiceNumber control.
        /// </summary>
        protected global::System.Web.UI.WebControls.TextBox txtInvoiceNumber;
        
        /// <summary>
        /// lblShipper control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblShipper;
        
        /// <summary>
        /// txtShipper control.
        /// </summary>
        protected global::System.Web.UI.WebControls.TextBox txtShipper;
        
        /// <summary>
        /// hdnIdShipper control.
        /// </summary>
        protected global::System.Web.UI.WebControls.HiddenField hdnIdShipper;
        
        /// <summary>
        /// btnValidateShipper control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Button btnValidateShipper;
        
        /// <summary>
        /// SearchShipper control.
        /// </summary>
        protected global::System.Web.UI.HtmlControls.HtmlInputButton SearchShipper;
        
        /// <summary>
        /// lblCity control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblCity;
        
        /// <summary>
        /// lblCityData control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblCityData;
        
        /// <summary>
        /// lblSerieInvoice control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblSerieInvoice;
        
        /// <summary>
        /// txtSerieInvoice control.
        /// </summary>
        protected global::System.Web.UI.WebControls.TextBox txtSerieInvoice;
        
        /// <summary>
        /// txtInvoiceDate control.
        /// </summary>
        protected global::System.Web.UI.WebControls.TextBox txtInvoiceDate;
        
        /// <summary>
        /// calInvoiceDate control.
        /// </summary>
        protected global::DrameTec.Calendar2.Calendar calInvoiceDate;
        
        /// <summary>
        /// meeInvoiceDate control.
        /// </summary>
        protected global::AjaxControlToolkit.MaskedEditExtender meeInvoiceDate;
        
        /// <summary>
        /// lblInvoiceDateFormat control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblInvoiceDateFormat;
        
        /// <summary>
        /// mevInvoiceDate control.
        /// </summary>
        protected global::AjaxControlToolkit.MaskedEditValidator mevInvoiceDate;
        
        /// <summary>
        /// lblState control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblState;
        
        /// <summary>
        /// lblStateData control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblStateData;
        
        /// <summary>
        /// lblOrderNumber control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblOrderNumber;
        
        /// <summary>
        /// txtOrderNumber control.
        /// </summary>
        protected global::System.Web.UI.WebControls.TextBox txtOrderNumber;
        
        /// <summary>
        /// txtRelease control.
        /// </summary>
        protected global::System.Web.UI.WebControls.TextBox txtRelease;
        
        /// <summary>
        /// lblCountry control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblCountry;
        
        /// <summary>
        /// lblCountryData control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblCountryData;
        
        /// <summary>
        /// lblSupplier control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblSupplier;
        
        /// <summary>
        /// txtSupplier control.
        /// </summary>
        protected global::System.Web.UI.WebControls.TextBox txtSupplier;
        
        /// <summary>
        /// hdnSupplier control.
        /// </summary>
        protected global::System.Web.UI.WebControls.HiddenField hdnSupplier;
        
        /// <summary>
        /// btnSupplier control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Button btnSupplier;
        
        /// <summary>
        /// btnSearchSupplier control.
        /// </summary>
        protected global::System.Web.UI.HtmlControls.HtmlInputButton btnSearchSupplier;
        
        /// <summary>
        /// rfvSupplier control.
        /// </summary>
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvSupplier;
        
        /// <summary>
        /// lblCarrier control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblCarrier;
        
        /// <summary>
        /// txtCarrier control.
        /// </summary>
        protected global::System.Web.UI.WebControls.TextBox txtCarrier;
        
        /// <summary>
        /// hdnIdCarrier control.
        /// </summary>
        protected global::System.Web.UI.WebControls.HiddenField hdnIdCarrier;
        
        /// <summary>
        /// btnValidateCarrier control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Button btnValidateCarrier;
        
        /// <summary>
        /// SearchCarrier control.
        /// </summary>
        protected global::System.Web.UI.HtmlControls.HtmlInputButton SearchCarrier;
        
        /// <summary>
        /// lblCustomer control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblCustomer;
        
        /// <summary>
        /// txtCustomer control.
        /// </summary>
        protected global::System.Web.UI.WebControls.TextBox txtCustomer;
        
        /// <summary>
        /// hdnCustomers control.
        /// </summary>
        protected global::System.Web.UI.WebControls.HiddenField hdnCustomers;
        
        /// <summary>
        /// btnCustomer control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Button btnCustomer;
        
        /// <summary>
        /// btnSearchCustomer control.
        /// </summary>
        protected global::System.Web.UI.HtmlControls.HtmlInputButton btnSearchCustomer;
        
        /// <summary>
        /// rfvCustomer control.
        /// </summary>
        protected global::System.Web.UI.WebControls.RequiredFieldValidator rfvCustomer;
        
        /// <summary>
        /// lblReceivedby control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblReceivedby;
        
        /// <summary>
        /// txtReceivedby control.
        /// </summary>
        protected global::System.Web.UI.WebControls.TextBox txtReceivedby;
        
        /// <summary>
        /// lblDate control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblDate;
        
        /// <summary>
        /// txtInitialDate control.
        /// </summary>
        protected global::System.Web.UI.WebControls.TextBox txtInitialDate;
        
        /// <summary>
        /// calInitialDate control.
        /// </summary>
        protected global::DrameTec.Calendar2.Calendar calInitialDate;
        
        /// <summary>
        /// meeInitialDate control.
        /// </summary>
        protected global::AjaxControlToolkit.MaskedEditExtender meeInitialDate;
        
        /// <summary>
        /// lblFinalDateFormat control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblFinalDateFormat;
        
        /// <summary>
        /// mevInitialDate control.
        /// </summary>
        protected global::AjaxControlToolkit.MaskedEditValidator mevInitialDate;
        
        /// <summary>
        /// lblAl control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblAl;
        
        /// <summary>
        /// txtEndDate control.
        /// </summary>
        protected global::System.Web.UI.WebControls.TextBox txtEndDate;
        
        /// <summary>
        /// calEndDate control.
        /// </summary>
        protected global::DrameTec.Calendar2.Calendar calEndDate;
        
        /// <summary>
        /// meeEndDate control.
        /// </summary>
        protected global::AjaxControlToolkit.MaskedEditExtender meeEndDate;
        
        /// <summary>
        /// lblDateFormatED control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblDateFormatED;
        
        /// <summary>
        /// mevEndDate control.
        /// </summary>
        protected global::AjaxControlToolkit.MaskedEditValidator mevEndDate;
        
        /// <summary>
        /// btnSearch control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Button btnSearch;
        
        /// <summary>
        /// trGridYMSReception control.
        /// </summary>
        protected global::System.Web.UI.HtmlControls.HtmlTableRow trGridYMSReception;
        
        /// <summary>
        /// udpAddYMSReception control.
        /// </summary>
        protected global::System.Web.UI.UpdatePanel udpAddYMSReception;
        
        /// <summary>
        /// grdReceptionFC control.
        /// </summary>
        protected global::System.Web.UI.WebControls.GridView grdReceptionFC;
        
        /// <summary>
        /// grdReception control.
        /// </summary>
        protected global::System.Web.UI.WebControls.GridView grdReception;
        
        /// <summary>
        /// Flyout control.
        /// </summary>
        protected global::DrameTec.Flyout2.Flyout Flyout;
        
        /// <summary>
        /// ModalProgress control.
        /// </summary>
        protected global::AjaxControlToolkit.ModalPopupExtender ModalProgress;
        
        /// <summary>
        /// pnlPopup control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Panel pnlPopup;
    }
}
