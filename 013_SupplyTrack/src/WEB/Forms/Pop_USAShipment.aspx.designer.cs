namespace SupplyTrack.WEB.Forms {
    
    
    public partial class Pop_USAShipment {
        
        /// <summary>
        /// ScriptManager1 control.
        /// </summary>
        protected global::System.Web.UI.ScriptManager ScriptManager1;
        
        /// <summary>
        /// lblTitle control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblTitle;
        
        /// <summary>
        /// btnClose control.
        /// </summary>
        protected global::System.Web.UI.HtmlControls.HtmlInputText btnClose;
        
        /// <summary>
        /// hdnIdUSAShipment control.
        /// </summary>
        protected global::System.Web.UI.WebControls.HiddenField hdnIdUSAShipment;
        
        /// <summary>
        /// lblEntryPort control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblEntryPort;
        
        /// <summary>
        /// ddlEntryPort control.
        /// </summary>
        protected global::System.Web.UI.WebControls.DropDownList ddlEntryPort;
        
        /// <summary>
        /// lblArrivalDate control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblArrivalDate;
        
        /// <summary>
        /// txtArrivalDate control.
        /// </summary>
        protected global::System.Web.UI.WebControls.TextBox txtArrivalDate;
        
        /// <summary>
        /// calArrivalDate control.
        /// </summary>
        protected global::DrameTec.Calendar2.Calendar calArrivalDate;
        
        /// <summary>
        /// meeArrivalDate control.
        /// </summary>
        protected global::AjaxControlToolkit.MaskedEditExtender meeArrivalDate;
        
        /// <summary>
        /// mevArrivalDate control.
        /// </summary>
        protected global::AjaxControlToolkit.MaskedEditValidator mevArrivalDate;
        
        /// <summary>
        /// reqArrivalDate control.
        /// </summary>
        protected global::System.Web.UI.WebControls.RequiredFieldValidator reqArrivalDate;
        
        /// <summary>
        /// lblArrivalPort control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblArrivalPort;
        
        /// <summary>
        /// ddlArrivalPort control.
        /// </summary>
        protected global::System.Web.UI.WebControls.DropDownList ddlArrivalPort;
        
        /// <summary>
        /// lblTransportType control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblTransportType;
        
        /// <summary>
        /// ddlTransportType control.
        /// </summary>
        protected global::System.Web.UI.WebControls.DropDownList ddlTransportType;
        
        /// <summary>
        /// lblManifestDate control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblManifestDate;
        
        /// <summary>
        /// txtManifestDate control.
        /// </summary>
        protected global::System.Web.UI.WebControls.TextBox txtManifestDate;
        
        /// <summary>
        /// calManifestDate control.
        /// </summary>
        protected global::DrameTec.Calendar2.Calendar calManifestDate;
        
        /// <summary>
        /// meeManifestDate control.
        /// </summary>
        protected global::AjaxControlToolkit.MaskedEditExtender meeManifestDate;
        
        /// <summary>
        /// mevManifestDate control.
        /// </summary>
        protected global::AjaxControlToolkit.MaskedEditValidator mevManifestDate;
        
        /// <summary>
        /// RequiredFieldValidator1 control.
        /// </summary>
        protected global::System.Web.UI.WebControls.RequiredFieldValidator RequiredFieldValidator1;
        
        /// <summary>
        /// lblLadingPort control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblLadingPort;
        
        /// <summary>
        /// ddlLadingPort control.
        /// </summary>
        protected global::System.Web.UI.WebControls.DropDownList ddlLadingPort;
        
        /// <summary>
        /// lblDestinationPort control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblDestinationPort;
        
        /// <summary>
        /// ddlDestinationPort control.
        /// </summary>
        protected global::System.Web.UI.WebControls.DropDownList ddlDestinationPort;
        
        /// <summary>
        /// lblEntryType control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblEntryType;
        
        /// <summary>
        /// ddlEntryType control.
        /// </summary>
        protected global::System.Web.UI.WebControls.DropDownList ddlEntryType;
        
        /// <summary>
        /// lblInvoiceType control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblInvoiceType;
        
        /// <summary>
        /// ddlInvoiceType control.
        /// </summary>
        protected global::System.Web.UI.WebControls.DropDownList ddlInvoiceType;
        
        /// <summary>
        /// lblConsignee control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblConsignee;
        
        /// <summary>
        /// txtConsignee control.
        /// </summary>
        protected global::SupplyTrack.WEB.UserControls.SupplyTrackAutocompleteAdd txtConsignee;
        
        /// <summary>
        /// lblPersonInCharge control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Label lblPersonInCharge;
        
        /// <summary>
        /// txtPersonInCharge control.
        /// </summary>
        protected global::System.Web.UI.WebControls.TextBox txtPersonInCharge;
        
        /// <summary>
        /// btnApply control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Button btnApply;
        
        /// <summary>
        /// btnDefaults control.
        /// </summary>
        protected global::System.Web.UI.WebControls.Button btnDefaults;
    }
}
