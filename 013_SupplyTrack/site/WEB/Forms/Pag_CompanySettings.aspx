<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_CompanySettings" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackAutocompleteAdd" Src="~/WEB/UserControls/SupplyTrackAutocompleteAdd.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackAutoCompleteUserName" Src="~/WEB/UserControls/SupplyTrackAutoCompleteUserName.ascx" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="webc" Namespace="WebControlsEx" Assembly="WebControlsEx" %>
<%-- Pag_CompanySettings (module 25): the company's settings, one section (table row) for each part of the program, each
     with its own apply button; the tolerance, fiscal closing and invoice attachment grids. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:HiddenField ID="hdnIdCompany" runat="server" />
    <asp:UpdatePanel ID="udpMessages" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <div id="lblTitulo" runat="server"></div>
    <asp:Label ID="lblError" runat="server" />
    <table><tr id="trFiscalClosing" runat="server"><td>
        <asp:Label ID="lblDateBilling" runat="server" />
        <asp:Label ID="lblLimitDateBilling" runat="server" />
        <asp:Label ID="lblLimitMonth" runat="server" />
        <asp:DropDownList ID="ddlLimitMonth" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlLimitMonth_IndexChanged" />
        <asp:Label ID="lblLimitDay" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, FiscalClosingLimitDay %>" /> <asp:DropDownList ID="ddlLimitDay" runat="server" />
        <asp:Label ID="lblCostCenter" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CostCenter %>" /> <asp:DropDownList ID="ddlCostCenter" runat="server" />
        <asp:GridView ID="grdCostCenter" runat="server" AutoGenerateColumns="false" AllowPaging="true" OnPageIndexChanging="grdCostCenter_PageIndexChanging" OnSelectedIndexChanged="grdCostCenter_SelectedIndexChanged">
            <Columns>
                <asp:CommandField ShowSelectButton="true" SelectText="<%$ Resources:SupplyTrack, Select %>" />
                <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Delete %>"><ItemTemplate><asp:CheckBox ID="cbDelete" runat="server" /><asp:Label ID="lblIdCostCenter" runat="server" Text='<%# Eval("IdCostCenter") %>' Visible="false" /></ItemTemplate></asp:TemplateField>
                <asp:BoundField DataField="LimitMonth" HeaderText="<%$ Resources:SupplyTrack, FiscalClosingLimitMonth %>" />
                <asp:BoundField DataField="LimitDay" HeaderText="<%$ Resources:SupplyTrack, FiscalClosingLimitDay %>" />
                <asp:BoundField DataField="CostCenterNumber" HeaderText="<%$ Resources:SupplyTrack, CostCenterNumber %>" />
            </Columns>
        </asp:GridView>
        <asp:Button ID="btnNewFiscalClosing" Text="<%$ Resources:SupplyTrack, New %>" runat="server" OnClick="btnNewFiscalClosing_Click" ValidationGroup="FiscalClosing" />
        <asp:Button ID="btnApplyFiscalClosing" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnApplyFiscalClosing_Click" ValidationGroup="FiscalClosing" />
    </td></tr></table>
    <table><tr id="trTolerances" runat="server"><td>
        <asp:Label ID="lblTolerances" runat="server" />
        <asp:Label ID="lblQtyTolerance" runat="server" />
        <asp:TextBox ID="txtQtyTolerance" runat="server" />
        <asp:Button ID="btnApplyQuantity" Text="<%$ Resources:SupplyTrack, ApplyQuantityTolerance %>" runat="server" OnClick="btnApplyQuantity_Click" ValidationGroup="Tolerances" />
        <asp:Label ID="lblPriceTolerance" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PriceTolerance %>" /> <asp:TextBox ID="txtPriceTolerance" runat="server" />
        <asp:Label ID="lblCurrency" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Currency %>" /> <asp:DropDownList ID="ddlCurrency" runat="server" />
        <asp:GridView ID="grdTolerances" runat="server" AutoGenerateColumns="false" AllowPaging="true" OnPageIndexChanging="grdTolerances_PageIndexChanging" OnSelectedIndexChanged="grdTolerances_SelectedIndexChanged">
            <Columns>
                <asp:CommandField ShowSelectButton="true" SelectText="<%$ Resources:SupplyTrack, Select %>" />
                <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Delete %>"><ItemTemplate><asp:CheckBox ID="cbDelete" runat="server" /><asp:Label ID="lblIdCurrency" runat="server" Text='<%# Eval("IdCurrency") %>' Visible="false" /></ItemTemplate></asp:TemplateField>
                <asp:BoundField DataField="TolerancePriceValue" HeaderText="<%$ Resources:SupplyTrack, PriceTolerance %>" />
                <asp:BoundField DataField="CurrencyName" HeaderText="<%$ Resources:SupplyTrack, Currency %>" />
            </Columns>
        </asp:GridView>
        <asp:Button ID="btnNewTolerances" Text="<%$ Resources:SupplyTrack, New %>" runat="server" OnClick="btnNewTolerances_Click" ValidationGroup="Tolerances" />
        <asp:Button ID="btnApplyTolerances" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnApplyTolerances_Click" ValidationGroup="Tolerances" />
    </td></tr></table>
    <table><tr id="trNotifications" runat="server"><td>
        <asp:Label ID="Label1" runat="server" />
        <asp:Label ID="lblPreSubjectText" runat="server" />
        <asp:TextBox ID="txtPreSubjectText" runat="server" />
        <asp:Label ID="lblDaysNotificationCloseYear" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DaysNotificationCloseYear %>" /> <asp:TextBox ID="txtDaysNotificationCloseYear" runat="server" />
        <asp:Label ID="lblSendNotification" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SendSuccessNotification %>" /> <asp:CheckBox ID="chkSendSuccessNotification" runat="server" />
        <asp:Button ID="btnApply" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnApply_Click" ValidationGroup="Notifications" />
    </td></tr></table>
    <table><tr id="trDischargeScenario" runat="server"><td>
        <asp:Label ID="lblDischargeScenario" runat="server" />
        <asp:Label ID="lblEnabled" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Enabled %>" /> <asp:CheckBox ID="chkEnabled" runat="server" />
        <asp:Label ID="lblSelectScenario" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DischargeScenarioLbl %>" /> <asp:DropDownList ID="ddlScenario" runat="server" />
        <asp:Label ID="lblDischargeOnWSTransference" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DischargeOnWSTransference %>" /> <asp:CheckBox ID="ckbDischargeOnWSTransference" runat="server" />
        <asp:Label ID="lblEnabledDischarges" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EnabledDischarges %>" /> <asp:CheckBox ID="chkEnabledDischarges" runat="server" />
        <asp:Label ID="lblConsiderProcurementType" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ConsiderProcurementType %>" /> <asp:CheckBox ID="chkConsiderProcurementType" runat="server" />
        <asp:Button ID="btnApplyScenario" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnApplyScenario_Click" ValidationGroup="DischargeScenario" />
    </td></tr></table>
    <table><tr id="trUSAShipment" runat="server"><td>
        <asp:Label ID="lblUSAShipment" runat="server" />
        <asp:Label ID="lblDefaultEntryPortIMP" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DefaultEntryPortImport %>" /> <asp:DropDownList ID="ddlDefaultEntryPortIMP" runat="server" />
        <asp:Label ID="lblDefaultEntryPortExp" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DefaultEntryPortExport %>" /> <asp:DropDownList ID="ddlDefaultEntryPortEXP" runat="server" />
        <asp:Label ID="lblDefaultArrivalPortIMP" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DefaultArrivalPortImport %>" /> <asp:DropDownList ID="ddlDefaultArrivalPortIMP" runat="server" />
        <asp:Label ID="lblDefaultArrivalPortEXP" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DefaultArrivalPortExport %>" /> <asp:DropDownList ID="ddlDefaultArrivalPortEXP" runat="server" />
        <asp:Label ID="lblDefaultLadingPortIMP" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DefaultLadingPortImport %>" /> <asp:DropDownList ID="ddlDefaultLadingPortIMP" runat="server" />
        <asp:Label ID="lblDefaultLadingPortEXP" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DefaultLadingPortExport %>" /> <asp:DropDownList ID="ddlDefaultLadingPortEXP" runat="server" />
        <asp:Label ID="lblDefaultInvoiceTypeIMP" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DefaultInvoiceTypeImport %>" /> <asp:DropDownList ID="ddlDefaultInvoiceTypeIMP" runat="server" />
        <asp:Label ID="lblDefaultInvoiceTypeEXP" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DefaultInvoiceTypeExport %>" /> <asp:DropDownList ID="ddlDefaultInvoiceTypeEXP" runat="server" />
        <asp:Label ID="lblDefaultDestinationPortIMP" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DefaultDestinationPortImport %>" /> <asp:DropDownList ID="ddlDefaultDestinationPortIMP" runat="server" />
        <asp:Label ID="lblDefaultDestinationPortEXP" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DefaultDestinationPortExport %>" /> <asp:DropDownList ID="ddlDefaultDestinationPortEXP" runat="server" />
        <asp:Label ID="lblDefaultEntryTypeIMP" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DefaultEntryTypeImport %>" /> <asp:DropDownList ID="ddlDefaultEntryTypeIMP" runat="server" />
        <asp:Label ID="lblDefaultEntryTypeEXP" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DefaultEntryTypeExport %>" /> <asp:DropDownList ID="ddlDefaultEntryTypeEXP" runat="server" />
        <asp:Label ID="lblConsigneeIdEntidad_Imp" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ConsigneeImport %>" /> <uc:SupplyTrackAutocompleteAdd ID="txtConsigneeIdEntidad_Imp" runat="server" WebServiceType="Consignee" />
        <asp:Label ID="lblConsigneeIdEntidad_Exp" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ConsigneeExport %>" /> <uc:SupplyTrackAutocompleteAdd ID="txtConsigneeIdEntidad_Exp" runat="server" WebServiceType="Consignee" />
        <asp:Label ID="lblDefaultPersonInChargeIMP" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PersonInChargeImport %>" /> <asp:TextBox ID="txtPersonInChargeIMP" runat="server" />
        <asp:Label ID="lblDefaultPersonInChargeEXP" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PersonInChargeExport %>" /> <asp:TextBox ID="txtPersonInChargeEXP" runat="server" />
        <asp:Label ID="lblPreparerSCAC" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PreparerSCAC %>" /> <asp:TextBox ID="txtPreparerSCAC" runat="server" />
        <asp:Button ID="btnApplyUSAShipment" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnApplyUSAShipmen_Click" ValidationGroup="USAShipment" />
    </td></tr></table>
    <table><tr id="trMainx30" runat="server"><td>
        <asp:Label ID="lblMainx30" runat="server" />
        <asp:Label ID="lblAmainx30" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, MainX30ARecord %>" /> <asp:TextBox ID="txtAmainx30" runat="server" />
        <asp:Label ID="lblHeaderData" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, HeaderData %>" /> <asp:TextBox ID="txtHeaderData" runat="server" />
        <asp:Label ID="lblFooterData" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, FooterData %>" /> <asp:TextBox ID="txtFooterData" runat="server" />
        <asp:Label ID="lblPersonInChargeShipment" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PersonInChargeShipment %>" /> <asp:TextBox ID="txtPersonInChargeShipment" runat="server" />
        <asp:Label ID="lblIRS" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, IRSNumber %>" /> <asp:TextBox ID="txtIRS" runat="server" />
        <asp:Label ID="lblSenderCodeImp" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SenderCodeImport %>" /> <asp:TextBox ID="txtSenderCodeImp" runat="server" />
        <asp:Label ID="lblSenderCodeExp" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SenderCodeExport %>" /> <asp:TextBox ID="txtSenderCodeExp" runat="server" />
        <asp:Label ID="lblPasswordImp" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PasswordImport %>" /> <asp:TextBox ID="txtPasswordImp" runat="server" />
        <asp:Label ID="lblPasswordExp" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PasswordExport %>" /> <asp:TextBox ID="txtPasswordExp" runat="server" />
        <asp:Label ID="lblClientCodeImp" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ClientCodeImport %>" /> <asp:TextBox ID="txtClientCodeImp" runat="server" />
        <asp:Label ID="lblClientCodeExp" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ClientCodeExport %>" /> <asp:TextBox ID="txtClientCodeExp" runat="server" />
        <asp:Label ID="lblSHIP_MANF_ID_IMP" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ShipManfIdImport %>" /> <asp:TextBox ID="txtSHIP_MANF_ID_IMP" runat="server" />
        <asp:Label ID="lblSHIP_MANF_ID_EXP" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ShipManfIdExport %>" /> <asp:TextBox ID="txtSHIP_MANF_ID_EXP" runat="server" />
        <asp:Label ID="lblSoftwareCode" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SoftwareCode %>" /> <asp:TextBox ID="txtSoftwareCode" runat="server" />
        <asp:Label ID="lblCertifiedCompanyCode" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CertifiedCompanyCode %>" /> <asp:TextBox ID="txtCertifiedCompanyCode" runat="server" />
        <asp:Label ID="lblFTP_URL_DownloadMAINX30" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, FTP_URL_DownloadMAINX30 %>" /> <asp:TextBox ID="txtFTP_URL_DownloadMAINX30" runat="server" />
        <asp:Label ID="lblFTP_URL_UploadMAINX30" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, FTP_URL_UploadMAINX30 %>" /> <asp:TextBox ID="txtFTP_URL_UploadMAINX30" runat="server" />
        <asp:Label ID="lblDownloadUseSFTP_MAINX30" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DownloadUseSFTP_MAINX30 %>" /> <asp:CheckBox ID="ckbDownloadUseSFTP_MAINX30" runat="server" />
        <asp:Label ID="lblUploadUseFTP_MAINX30" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, UploadUseFTP_MAINX30 %>" /> <asp:CheckBox ID="ckbUploadUseFTP_MAINX30" runat="server" />
        <asp:Label ID="lblFTPUserMAINX30" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, FTPUserMAINX30 %>" /> <asp:TextBox ID="txtFTPUserMAINX30" runat="server" />
        <asp:Label ID="lblFTPPasswordMAINX30" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, FTPPasswordMAINX30 %>" /> <asp:TextBox ID="txtFTPPasswordMAINX30" runat="server" />
        <asp:Label ID="lblWordReferenceEntryNumber" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, WordReferenceEntryNumber %>" /> <asp:TextBox ID="txtWordReferenceEntryNumber" runat="server" />
        <asp:Label ID="lblWordReferenceInvoiceNumber" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, WordReferenceInvoiceNumber %>" /> <asp:TextBox ID="txtWordReferenceInvoiceNumber" runat="server" />
        <asp:Label ID="lblWordReferenceITN" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, WordReferenceITN %>" /> <asp:TextBox ID="txtWordReferenceITN" runat="server" />
        <asp:Label ID="lblITNResponseFileExtension" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ITNResponseFileExtension %>" /> <asp:TextBox ID="txtITNResponseFileExtension" runat="server" />
        <asp:Button ID="btnApplyMainx30" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnApplyMainx30_Click" ValidationGroup="Mainx30" />
    </td></tr></table>
    <table><tr id="XMLFileITNConfig" runat="server"><td>
        <asp:Label ID="lblXMLITN" runat="server" />
        <asp:Label ID="lblExportadorELLETEC" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ExporterELLETEC %>" /> <asp:TextBox ID="txtExportadorELLETEC" runat="server" />
        <asp:Label ID="lblProveedorSW" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SoftwareSupplierELLETEC %>" /> <asp:TextBox ID="txtProveedorSW" runat="server" />
        <asp:Label ID="lblModulo" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ModuleELLETEC %>" /> <asp:TextBox ID="txtModulo" runat="server" />
        <asp:Label ID="lblVersion" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, VersionELLETEC %>" /> <asp:TextBox ID="txtVersion" runat="server" />
        <asp:Label ID="lblAccion" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Action %>" /> <asp:TextBox ID="txtAccion" runat="server" />
        <asp:Label ID="lblAsuntoEMailDefault" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DefaultEmailSubject %>" /> <asp:TextBox ID="txtAsuntoEMailDefault" runat="server" />
        <asp:Label ID="lblEMailBodyDefault" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DefaultEmailBody %>" /> <asp:TextBox ID="txtEMailBodyDefault" runat="server" />
        <asp:Label ID="lblCorreosDefault" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DefaultEmails %>" /> <asp:TextBox ID="txtCorreosDefault" runat="server" />
        <asp:Label ID="lblSelectContainer" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SelectContainerELLETEC %>" /> <asp:CheckBox ID="chkSelectContainer" runat="server" />
        <asp:Button ID="btnAplicarELLETEC" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnApplicarELLETEC_Click" ValidationGroup="ELLETEC" />
    </td></tr></table>
    <table><tr id="XMLRBSFileITNConfig" runat="server"><td>
        <asp:Label ID="lblXMLRBS" runat="server" />
        <asp:Label ID="lblExporterRBS" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ExporterRBS %>" /> <asp:TextBox ID="txtExporterRBS" runat="server" />
        <asp:Label ID="lblSWSupplierRBS" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SoftwareSupplierRBS %>" /> <asp:TextBox ID="txtSWSupplierRBS" runat="server" />
        <asp:Label ID="lblModuloRBS" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ModuleRBS %>" /> <asp:TextBox ID="txtModuloRBS" runat="server" />
        <asp:Label ID="lblVersionRBS" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, VersionRBS %>" /> <asp:TextBox ID="txtVersionRBS" runat="server" />
        <asp:Label ID="Label22" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ActionRBS %>" /> <asp:TextBox ID="txtActionRBS" runat="server" />
        <asp:Label ID="lblAsuntoEMailDefaultRBS" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DefaultEmailSubjectRBS %>" /> <asp:TextBox ID="txtAsuntoEMailDefaultRBS" runat="server" />
        <asp:Label ID="lblEMailBodyDefaultRBS" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DefaultEmailBodyRBS %>" /> <asp:TextBox ID="txtEMailBodyDefaultRBS" runat="server" />
        <asp:Label ID="lblCorreosDefaultRBS" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DefaultEmailsRBS %>" /> <asp:TextBox ID="txtCorreosDefaultRBS" runat="server" />
        <asp:Label ID="lblSelectContainerRBS" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SelectContainerRBS %>" /> <asp:CheckBox ID="chkSelectContainerRBS" runat="server" />
        <asp:Button ID="btnApplyRBS" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnApplyRBS_Click" ValidationGroup="RBS" />
    </td></tr></table>
    <table><tr id="trInvoices" runat="server"><td>
        <asp:Label ID="lblInvoices" runat="server" />
        <asp:Label ID="lblIdCurrency" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InvoiceCurrencyDefault %>" /> <asp:DropDownList ID="ddlCurrencyInvoice" runat="server" />
        <asp:Label ID="lblDefaultCarrier" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InvoiceCarrierDefault %>" /> <uc:SupplyTrackAutocompleteAdd ID="txtDefaultCarrierInvoice" runat="server" WebServiceType="Carrier" />
        <asp:Label ID="lblIdIncoterm" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Incoterm %>" /> <asp:DropDownList ID="ddlIdIncoterm" runat="server" />
        <asp:Label ID="lblExchangeRateCurrency" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ExchangeRateCurrency %>" /> <asp:DropDownList ID="ddlExchangeRateCurrency" runat="server" />
        <asp:Label ID="lblIdPaymentTerms" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PaymentTerms %>" /> <asp:DropDownList ID="ddlPaymentTerms" runat="server" />
        <asp:Label ID="lblHideMXNCurrency" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, HideMXNCurrency %>" /> <asp:CheckBox ID="chkHideMXNCurrency" runat="server" />
        <asp:Label ID="lblShowBehalfTo" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ShowBehalfTo %>" /> <asp:CheckBox ID="chkShowBehalfTo" runat="server" />
        <asp:Label ID="lblEnableCOVEByDetail" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EnableCOVEByDetail %>" /> <asp:CheckBox ID="chkEnableCOVEByDetail" runat="server" />
        <asp:Label ID="lblAutoGenerateInvoiceType" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, AutoGenerateInvoiceType %>" /> <asp:CheckBox ID="chkAutoGenerateInvoiceType" runat="server" />
        <asp:Label ID="lblIsUsingSTTASPartMasterInterface" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, UsingSTTASPartMasterInterface %>" /> <asp:CheckBox ID="chkIsUsingSTTASPartMasterInterface" runat="server" />
        <asp:Label ID="lblSTTASMasterInterfaceCulture" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, STTASMasterInterfaceCulture %>" /> <asp:DropDownList ID="ddlSTTASMasterInterfaceCulture" runat="server"><asp:ListItem Value="es-MX" Text="<%$ Resources:SupplyTrack, Spanish %>" /><asp:ListItem Value="en-US" Text="<%$ Resources:SupplyTrack, English %>" /></asp:DropDownList>
        <asp:Label ID="lblInvoiceDeliveryIndicadorEstado" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InvoiceDeliveryStateIndicator %>" /> <asp:RadioButtonList ID="rdbInvoiceDeliveryIndicadorEstado" runat="server"><asp:ListItem Value="O" /><asp:ListItem Value="F" /></asp:RadioButtonList>
        <asp:Label ID="lblInvoiceDeliveryStatus" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InvoiceDeliveryStatus %>" /> <asp:RadioButtonList ID="rdbInvoiceDeliveryStatus" runat="server"><asp:ListItem Value="0" /><asp:ListItem Value="1" /><asp:ListItem Value="2" /><asp:ListItem Value="3" /></asp:RadioButtonList>
        <asp:Label ID="lblInvoiceLayoutStatusIndicator" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InvoiceDMLStateIndicator %>" /> <asp:RadioButtonList ID="rdlInvoiceDMLStateIndicator" runat="server"><asp:ListItem Value="O" /><asp:ListItem Value="F" /></asp:RadioButtonList>
        <asp:Label ID="lblInvoiceLayoutStatus" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InvoiceDMLStatus %>" /> <asp:RadioButtonList ID="rdlInvoiceDMLStatus" runat="server"><asp:ListItem Value="1" /><asp:ListItem Value="2" /><asp:ListItem Value="3" /></asp:RadioButtonList>
        <asp:Label ID="Label4" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, MaterialType %>" /> <asp:RadioButtonList ID="rdlMaterialType" runat="server"><asp:ListItem Value="MLD" /><asp:ListItem Value="ERP" /></asp:RadioButtonList>
        <asp:Label ID="lblCalculateWeightBulks" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CalculateWeightBulks %>" /> <asp:CheckBox ID="chkCalculateWeightBulks" runat="server" />
        <asp:Label ID="lblPrecisionNetWeight" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PrecisionNetWeight %>" /> <asp:TextBox ID="txtPrecisionNetWeight" runat="server" />
        <asp:RegularExpressionValidator ID="regTxtPrecisionNetWeight" runat="server" ControlToValidate="txtPrecisionNetWeight" ValidationExpression="^\d+$" Text="*" ValidationGroup="Invoices" />
        <asp:Label ID="lblToleranceNetWeight" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ToleranceNetWeight %>" /> <asp:TextBox ID="txtToleranceNetWeight" runat="server" />
        <asp:RegularExpressionValidator ID="regTxtToleranceNetWeight" runat="server" ControlToValidate="txtToleranceNetWeight" ValidationExpression="^\d+(\.\d+)?$" Text="*" ValidationGroup="Invoices" />
        <asp:Label ID="lblShowWeightAs" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ShowWeightAs %>" /> <asp:RadioButtonList ID="rblShowWeightAs" runat="server"><asp:ListItem Value="N" /><asp:ListItem Value="Q" /></asp:RadioButtonList>
        <asp:Label ID="lblZeroUnitaryPrice" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ZeroUnitaryPrice %>" /> <asp:CheckBox ID="chkZeroUnitaryPrice" runat="server" />
        <asp:Label ID="lblDisplayCOOColumn" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DisplayCOOColumn %>" /> <asp:CheckBox ID="chkDisplayCOOColumn" runat="server" />
        <asp:Label ID="lblDisplayItemCategoryColumn" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DisplayItemCategoryColumn %>" /> <asp:CheckBox ID="chkDisplayItemCategoryColumn" runat="server" />
        <asp:Label ID="lblGetPartNumber" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, GetPartNumber %>" /> <asp:CheckBox ID="cbGetPartNumber" runat="server" />
        <asp:Label ID="lblIgnoreAuthorizeInvoices" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, IgnoreAuthorizeInvoices %>" /> <asp:CheckBox ID="chkIgnoreAuthorizeInvoices" runat="server" />
        <asp:Label ID="lblInvoicePrefix" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InvoicePrefix %>" /> <asp:TextBox ID="txtInvoicePrefix" runat="server" />
        <asp:Label ID="lblAllowInvoiceDetailsNotLinkedToReleaseEvent" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, AllowInvoiceDetailsNotLinkedToReleaseEvent %>" /> <asp:CheckBox ID="ckbAllowInvoiceDetailsNotLinkedToReleaseEvent" runat="server" />
        <asp:Label ID="lblAllowInsertEmptyRelease" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, AllowInsertEmptyRelease %>" /> <asp:CheckBox ID="ckbAllowInsertEmptyRelease" runat="server" />
        <asp:Label ID="lblInvoiceCreatePrePackingList" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InvoiceCreatePrePackingList %>" /> <asp:CheckBox ID="ckbInvoiceCreatePrePackingList" runat="server" />
        <asp:Label ID="lblPrefijoReleaseBase" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ReleaseBasePrefix %>" /> <asp:TextBox ID="txtPrefijoReleaseBase" runat="server" />
        <asp:Label ID="lblCreatePackingListOnInvoice" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CreatePackingListOnInvoice %>" /> <asp:CheckBox ID="ckbCreatePackingListOnInvoice" runat="server" />
        <asp:Label ID="lblAutoCreateInvoiceOfOrder" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, AutoCreateInvoiceOfOrder %>" /> <asp:CheckBox ID="ckbAutoCreateInvoiceOfOrder" runat="server" />
        <asp:Label ID="lblAddPartXSupplierInvoice" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, AddPartXSupplierInvoice %>" /> <asp:CheckBox ID="ckbAddPartXSupplierInvoice" runat="server" />
        <asp:Label ID="lblValidateSupplierCustomerMiscelaneousInvoice" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ValidateSupplierCustomerMiscelaneousInvoice %>" /> <asp:CheckBox ID="ckbValidateSupplierCustomerMiscelaneousInvoice" runat="server" />
        <asp:Label ID="lblCalculateAmount" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CalculateAmountDelivery %>" /> <asp:CheckBox ID="chkCalculateAmout" runat="server" />
        <asp:Button ID="btnApplyInvoice" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnApplyInvoice_Click" ValidationGroup="Invoices" />
    </td></tr></table>
    <table><tr id="trNorthbound" runat="server"><td>
        <asp:Label ID="lblNorthbound" runat="server" />
        <asp:Label ID="lblDefaultSeller" runat="server" />
        <uc:SupplyTrackAutocompleteAdd ID="txtAutoCompSeller" runat="server" WebServiceType="UsersUserName" />
        <asp:Label ID="lblIdCustomerLocationDefault" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CustomerLocationDefault %>" /> <uc:SupplyTrackAutocompleteAdd ID="txtCustomerLocationDefault" runat="server" WebServiceType="CustomerLocation" />
        <asp:Label ID="lblIdCurrencyNorthbound" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DefaultSalesCurrency %>" /> <asp:DropDownList ID="ddlIdCurrencyNorthbound" runat="server" />
        <asp:Label ID="lblIdPortLocationSalesInvoiceDefault" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PortLocationSalesInvoiceDefault %>" /> <uc:SupplyTrackAutocompleteAdd ID="txtIdPortLocationSalesInvoiceDefault" runat="server" WebServiceType="Locations" />
        <asp:Label ID="lblSetOriginalDestination" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SetOriginalDestination %>" /> <asp:CheckBox ID="chkSetOriginalDestination" runat="server" />
        <asp:Label ID="lblFullSalesInvoiceFormatDefault" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, FullSalesInvoiceFormatDefault %>" /> <asp:CheckBox ID="chkFullSalesInvoiceFormatDefault" runat="server" />
        <asp:Label ID="lblUSMEXSalesInvoiceDefault" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, USMEXSalesInvoiceDefault %>" /> <asp:CheckBox ID="chkUSMEXSalesInvoiceDefault" runat="server" />
        <asp:Label ID="lblDefaultCustomerOrder" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DefaultCustomerOrder %>" /> <uc:SupplyTrackAutocompleteAdd ID="txtIdDefaultCustomerOrder" runat="server" WebServiceType="Customer" />
        <asp:Label ID="lblAuthorizeAutomaticallySalesInvoicesIgnoreException" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, AuthorizeSalesInvoicesIgnoringExceptions %>" /> <asp:CheckBox ID="chkAuthorizeAutomaticallySalesInvoicesIgnoreException" runat="server" />
        <asp:Label ID="lblShowDialogCreatePrePackingSalesInvoices" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ShowDialogCreatePrePackingSalesInvoices %>" /> <asp:CheckBox ID="chkShowDialogCreatePrePackingSalesInvoices" runat="server" />
        <asp:Label ID="Label6" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ValidationSICustomBrokerLocation %>" /> <asp:CheckBox ID="chkValidationSICustomBrokerLocation" runat="server" />
        <asp:Label ID="lblShowDialogtoUpdateHTSCodeSale" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ShowDialogToUpdateHTSCodeSale %>" /> <asp:CheckBox ID="chkShowDialogtoUpdateHTSCodeSale" runat="server" />
        <asp:Label ID="lblCompanyShipperDefault" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CompanyShipperDefault %>" /> <asp:TextBox ID="txtAutoBehalfCompany" runat="server" />
        <asp:HiddenField ID="hdnIdCompanyShipper" runat="server" />
        <asp:Label ID="lblDefaultInvoiceTemplateSale" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DefaultInvoiceTemplateSale %>" /> <asp:DropDownList ID="ddlDefaultInvoiceTemplateSale" runat="server" DataTextField="TemplateName" DataValueField="IdInvoiceTemplate" />
        <asp:Label ID="lblShowAutogenerateSaleInvoiceNumberLite" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ShowAutogenerateSaleInvoiceNumberLite %>" /> <asp:CheckBox ID="chkShowAutogenerateSaleInvoiceNumberLite" runat="server" />
        <asp:Label ID="lblAutogenerateSaleInvoiceNumberLite" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, AutogenerateSaleInvoiceNumberLite %>" /> <asp:CheckBox ID="chkAutogenerateSaleInvoiceNumberLite" runat="server" />
        <asp:Label ID="lblTemporarySaleInvoice" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TemporarySaleInvoice %>" /> <asp:CheckBox ID="ckbTemporarySaleInvoice" runat="server" />
        <asp:Label ID="lblCreateWSSalesInvoiceOpen" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CreateWSSalesInvoiceOpen %>" /> <asp:CheckBox ID="ckbCreateWSSalesInvoiceOpen" runat="server" />
        <asp:Label ID="lblUpdateSaleInvoiceItem" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, UpdateSaleInvoiceItem %>" /> <asp:CheckBox ID="ckbUpdateSaleInvoiceItem" runat="server" />
        <asp:Label ID="lblGenerarListaEmpaqueVenta" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, GenerarListaEmpaqueVenta %>" /> <asp:CheckBox ID="chkGenerarListaEmpaqueVenta" runat="server" />
        <asp:Label ID="lblGenerarFormatoVirtualVenta" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, GenerarFormatoVirtualVenta %>" /> <asp:CheckBox ID="chkGenerarFormatoVirtualVenta" runat="server" />
        <asp:Label ID="lblGenerarFormatoMXVenta" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, GenerarFormatoMXVenta %>" /> <asp:CheckBox ID="chkGenerarFormatoMXVenta" runat="server" />
        <asp:Button ID="btnApplyNorthbound" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnApplyNorthbound_Click" ValidationGroup="Northbound" />
    </td></tr></table>
    <table><tr id="trSouthbound" runat="server"><td>
        <asp:Label ID="lblSouthbound" runat="server" />
        <asp:Label ID="lblDefaultBuyer" runat="server" />
        <uc:SupplyTrackAutocompleteAdd ID="txtAutoCompBuyer" runat="server" WebServiceType="UsersUserName" />
        <asp:Label ID="lblIdSupplierLocationDefault" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SupplierLocationDefault %>" /> <uc:SupplyTrackAutocompleteAdd ID="txtIdSupplierLocationDefault" runat="server" WebServiceType="SupplierLocations" />
        <asp:Label ID="lblUbicacionDefaultCrossDock" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DefaultCrossDockLocation %>" /> <uc:SupplyTrackAutocompleteAdd ID="txtUbicacionDefaultCrossDock" runat="server" WebServiceType="Locations" />
        <asp:Label ID="lblIdPortLocationPurchaseInvoiceDefault" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PortLocationPurchaseInvoiceDefault %>" /> <uc:SupplyTrackAutocompleteAdd ID="txtIdPortLocationPurchaseInvoiceDefault" runat="server" WebServiceType="Locations" />
        <asp:Label ID="lblCrossDockCustomer" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CrossDockCustomer %>" /> <uc:SupplyTrackAutocompleteAdd ID="txtCrossDockCustomer" runat="server" WebServiceType="Customer" />
        <asp:Label ID="lblPackagePercentWeight" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PackagePercentWeight %>" /> <asp:TextBox ID="txtPackagePercentWeight" runat="server" />
        <asp:Label ID="lblEventCancellationTime" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EventCancellationTime %>" /> <asp:TextBox ID="txtEventCancellationTime" runat="server" />
        <asp:Label ID="lblPOShipToCompany" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, POShipToCompany %>" /> <asp:CheckBox ID="chkPOShipToCompany" runat="server" />
        <asp:Label ID="lblUSMEXPurchaseInvoiceDefault" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, USMEXPurchaseInvoiceDefault %>" /> <asp:CheckBox ID="chkUSMEXPurchaseInvoiceDefault" runat="server" />
        <asp:Label ID="lblFullPurchaseInvoiceFormatDefault" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, FullPurchaseInvoiceFormatDefault %>" /> <asp:CheckBox ID="chkFullPurchaseInvoiceFormatDefault" runat="server" />
        <asp:Label ID="lblAuthorizeAutomaticallyPurchasesInvoicesIgnoreException" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, AuthorizePurchaseInvoicesIgnoringExceptions %>" /> <asp:CheckBox ID="chkAuthorizeAutomaticallyPurchasesInvoicesIgnoreException" runat="server" />
        <asp:Label ID="lblDefaultSupplierOrder" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DefaultSupplierOrder %>" /> <uc:SupplyTrackAutocompleteAdd ID="txtIdDefaultSupplierOrder" runat="server" WebServiceType="Supplier" />
        <asp:Label ID="lblShowDialogFolios" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ShowDialogFolios %>" /> <asp:CheckBox ID="chkShowDialogFolios" runat="server" />
        <asp:Label ID="lblShowDialogCreatePrePackingPurchasesInvoices" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ShowDialogCreatePrePackingPurchasesInvoices %>" /> <asp:CheckBox ID="chkShowDialogCreatePrePackingPurchasesInvoices" runat="server" />
        <asp:Label ID="lblShowDialogLoadFile" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ShowDialogLoadFile %>" /> <asp:CheckBox ID="chkShowDialogLoadFile" runat="server" />
        <asp:Label ID="Label5" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ValidationPICustomBrokerLocation %>" /> <asp:CheckBox ID="chkValidationPICustomBrokerLocation" runat="server" />
        <asp:Label ID="lblDefaultInvoiceTemplatePurchase" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DefaultInvoiceTemplatePurchase %>" /> <asp:DropDownList ID="ddlDefaultInvoiceTemplatePurchase" runat="server" DataTextField="TemplateName" DataValueField="IdInvoiceTemplate" />
        <asp:Label ID="lblCompanyReceiverDefault" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DeliverTo %>" /> <asp:TextBox ID="txtAutoDeliverTo" runat="server" />
        <asp:HiddenField ID="hdnDeliverTo" runat="server" />
        <asp:Label ID="lblShowDialogtoUpdateHTSCodePurchase" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ShowDialogToUpdateHTSCodePurchase %>" /> <asp:CheckBox ID="chkShowDialogtoUpdateHTSCodePurchase" runat="server" />
        <asp:Label ID="lblShowAutogeneratePurchaseInvoiceNumberLite" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ShowAutogeneratePurchaseInvoiceNumberLite %>" /> <asp:CheckBox ID="chkShowAutogeneratePurchaseInvoiceNumberLite" runat="server" />
        <asp:Label ID="lblAutogeneratePurchaseInvoiceNumberLite" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, AutogeneratePurchaseInvoiceNumberLite %>" /> <asp:CheckBox ID="chkAutogeneratePurchaseInvoiceNumberLite" runat="server" />
        <asp:Label ID="lblCreateAutoPurchaseInvoiceClosed" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CreateAutoPurchaseInvoiceClosed %>" /> <asp:CheckBox ID="ckbCreateAutoPurchaseInvoiceClosed" runat="server" />
        <asp:Label ID="lblUpdatePurchaseInvoiceItem" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, UpdatePurchaseInvoiceItem %>" /> <asp:CheckBox ID="ckbUpdatePurchaseInvoiceItem" runat="server" />
        <asp:Label ID="lblGenerarListaEmpaqueCompra" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, GenerarListaEmpaqueCompra %>" /> <asp:CheckBox ID="chkGenerarListaEmpaqueCompra" runat="server" />
        <asp:Label ID="lblGenerarFormatoVirtualCompra" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, GenerarFormatoVirtualCompra %>" /> <asp:CheckBox ID="chkGenerarFormatoVirtualCompra" runat="server" />
        <asp:Label ID="lblGenerarFormatoMXCompra" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, GenerarFormatoMXCompra %>" /> <asp:CheckBox ID="chkGenerarFormatoMXCompra" runat="server" />
        <asp:Button ID="btnSotuhbound" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnSotuhbound_Click" ValidationGroup="Southbound" />
    </td></tr></table>
    <table><tr id="trShippingNotice" runat="server"><td>
        <asp:Label ID="lblShippingNotice" runat="server" />
        <asp:Label ID="lblValidateProgramManagerModel" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ValidateProgramManagerModel %>" /> <asp:CheckBox ID="chkValidateProgramManagerModel" runat="server" />
        <asp:Label ID="lblShippedOrderStatusValues" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ShippedOrderStatusValues %>" /> <asp:TextBox ID="txtShippedOrderStatusValues" runat="server" />
        <asp:Label ID="lblNotShippedOrderStatusValues" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, NotShippedOrderStatusValues %>" /> <asp:TextBox ID="txtNotShippedOrderStatusValues" runat="server" />
        <asp:Label ID="lblCreateInvoiceShippingNotice" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CreateInvoiceShippingNotice %>" /> <asp:CheckBox ID="ckbCreateInvoiceShippingNotice" runat="server" />
        <asp:Label ID="lblShippingAllowConfirmQty" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ShippingAllowConfirmQty %>" /> <asp:CheckBox ID="ckbShippingAllowConfirmQty" runat="server" />
        <asp:Label ID="lblTransmitSalesOrderToShippingNotice" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TransmitSalesOrderToShippingNotice %>" /> <asp:CheckBox ID="ckbTransmitSalesOrderToShippingNotice" runat="server" />
        <asp:Label ID="lblCreateConsumptionInShippingNotice" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CreateConsumptionInShippingNotice %>" /> <asp:CheckBox ID="ckbCreateConsumptionInShippingNotice" runat="server" />
        <asp:Label ID="lblEnableShippingNotice" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EnableShippingNotice %>" /> <asp:CheckBox ID="ckbEnableShippingNotice" runat="server" />
        <asp:Button ID="btnShippingNotice" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnShippingNotice_Click" ValidationGroup="ShippingNotice" />
    </td></tr></table>
    <table><tr id="trAES" runat="server"><td>
        <asp:Label ID="lblAES" runat="server" />
        <asp:Label ID="lblDUNS" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DUNSNumber %>" /> <asp:TextBox ID="txtDUNS" runat="server" />
        <asp:Label ID="lblEIN" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EINNumber %>" /> <asp:TextBox ID="txtEIN" runat="server" />
        <asp:Button ID="btnAES" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnAES_Click" ValidationGroup="AES" />
    </td></tr></table>
    <table><tr id="trCOVE" runat="server"><td>
        <asp:Label ID="lblCOVE" runat="server" />
        <asp:Label ID="lblRFCqueryCOVE" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, RFCQueryCOVE %>" /> <asp:TextBox ID="txtRFCqueryCOVE" runat="server" />
        <asp:Label ID="lblInvoiceTypeCOVE" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InvoiceTypeCOVE %>" /> <asp:TextBox ID="txtInvoiceTypeCOVE" runat="server" />
        <asp:Label ID="lblNameRFCqueryCOVE" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, NameRFCQueryCOVE %>" /> <asp:TextBox ID="txtNameRFCqueryCOVE" runat="server" />
        <asp:Label ID="lblAutomaticallyGenerateCOVEXML" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, AutomaticallyGenerateCOVEXML %>" /> <asp:CheckBox ID="chkAutomaticallyGenerateCOVEXML" runat="server" />
        <asp:Label ID="lblAutomaticallyDeleteCOVEXML" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, AutomaticallyDeleteCOVEXML %>" /> <asp:CheckBox ID="chkAutomaticallyDeleteCOVEXML" runat="server" />
        <asp:Label ID="lblAcknowledgmentCOVE" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, AcknowledgmentCOVE %>" /> <asp:CheckBox ID="chkAcknowledgmentCOVE" runat="server" />
        <asp:Label ID="lblDeleteAcknowledgmentCOVE" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DeleteAcknowledgmentCOVE %>" /> <asp:CheckBox ID="chkDeleteAckCOVE" runat="server" />
        <asp:Label ID="lblAttachCOVEInfo" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, AttachCOVEInfo %>" /> <asp:CheckBox ID="chkAttachCOVEInfo" runat="server" />
        <asp:Label ID="lblDeleteCOVEInfo" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DeleteCOVEInfo %>" /> <asp:CheckBox ID="chkDeleteCOVEInfo" runat="server" />
        <asp:Label ID="lblSimulateResponseForCOVE" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SimulateResponseForCOVE %>" /> <asp:CheckBox ID="ckbSimulateResponseForCOVE" runat="server" />
        <asp:Label ID="lblContingencia" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Contingencia %>" /> <asp:CheckBox ID="ckbContingencia" runat="server" />
        <asp:Button ID="btnCOVE" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnCOVE_Click" ValidationGroup="COVE" />
    </td></tr></table>
    <table><tr id="trWharehouse" runat="server"><td>
        <asp:Label ID="lblWharehouse" runat="server" />
        <asp:Label ID="lblAlterInventoryWS" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, AlterInventoryWS %>" /> <asp:CheckBox ID="chkAlterInventoryWS" runat="server" />
        <asp:Label ID="lblDefaultStorehouse" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DefaultStorehouse %>" /> <asp:CheckBox ID="chkDefaultStorehouse" runat="server" />
        <asp:Label ID="lblSearchInOrders" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SearchInOrders %>" /> <asp:CheckBox ID="chkSearchInOrders" runat="server" />
        <asp:Label ID="lblAuthorizeAutomaticallyCargoRelease" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, AuthorizeCargoReleaseAutomatically %>" /> <asp:CheckBox ID="chkAuthorizeAutomaticallyCargoRelease" runat="server" />
        <asp:Label ID="lblContainerRequiredInCrossDock" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ContainerRequiredInCrossDock %>" /> <asp:CheckBox ID="ckbContainerRequiredInCrossDock" runat="server" />
        <asp:Label ID="lblCreateInvoiceInCrossDock" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CreateInvoiceInCrossDock %>" /> <asp:CheckBox ID="ckbCreateInvoiceInCrossDock" runat="server" />
        <asp:Label ID="lblDefaultEquipment" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DefaultEquipment %>" /> <asp:TextBox ID="txtDefaultEquipment" runat="server" />
        <asp:Label ID="lblDefaultCargoType" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DefaultCargoType %>" /> <asp:TextBox ID="txtDefaultCargoType" runat="server" />
        <asp:Label ID="lblWMSReceiveFromDifferentInvoices" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, WMSReceiveFromDifferentInvoices %>" /> <asp:CheckBox ID="ckbWMSReceiveFromDifferentInvoices" runat="server" />
        <asp:Label ID="lblAllowWMSWithoutTransportDocument" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, AllowWMSWithoutTransportDocument %>" /> <asp:CheckBox ID="ckbAllowWMSWithoutTransportDocument" runat="server" />
        <asp:Label ID="lblCreateTransportDocumentOnCrossDock" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CreateTransportDocumentOnCrossDock %>" /> <asp:CheckBox ID="ckbCreateTransportDocumentOnCrossDock" runat="server" />
        <asp:Label ID="lblRestrictLocationsByUserInCrossDock" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, RestrictLocationsByUserInCrossDock %>" /> <asp:CheckBox ID="ckbRestrictLocationsByUserInCrossDock" runat="server" />
        <asp:Label ID="lblSendCrossDockToExternalWebService" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SendCrossDockToExternalWebService %>" /> <asp:CheckBox ID="ckbSendCrossDockToExternalWebService" runat="server" />
        <asp:Label ID="lblEEIUpdateCrossDockITN" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EEIUpdateCrossDockITN %>" /> <asp:DropDownList ID="ddlEEIUpdateCrossDockITN" runat="server"><asp:ListItem Value="0" Text="<%$ Resources:SupplyTrack, No %>" /><asp:ListItem Value="1" Text="<%$ Resources:SupplyTrack, Yes %>" /></asp:DropDownList>
        <asp:Label ID="lblEEISearchCrossDockByEntryNumber" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EEISearchCrossDockByEntryNumber %>" /> <asp:CheckBox ID="ckbEEISearchCrossDockByEntryNumber" runat="server" />
        <asp:Label ID="lblWMSFieldsVisible" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, WMSFieldsVisible %>" /> <asp:CheckBox ID="ckbWMSFieldsVisible" runat="server" />
        <asp:Button ID="btnWharehouse" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnWharehouse_Click" ValidationGroup="Wharehouse" />
    </td></tr></table>
    <table><tr id="trImportExportForm" runat="server"><td>
        <asp:Label ID="lblImportExportform" runat="server" />
        <asp:Label ID="lblIdMethodOfValuationDefault" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, MethodOfValuationDefault %>" /> <asp:DropDownList ID="ddlIdMethodOfValuationDefault" runat="server" />
        <asp:Label ID="lblIdMethodOfValuationDefaultImpo" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, MethodOfValuationDefaultImpo %>" /> <asp:DropDownList ID="ddlIdMethodOfValuationDefaultImpo" runat="server" />
        <asp:Label ID="lblDefaultUnitMessureKg" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DefaultUnitMeasureKg %>" /> <asp:DropDownList ID="ddlDefaultUnitMessureKg" runat="server" />
        <asp:Label ID="lblDestinationOrigin" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DestinationOrigin %>" /> <asp:DropDownList ID="ddlDestinationOrigin" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, IncludePermissions %>" /> <asp:CheckBox ID="chkIncludePermissions" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, IncludeIdentifiers %>" /> <asp:CheckBox ID="chkIncludeIdentifiers" runat="server" />
        <asp:Label ID="lblAllowAddNotAuthorizedInvoices" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, AllowAddNotAuthorizedInvoices %>" /> <asp:CheckBox ID="chkAllowAddNotAuthorizedInvoices" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, IncludePartDescriptionToGroup %>" /> <asp:CheckBox ID="chkIncludePartDescriptionToGroup" runat="server" />
        <asp:Label ID="lblGroupPedimentoItems" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, GroupPedimentoItems %>" /> <asp:CheckBox ID="chkGroupPedimentoItems" runat="server" />
        <asp:Label ID="lblLoadDefaultLocationImportExportForm" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, LoadDefaultLocationImportExportForm %>" /> <asp:CheckBox ID="chkLoadDefaultLocationImportExportForm" runat="server" />
        <asp:Label ID="lblComentarioIdentificadoresXPedimento" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ComentarioIdentificadoresXPedimento %>" /> <asp:DropDownList ID="ddlComentarioIdentificadoresXPedimento" runat="server" />
        <asp:Label ID="lblInvoicesLinkedWithPartidas" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InvoicesLinkedWithItems %>" /> <asp:CheckBox ID="chkInvoicesLinkedWithPartidas" runat="server" />
        <asp:Label ID="lblActivateTheGroupButton" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ActivateTheGroupButton %>" /> <asp:CheckBox ID="chkActivateTheGroupButton" runat="server" />
        <asp:Label ID="lblArchivoPagoAA" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, AAPaymentFile %>" /> <asp:TextBox ID="txtAAPaymentFile" runat="server" />
        <asp:Label ID="lblUseElectronicPayment" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, UseElectronicPayment %>" /> <asp:CheckBox ID="chkElectronicPayment" runat="server" />
        <asp:Label ID="lblAutomaticallyGenerateDODAXML" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, AutomaticallyGenerateDODAXML %>" /> <asp:CheckBox ID="chkAutomaticallyGenerateDODAXML" runat="server" />
        <asp:Label ID="lblAutomaticallyGenerateDigitalizationXML" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, AutomaticallyGenerateDigitalizationXML %>" /> <asp:CheckBox ID="chkAutomaticallyGenerateDigitalizationXML" runat="server" />
        <asp:Label ID="lblAutomaticallyGenerateAcuseDigital" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, AutomaticallyGenerateAcuseDigital %>" /> <asp:CheckBox ID="chkAutomaticallyGenerateAcuseDigital" runat="server" />
        <asp:Label ID="lblPECE" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ActivePECE %>" /> <asp:CheckBox ID="chkActivePECE" runat="server" />
        <asp:Label ID="lblTolerancia" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ToleranceImportExportForm %>" /> <asp:TextBox ID="txtTolerancia" runat="server" />
        <asp:RegularExpressionValidator ID="revTolerancia" runat="server" ControlToValidate="txtTolerancia" ValidationExpression="^\d+(\.\d+)?$" Text="*" ValidationGroup="ImportExportForm" />
        <asp:RequiredFieldValidator ID="rfvTolerancia" runat="server" ControlToValidate="txtTolerancia" Text="*" ValidationGroup="ImportExportForm" />
        <asp:Label ID="lblIdCurrencyCustomForm" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CustomFormCurrency %>" /> <asp:DropDownList ID="ddlIdCurrencyCustomForm" runat="server" />
        <asp:Label ID="lblFactorMonedaCustomForm" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CustomFormCurrencyFactor %>" /> <asp:TextBox ID="txtFactorMonedaCustomForm" runat="server" />
        <asp:RequiredFieldValidator ID="reqFactorMonedaCustomForm" runat="server" ControlToValidate="txtFactorMonedaCustomForm" Text="*" ValidationGroup="ImportExportForm" />
        <asp:CompareValidator ID="compFactorMonedaCustomForm" runat="server" ControlToValidate="txtFactorMonedaCustomForm" Operator="DataTypeCheck" Type="Double" Text="*" ValidationGroup="ImportExportForm" />
        <asp:Label ID="lblOriginCountry" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, OriginCountry %>" /> <asp:CheckBox ID="chkOriginCountry" runat="server" />
        <asp:Label ID="lblValorationMethod" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ValorationMethod %>" /> <asp:CheckBox ID="chkValorationMethod" runat="server" />
        <asp:Label ID="lblBrimelorAuditTolerance" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, BrimelorAuditTolerance %>" /> <asp:TextBox ID="txtBrimelorAuditTolerance" runat="server" />
        <asp:RegularExpressionValidator ID="rvetxtBrimelorAuditTolerance" runat="server" ControlToValidate="txtBrimelorAuditTolerance" ValidationExpression="^\d+$" Text="*" ValidationGroup="ImportExportForm" />
        <asp:Label ID="lblShowPaymentRequisition" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PaymentRequisition %>" /> <asp:CheckBox ID="chkPaymentRequisition" runat="server" />
        <asp:Label ID="lblMaxContainersNumber" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, MaxContainersNumber %>" /> <asp:TextBox ID="txtMaxContainersNumber" runat="server" />
        <asp:RegularExpressionValidator ID="revtxtMaxContainersNumber" runat="server" ControlToValidate="txtMaxContainersNumber" ValidationExpression="^\d+$" Text="*" ValidationGroup="ImportExportForm" />
        <asp:Label ID="lblMaxSealsNumber" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, MaxSealsNumber %>" /> <asp:TextBox ID="txtMaxSealsNumber" runat="server" />
        <asp:RegularExpressionValidator ID="revtxtMaxSealsNumber" runat="server" ControlToValidate="txtMaxSealsNumber" ValidationExpression="^\d+$" Text="*" ValidationGroup="ImportExportForm" />
        <asp:Label ID="lblFTPValidatorURL_Download" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, FTPValidatorURL_Download %>" /> <asp:TextBox ID="txtFTPValidatorURL_Download" runat="server" />
        <asp:Label ID="lblFTPValidatorURL_Upload" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, FTPValidatorURL_Upload %>" /> <asp:TextBox ID="txtFTPValidatorURL_Upload" runat="server" />
        <asp:Label ID="lblSFTPValidatorDownload_UseFTP" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SFTPValidatorDownloadUseFTP %>" /> <asp:CheckBox ID="ckbSFTPValidatorDownload_UseFTP" runat="server" />
        <asp:Label ID="lblSFTPValidatorUpload_UseFTP" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SFTPValidatorUploadUseFTP %>" /> <asp:CheckBox ID="ckbSFTPValidatorUpload_UseFTP" runat="server" />
        <asp:Label ID="lblFTPUser_Prevalidator" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, FTPUser_Prevalidator %>" /> <asp:TextBox ID="txtFTPUser_Prevalidator" runat="server" />
        <asp:Label ID="lblFTPPassword_Prevalidator" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, FTPPassword_Prevalidator %>" /> <asp:TextBox ID="txtFTPPassword_Prevalidator" runat="server" />
        <asp:Label ID="lblIsPedimentoValidationEnabled" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, IsPedimentoValidationEnabled %>" /> <asp:CheckBox ID="ckbIsPedimentoValidationEnabled" runat="server" />
        <asp:Label ID="lblFolderPaymentFile" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, FolderPaymentFile %>" /> <asp:TextBox ID="txtFolderPaymentFile" runat="server" />
        <asp:Label ID="lblIsPedimentoSendSAAIM3Enabled" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, IsPedimentoSendSAAIM3Enabled %>" /> <asp:CheckBox ID="ckbIsPedimentoSendSAAIM3Enabled" runat="server" />
        <asp:Label ID="lblRedondearVAXIVA" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, RedondearVAXIVA %>" /> <asp:CheckBox ID="ckbRedondearVAXIVA" runat="server" />
        <asp:Label ID="lblImportacionExportacion" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ImportacionExportacionLegend %>" /> <asp:TextBox ID="txtImportacionExportacion" runat="server" />
        <asp:Label ID="lblAgenteAduanal" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, AgenteAduanalLegend %>" /> <asp:TextBox ID="txtAgenteAduanal" runat="server" />
        <asp:Label ID="lblTransportista" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TransportistaLegend %>" /> <asp:TextBox ID="txtTransportista" runat="server" />
        <asp:Label ID="lblProforma" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ProformaLegend %>" /> <asp:TextBox ID="txtProforma" runat="server" />
        <asp:Label ID="lblBorradorSinValidezOficial" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, BorradorSinValidezOficial %>" /> <asp:TextBox ID="txtBorradorSinValidezOficial" runat="server" />
        <asp:Label ID="lblWSAgenciaAduanal" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, WSAgenciaAduanal %>" /> <asp:TextBox ID="txtWSAgenciaAduanal" runat="server" />
        <asp:Label ID="lblCompaniesShare" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CompaniesShare %>" /> <asp:TextBox ID="txtCompaniesShare" runat="server" />
        <asp:Label ID="lblCompaniesImplemented" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CompaniesImplemented %>" /> <asp:TextBox ID="txtCompaniesImplemented" runat="server" />
        <asp:Label ID="lblFTP_URL_UploadRecordKeeping" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, FTP_URL_UploadRecordKeeping %>" /> <asp:TextBox ID="txtFTP_URL_UploadRecordKeeping" runat="server" />
        <asp:Label ID="lblFTPUserRecordKeeping" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, FTPUserRecordKeeping %>" /> <asp:TextBox ID="txtFTPUserRecordKeeping" runat="server" />
        <asp:Label ID="lblFTPPasswordRecordKeeping" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, FTPPasswordRecordKeeping %>" /> <asp:TextBox ID="txtFTPPasswordRecordKeeping" runat="server" />
        <asp:Label ID="lblFTPUserRecordKeepingProtocol" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, FTPUserRecordKeepingProtocol %>" /> <asp:DropDownList ID="ddlFTPUserRecordKeepingProtocol" runat="server"><asp:ListItem Value="0" Text="<%$ Resources:SupplyTrack, SFTP %>" /><asp:ListItem Value="1" Text="<%$ Resources:SupplyTrack, FTP %>" /></asp:DropDownList>
        <asp:Label ID="lblWSOPTIMA" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, WSOptima %>" /> <asp:TextBox ID="txtWSOPTIMA" runat="server" />
        <asp:Label ID="lblToken_OPTIMA" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TokenOPTIMA %>" /> <asp:TextBox ID="txtToken_OPTIMA" runat="server" />
        <asp:Label ID="lblEntityCarriers" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EntityCarriers %>" /> <asp:TextBox ID="txtEntityCarriers" runat="server" />
        <asp:Label ID="lblMultiLocationPrefix" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, MultiLocationPrefix %>" /> <asp:TextBox ID="txtMultiLocationPrefix" runat="server" />
        <asp:Label ID="lblMaxPedimentoRefLenght" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, MaxPedimentoReferenceLength %>" /> <asp:TextBox ID="txtMaxPedimentoRefLenght" runat="server" />
        <asp:RegularExpressionValidator ID="revtxtMaxPedimentoRefLenght" runat="server" ControlToValidate="txtMaxPedimentoRefLenght" ValidationExpression="^\d+$" Text="*" ValidationGroup="ImportExportForm" />
        <asp:Label ID="lblCustomBrokerWebService" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CustomBrokerWebService %>" /> <asp:TextBox ID="txtCustomBrokerWebService" runat="server" />
        <asp:Label ID="lblCustomBrokerWebServiceRemesa" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CustomBrokerWebServiceRemesa %>" /> <asp:TextBox ID="txtCustomBrokerWebServiceRemesa" runat="server" />
        <asp:Label ID="lblCustomBrokerWebServiceStatusPedimento" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CustomBrokerWebServiceStatusPedimento %>" /> <asp:TextBox ID="txtCustomBrokerWebServiceStatusPedimento" runat="server" />
        <asp:Label ID="lblEnableRemesa" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EnableRemesa %>" /> <asp:CheckBox ID="ckbEnableRemesa" runat="server" />
        <asp:Label ID="lblCallCustomBrokerSystem" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CallCustomBrokerSystem %>" /> <asp:CheckBox ID="ckbCallCustomBrokerSystem" runat="server" />
        <asp:Label ID="lblNotApplyIncotermValue" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, NotApplyIncotermValue %>" /> <asp:TextBox ID="txtNotApplyIncotermValue" runat="server" />
        <asp:Label ID="lblSATAuditUseAlternativeAddress" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SATAuditUseAlternativeAddress %>" /> <asp:CheckBox ID="ckbSATAuditUseAlternativeAddress" runat="server" />
        <asp:Label ID="lblValidarLigadoFacturasManual" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ValidarLigadoFacturasManual %>" /> <asp:CheckBox ID="ckbValidarLigadoFacturasManual" runat="server" />
        <asp:Label ID="lblGenerarPedimentoCompleto" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, GenerarPedimentoCompleto %>" /> <asp:CheckBox ID="chkGenerarPedimentoCompleto" runat="server" />
        <asp:Label ID="lblGenerarPedimentoSimplificado" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, GenerarPedimentoSimplificado %>" /> <asp:CheckBox ID="chkGenerarPedimentoSimplificado" runat="server" />
        <asp:Label ID="lblGenerarManifestacionValor" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, GenerarManifestacionValor %>" /> <asp:CheckBox ID="chkGenerarManifestacionValor" runat="server" />
        <asp:Label ID="lblGenerarHojaCalculo" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, GenerarHojaCalculo %>" /> <asp:CheckBox ID="chkGenerarHojaCalculo" runat="server" />
        <asp:Label ID="lblGenerarAvisoConsolidado" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, GenerarAvisoConsolidado %>" /> <asp:CheckBox ID="chkGenerarAvisoConsolidado" runat="server" />
        <asp:Label ID="lblGenerarRelacionDocumentos" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, GenerarRelacionDocumentos %>" /> <asp:CheckBox ID="chkGenerarRelacionDocumentos" runat="server" />
        <asp:Label ID="lblGenerarDODAPDF" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, GenerarDODAPDF %>" /> <asp:CheckBox ID="chkGenerarDODAPDF" runat="server" />
        <asp:Label ID="lblAddCRIdentifier" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, AddCRIdentifier %>" /> <asp:CheckBox ID="chkAddCRIdentifier" runat="server" />
        <asp:Label ID="lblIdentifierPO" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, IdentifierPO %>" /> <asp:CheckBox ID="chkIdentifierPO" runat="server" />
        <asp:Label ID="lblValoresIncrementables" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ValoresIncrementables %>" /> <asp:CheckBox ID="chkValoresIncrementables" runat="server" />
        <asp:Label ID="lblDecrementables" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DecrementablesSetting %>" /> <asp:TextBox ID="txtDecrementables" runat="server" />
        <asp:Button ID="btnImportExportform" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnImportExportform_Click" ValidationGroup="ImportExportForm" />
    </td></tr></table>
    <table><tr id="trMaterialCatalog" runat="server"><td>
        <asp:Label ID="lblMasterData" runat="server" />
        <asp:Label ID="lblReplicatePartAsModel" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ReplicatePartAsModel %>" /> <asp:CheckBox ID="chkReplicatePartAsModel" runat="server" />
        <asp:Label ID="lblMaterialGroupUpdate" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, MaterialGroupUpdate %>" /> <asp:CheckBox ID="chkMaterialGroupUpdate" runat="server" />
        <asp:Label ID="Label2" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CompaniesSharingSuppliersCustomer %>" /> <asp:TextBox ID="txtCompaniesSharingSuppliersCustomer" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, UsingSTTASMasterInterface %>" /> <asp:CheckBox ID="chkUsingSTTASMasterInterface" runat="server" />
        <asp:Label ID="Label3" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CultureLbl %>" /> <asp:DropDownList ID="ddlCulture" runat="server"><asp:ListItem Value="es-MX" Text="<%$ Resources:SupplyTrack, Spanish %>" /><asp:ListItem Value="en-US" Text="<%$ Resources:SupplyTrack, English %>" /></asp:DropDownList>
        <asp:Label ID="lblUpdateMaterialDescESFromSAP" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, UpdateMaterialSpanishDescriptionFromSAP %>" /> <asp:CheckBox ID="chkUpdateMaterialDescESFromSAP" runat="server" />
        <asp:Label ID="lblAutomaticallyLinkCreatedParts" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, AutomaticallyLinkCreatedParts %>" /> <asp:CheckBox ID="chkAutomaticallyLinkCreatedParts" runat="server" />
        <asp:Label ID="lblUpdateCoutryOfOrigin" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, UpdateCountryOfOriginParts %>" /> <asp:CheckBox ID="chkUpdateCoutryOfOrigin" runat="server" />
        <asp:Label ID="lblUpdateHTSCode" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, UpdateHTSCode %>" /> <asp:CheckBox ID="ckbUpdateHTSCode" runat="server" />
        <asp:Label ID="lblMaxAttemptCountGenerateConsumption" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, MaxAttemptCountGenerateConsumption %>" /> <asp:TextBox ID="txtMaxAttemptCountGenerateConsumption" runat="server" />
        <asp:RegularExpressionValidator ID="revtxtMaxAttemptCountGenerateConsumption" runat="server" ControlToValidate="txtMaxAttemptCountGenerateConsumption" ValidationExpression="^\d+$" Text="*" ValidationGroup="MaterialCatalog" />
        <asp:Label ID="lblMaterialNoCodded" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, MaterialNotCoded %>" /> <asp:TextBox ID="txtMaterialNoCodded" runat="server" />
        <asp:Label ID="lblMaterialHTSCodeUpdate" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, MaterialHTSCodeUpdate %>" /> <asp:CheckBox ID="ckbMaterialHTSCodeUpdate" runat="server" />
        <asp:Label ID="lblFTPUpdateHTSURL" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, FTPUpdateHTSServerURL %>" /> <asp:TextBox ID="txtFTPUpdateHTSURL" runat="server" />
        <asp:Label ID="lblFTPUpdateHTSUser" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, FTPUpdateHTSUser %>" /> <asp:TextBox ID="txtFTPUpdateHTSUser" runat="server" />
        <asp:Label ID="lblFTPUpdateHTSPass" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, FTPUpdateHTSPass %>" /> <asp:TextBox ID="txtFTPUpdateHTSPass" runat="server" />
        <asp:Label ID="lblFTPUpdateHTSProtocol" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, FTPUpdateHTSProtocol %>" /> <asp:DropDownList ID="ddlFTPUpdateHTSProtocol" runat="server"><asp:ListItem Value="0" Text="<%$ Resources:SupplyTrack, SFTP %>" /><asp:ListItem Value="1" Text="<%$ Resources:SupplyTrack, FTP %>" /></asp:DropDownList>
        <asp:Label ID="lblFTPUpdateHTSDirectory" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, FTPUpdateHTSDirectory %>" /> <asp:TextBox ID="txtFTPUpdateHTSDirectory" runat="server" />
        <asp:Label ID="lblFTPUpdateHTSDPort" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, FTPUpdateHTSServerPort %>" /> <asp:TextBox ID="txtFTPUpdateHTSDPort" runat="server" />
        <asp:RegularExpressionValidator ID="revtxtFTPUpdateHTSDPort" runat="server" ControlToValidate="txtFTPUpdateHTSDPort" ValidationExpression="^\d+$" Text="*" ValidationGroup="MaterialCatalog" />
        <asp:Label ID="lblNumeroParteNoCodificada" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, UncodedPartNumber %>" /> <asp:TextBox ID="txtNumeroParteNoCodificada" runat="server" />
        <asp:Label ID="lblHTSWebServiceCountry" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, HTSWebServiceCountry %>" /> <asp:TextBox ID="txtHTSWebServiceCountry" runat="server" />
        <asp:Label ID="lblBOMAcceptModels" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, BOMAcceptModels %>" /> <asp:CheckBox ID="ckbBOMAcceptModels" runat="server" />
        <asp:Label ID="lblSkipDefaultHTS" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SkipDefaultHTS %>" /> <asp:CheckBox ID="chkSkipDefaultHTS" runat="server" />
        <asp:Button ID="btnMaterialCatalog" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnMaterialCatalog_Click" ValidationGroup="MaterialCatalog" />
    </td></tr></table>
    <table><tr id="trCertificateOrigin" runat="server"><td>
        <asp:Label ID="lblCertificateOrigin" runat="server" />
        <asp:Label ID="lblCOautomotiveVersionDefault" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, COAutomotiveVersion %>" /> <asp:CheckBox ID="chkCOAutomotiveVersion" runat="server" />
        <asp:Label ID="lblDateRangeMandatory" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DateRangeMandatoryCostMethod %>" /> <asp:CheckBox ID="chkDateRangeMandatoryCostMethod" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, UsingSELVIRIXCertificateOfOrigin %>" /> <asp:CheckBox ID="chkUsingSELVIRIXCertificateOfOrigin" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CertificateOfOriginInterfaceCulture %>" /> <asp:DropDownList ID="ddlCertificateOfOriginInterfaceCulture" runat="server"><asp:ListItem Value="es-MX" Text="<%$ Resources:SupplyTrack, Spanish %>" /><asp:ListItem Value="en-US" Text="<%$ Resources:SupplyTrack, English %>" /></asp:DropDownList>
        <asp:Label ID="lblFTPCertificateOfOriginURL" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, FTPCertificateOfOriginURL %>" /> <asp:TextBox ID="txtFTPCertificateOfOriginURL" runat="server" />
        <asp:Label ID="lblFTPCertificateOfOriginUser" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, FTPCertificateOfOriginUser %>" /> <asp:TextBox ID="txtFTPCertificateOfOriginUser" runat="server" />
        <asp:Label ID="lblFTPCertificateOfOriginPass" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, FTPCertificateOfOriginPass %>" /> <asp:TextBox ID="txtFTPCertificateOfOriginPass" runat="server" />
        <asp:Label ID="lblFTPCertificateOfOriginProtocol" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, FTPCertificateOfOriginProtocol %>" /> <asp:DropDownList ID="ddlFTPCertificateOfOriginProtocol" runat="server"><asp:ListItem Value="0" Text="<%$ Resources:SupplyTrack, SFTP %>" /><asp:ListItem Value="1" Text="<%$ Resources:SupplyTrack, FTP %>" /></asp:DropDownList>
        <asp:Label ID="lblFTPCertificateOfOriginDirectory" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, FTPCertificateOfOriginDirectory %>" /> <asp:TextBox ID="txtFTPCertificateOfOriginDirectory" runat="server" />
        <asp:Label ID="lblFTPCertificateOfOriginPort" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, FTPCertificateOfOriginPort %>" /> <asp:TextBox ID="txtFTPCertificateOfOriginPort" runat="server" />
        <asp:RegularExpressionValidator ID="rfvtxtFTPCertificateOfOriginPort" runat="server" ControlToValidate="txtFTPCertificateOfOriginPort" ValidationExpression="^\d+$" Text="*" ValidationGroup="CertificateOrigin" />
        <asp:Button ID="btnCertificateOrigin" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnCertificateOrigin_Click" ValidationGroup="CertificateOrigin" />
    </td></tr></table>
    <table><tr id="trUsers" runat="server"><td>
        <asp:Label ID="lblUsers" runat="server" />
        <asp:Label ID="lblDefaultEmail" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DefaultEmailUsers %>" /> <asp:TextBox ID="txtDefaultEmail" runat="server" />
        <asp:Button ID="btnApplyUsers" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnUsers_Click" ValidationGroup="Users" />
    </td></tr></table>
    <table><tr id="trConsumptions" runat="server"><td>
        <asp:Label ID="lblConsumptions" runat="server" />
        <asp:Label ID="lblAllowMaterialV" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, AllowVariances %>" /> <asp:CheckBox ID="chkAllowvariances" runat="server" />
        <asp:Label ID="lblDefaultModelScrap" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DefaultModelScrap %>" /> <asp:TextBox ID="txtDefaultModelScrap" runat="server" />
        <asp:Label ID="lblGenerateConsumptionForRawMaterial" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, GenerateConsumptionForRawMaterial %>" /> <asp:CheckBox ID="ckbGenerateConsumptionForRawMaterial" runat="server" />
        <asp:Button ID="btnApplyConsumptions" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnConsumptions_Click" ValidationGroup="Consumptions" />
    </td></tr></table>
    <table><tr id="trMovementNotice" runat="server"><td>
        <asp:Label ID="lblMovementNotice" runat="server" />
        <asp:Label ID="lblOperationType" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, OperationType %>" /> <asp:DropDownList ID="ddlOperationType" runat="server" />
        <asp:Label ID="lblMovementNoticeType" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, MovementNoticeType %>" /> <asp:DropDownList ID="ddlMovementNoticeType" runat="server" />
        <asp:Label ID="lblPatent" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Patent %>" /> <asp:DropDownList ID="ddlPatent" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlPatentPN_SelectedIndexChanged" />
        <asp:Label ID="lblMovementType" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, MovementTypeNotice %>" /> <asp:RadioButtonList ID="rblMovementType" runat="server"><asp:ListItem Value="A" /><asp:ListItem Value="B" /></asp:RadioButtonList>
        <asp:Label ID="lblCustom" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Custom %>" /> <asp:DropDownList ID="ddlCustom" runat="server" />
        <asp:Button ID="btnMovementNotice" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnMovementNotice_Click" ValidationGroup="MovementNotice" />
    </td></tr></table>
    <table><tr id="tr1" runat="server"><td>
        <asp:Label ID="lblRemesas" runat="server" />
        <asp:Label ID="lblEnumerateRemesasAutomatically" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EnumerateRemesasAutomatically %>" /> <asp:CheckBox ID="chkEnumerateRemesasAutomatically" runat="server" />
        <asp:Button ID="btnEnumerateRemesasAutomatically" Text="<%$ Resources:SupplyTrack, EnumerateRemesasAutomatically %>" runat="server" OnClick="btnEnumerateRemesasAutomatically_Click" ValidationGroup="Remesas" />
    </td></tr></table>
    <table><tr id="trAMD" runat="server"><td>
        <asp:Label ID="Label12" runat="server" />
        <asp:Label ID="Label13" runat="server" />
        <asp:GridView ID="grdAttachmentManager" runat="server" AutoGenerateColumns="false" ShowFooter="true" OnPageIndexChanging="grdAttachmentManagerPageIndexChanged" OnRowUpdating="grdAttachmentManagerRowUpdating" OnRowDeleting="grdAttachmentManagerRowDeleting" OnRowCancelingEdit="grdAttachmentManagerCancelCommand">
            <Columns>
                <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, AttachmentType %>">
                    <ItemTemplate><asp:Label ID="lblAttFI" runat="server" Text='<%# Eval("AttachmentFileInvoice") %>' /><asp:Button ID="btnDeleteAT" Text="<%$ Resources:SupplyTrack, Delete %>" runat="server" CommandName="Delete" ValidationGroup="AttachmentManager" /></ItemTemplate>
                    <FooterTemplate><asp:DropDownList ID="ddlAttachmentManager" runat="server" /><asp:Button ID="btnAddAT" Text="<%$ Resources:SupplyTrack, Add %>" runat="server" OnClick="On_clickBtnAddAT" ValidationGroup="AttachmentManager" /><asp:Button ID="btnApplyAT" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="On_clickBtnApplyAT" ValidationGroup="AttachmentManager" /><asp:Button ID="btnCancelAT" Text="<%$ Resources:SupplyTrack, Cancel %>" runat="server" CommandName="Cancel" ValidationGroup="AttachmentManager" /></FooterTemplate>
                </asp:TemplateField>
            </Columns>
        </asp:GridView>
    </td></tr></table>
    <table><tr id="ManagerReport" runat="server"><td>
        <asp:Label ID="lblSecReportes" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PedimentosReportDateType %>" /> <asp:DropDownList ID="ddlTipoFechaReportePedimentos" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, IntervaloReportePedimentos %>" /> <asp:DropDownList ID="ddlIntervaloReportePedimentos" runat="server" />
        <asp:Label ID="lblTipoFechaRemesas" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, RemittancesDateType %>" /> <asp:DropDownList ID="ddlTipoFechaRemesas" runat="server" />
        <asp:Label ID="lblIntervaloRemesas" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, IntervaloRemesas %>" /> <asp:DropDownList ID="ddlIntervaloRemesas" runat="server" />
        <asp:Label ID="Label15" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DeletedPedimentosDateTypeDefault %>" /> <asp:DropDownList ID="ddlPedimentosEliminadosDateTypeDefault" runat="server" />
        <asp:Label ID="Label16" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DeletedPedimentosIntervalDefault %>" /> <asp:DropDownList ID="ddlPedimentosEliminadosIntervalDefault" runat="server" />
        <asp:Label ID="lblIntervaloCompra" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, IntervaloCompra %>" /> <asp:DropDownList ID="ddlIntervaloCompra" runat="server" />
        <asp:Label ID="lblIntervaloVenta" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, IntervaloVenta %>" /> <asp:DropDownList ID="ddlIntervaloVenta" runat="server" />
        <asp:Label ID="lblTipoFechaActivosFijos" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, FixedAssetsDateType %>" /> <asp:DropDownList ID="ddlTipoFechaActivosFijos" runat="server" />
        <asp:Label ID="lblIntervaloActivosFijos" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, IntervalosActivosFijos %>" /> <asp:DropDownList ID="ddlIntervalosActivosFijos" runat="server" />
        <asp:Label ID="lblShowMessageOrderReport" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ShowMessageOrderReport %>" /> <asp:CheckBox ID="ckbShowMessageOrderReport" runat="server" />
        <asp:Label ID="lblIntervaloFPContribuciones" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, IntervaloFPContribuciones %>" /> <asp:DropDownList ID="ddlIntervaloFPContribuciones" runat="server" />
        <asp:Label ID="lblIntervalFPOContributions" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, IntervalFPOContributions %>" /> <asp:DropDownList ID="ddlIntervalFPOContributions" runat="server" />
        <asp:Label ID="lblSignificativeDifferenceLowerLimit" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SignificativeDifferenceLowerLimit %>" /> <asp:TextBox ID="txtSignificativeDifferenceLowerLimit" runat="server" />
        <asp:RegularExpressionValidator ID="revtxtSignificativeDifferenceLowerLimit" runat="server" ControlToValidate="txtSignificativeDifferenceLowerLimit" ValidationExpression="^-?\d+(\.\d+)?$" Text="*" ValidationGroup="ManagerReport" />
        <asp:Label ID="lblSignificativeDifferenceUpperLimite" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SignificativeDifferenceUpperLimit %>" /> <asp:TextBox ID="txtSignificativeDifferenceUpperLimit" runat="server" />
        <asp:RegularExpressionValidator ID="revtxtSignificativeDifferenceUpperLimit" runat="server" ControlToValidate="txtSignificativeDifferenceUpperLimit" ValidationExpression="^-?\d+(\.\d+)?$" Text="*" ValidationGroup="ManagerReport" />
        <asp:Button ID="btnAplicarConfiguracionReportes" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnAplicarConfiguracionReportes_Click" ValidationGroup="ManagerReport" />
    </td></tr></table>
    <table><tr id="ManualDischarges" runat="server"><td>
        <asp:Label ID="lblSecManualDischarges" runat="server" />
        <asp:Label ID="lblManualDichargesAutorized" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, OnlyAuthorizedManualDischarges %>" /> <asp:CheckBox ID="ChkManualDichargesAutorized" runat="server" />
        <asp:Button ID="btnAplicarConfiguracionDescargaManual" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnAplicarConfiguracionDescargaManual_Click" ValidationGroup="ManualDischarges" />
    </td></tr></table>
    <table><tr id="Tr5" runat="server"><td>
        <asp:Label ID="Label14" runat="server" />
        <asp:Label ID="lblAllowToExplode" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, AllowToExplode %>" /> <asp:CheckBox ID="ChkAllowToExplode" runat="server" />
        <asp:Label ID="lblExplodedPhysicalInventoryNotification" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ExplodedPhysicalInventoryNotification %>" /> <asp:TextBox ID="txtExplodedPhysicalInventoryNotification" runat="server" />
        <asp:Label ID="lblInventoryReportModelTypes" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InventoryReportModelTypes %>" /> <asp:TextBox ID="txtInventoryReportModelTypes" runat="server" />
        <asp:Button ID="btn_AllowToExplode" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btn_AllowToExplode_Click" ValidationGroup="AllowToExplode" />
    </td></tr></table>
    <table><tr id="InvoicesFees" runat="server"><td>
        <asp:Label ID="lblInvoicesFees" runat="server" />
        <asp:Label ID="lblCutoffDay" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CutoffDay %>" /> <asp:TextBox ID="txtCutoffDay" runat="server" />
        <asp:CompareValidator ID="cvCutoffDay" runat="server" ControlToValidate="txtCutoffDay" Operator="DataTypeCheck" Type="Integer" Text="*" ValidationGroup="InvoicesFees" />
        <asp:Label ID="lblNextCutoffDay" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, NextCutoffDay %>" /> <asp:TextBox ID="txtNextCutoffDay" runat="server" />
        <dramcale:Calendar ID="dteNextCutoffDay" runat="server" DatePickerMode="true" TextBoxId="txtNextCutoffDay" DateFormat="dd/MM/yyyy HH:mm" />
        <asp:Label ID="lblErrorInvoicesFees" runat="server" />
        <asp:Button ID="btnApplyInvoicesFees" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnApplyInvoicesFees_Click" ValidationGroup="InvoicesFees" />
    </td></tr></table>
    <table><tr id="Catalogs" runat="server"><td>
        <asp:Label ID="lblTitleCatalogs" runat="server" />
        <asp:Label ID="lblWeightMeasureUnits" runat="server" />
        <asp:TextBox ID="txtWeightMeasureUnits" runat="server" />
        <asp:Label ID="lblWeightMeasureUnitDefault" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, WeightMeasureUnitDefault %>" /> <asp:TextBox ID="txtWeightMeasureUnitDefault" runat="server" />
        <asp:Label ID="lblWeightMeasureUnitsMiligrams" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, WeightMeasureUnitsMilligrams %>" /> <asp:TextBox ID="txtWeightMeasureUnitsMiligrams" runat="server" />
        <asp:Label ID="lblWeightMeasureUnitsGrams" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, WeightMeasureUnitsGrams %>" /> <asp:TextBox ID="txtWeightMeasureUnitsGrams" runat="server" />
        <asp:Label ID="lblWeightMeasureUnitsTons" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, WeightMeasureUnitsTons %>" /> <asp:TextBox ID="txtWeightMeasureUnitsTons" runat="server" />
        <asp:Label ID="lblWeightMeasureUnitsPounds" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, WeightMeasureUnitsPounds %>" /> <asp:TextBox ID="txtWeightMeasureUnitsPounds" runat="server" />
        <asp:Label ID="lblWeightMeasureUnitsOunces" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, WeightMeasureUnitsOunces %>" /> <asp:TextBox ID="txtWeightMeasureUnitsOunces" runat="server" />
        <asp:Button ID="btnApplyCatalogs" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnApplyCatalogs_Click" ValidationGroup="Catalogs" />
    </td></tr></table>
    <table><tr id="Milestone" runat="server"><td>
        <asp:Label ID="lblTitleMilestones" runat="server" />
        <asp:Label ID="lblUserAutomaticEventTrigger" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, UserAutomaticEventTrigger %>" /> <uc:SupplyTrackAutoCompleteUserName ID="txtUserAutomaticEventTrigger" runat="server" WebServiceType="User" />
        <asp:Label ID="lblIdEntityAutomaticEventTrigger" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EntityAutomaticEventTrigger %>" /> <uc:SupplyTrackAutocompleteAdd ID="txtIdEntityAutomaticEventTrigger" runat="server" WebServiceType="AllEntities" />
        <asp:Label ID="lblAutomaticEventTriggerEnabled" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, AutomaticEventTriggerEnabled %>" /> <asp:CheckBox ID="ckbAutomaticEventTriggerEnabled" runat="server" />
        <asp:Label ID="lblPORequiredPOSent" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PORequiredPOSent %>" /> <asp:CheckBox ID="ckbPORequiredPOSent" runat="server" />
        <asp:Button ID="btnApplyMilestone" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnApplyMilestone_Click" ValidationGroup="Milestone" />
    </td></tr></table>
    <table><tr id="BillOfMaterials" runat="server"><td>
        <asp:Label ID="lblBillOfMaterials" runat="server" />
        <asp:Label ID="lblAcceptRepeatInCurrentBom" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, AcceptRepeatInCurrentBom %>" /> <asp:CheckBox ID="ckbAcceptRepeatInCurrentBom" runat="server" />
        <asp:Button ID="btnApplyBillOfMaterials" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnApplyBillOfMaterials_Click" ValidationGroup="BillOfMaterials" />
    </td></tr></table>
    <table><tr id="Orders" runat="server"><td>
        <asp:Label ID="lblOrdersTitle" runat="server" />
        <asp:Label ID="lblLongitudItemOrden" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, OrderItemLength %>" /> <asp:TextBox ID="txtLongitudItemOrden" runat="server" />
        <asp:RegularExpressionValidator ID="revtxtLongitudItemOrden" runat="server" ControlToValidate="txtLongitudItemOrden" ValidationExpression="^\d+$" Text="*" ValidationGroup="Orders" />
        <asp:Label ID="lblIncrementoItemOrden" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, IncrementoItemOrden %>" /> <asp:TextBox ID="txtIncrementoItemOrden" runat="server" />
        <asp:RegularExpressionValidator ID="revtxtIncrementoItemOrden" runat="server" ControlToValidate="txtIncrementoItemOrden" ValidationExpression="^\d+$" Text="*" ValidationGroup="Orders" />
        <asp:Label ID="lblEditOrder" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EditOrder %>" /> <asp:CheckBox ID="ckbEditOrder" runat="server" />
        <asp:Label ID="lblClosedOrderAsSpotBuy" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ClosedOrderAsSpotBuy %>" /> <asp:CheckBox ID="ckbClosedOrderAsSpotBuy" runat="server" />
        <asp:Label ID="lblUsingCostCenterWS" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, UsingCostCenterWS %>" /> <asp:CheckBox ID="ckbUsingCostCenterWS" runat="server" />
        <asp:Label ID="lblActiveCostCenter" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ActiveCostCenter %>" /> <asp:CheckBox ID="ckbActiveCostCenter" runat="server" />
        <asp:Label ID="lblDefaultEmailUserSAP" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DefaultEmailUserSAP %>" /> <asp:TextBox ID="txtDefaultEmailUserSAP" runat="server" />
        <asp:Label ID="lblUpdateOrderDetailItem" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, UpdateOrderDetailItem %>" /> <asp:CheckBox ID="ckbUpdateOrderDetailItem" runat="server" />
        <asp:Label ID="lblTransformationCurrentDateReviewDate" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TransformationCurrentDateReviewDate %>" /> <asp:CheckBox ID="ckbTransformationCurrentDateReviewDate" runat="server" />
        <asp:Label ID="lblMiscelaneousOrderQuantity" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, MiscelaneousOrderQuantity %>" /> <asp:TextBox ID="txtMiscelaneousOrderQuantity" runat="server" />
        <asp:Button ID="btnApplyOrder" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnApplyOrders_Click" ValidationGroup="Orders" />
    </td></tr></table>
    <table><tr id="Releases" runat="server"><td>
        <asp:Label ID="lblReleasesTitle" runat="server" />
        <asp:Label ID="lblDefaultCarrierOnRelease" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DefaultCarrierOnRelease %>" /> <asp:CheckBox ID="ckbDefaultCarrierOnRelease" runat="server" />
        <asp:Label ID="lblMostrarBotonCargarArchivo" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, MostrarBotonCargarArchivo %>" /> <asp:CheckBox ID="ckbMostrarBotonCargarArchivo" runat="server" />
        <asp:Label ID="lblAutoCreateReleaseOrderOpenPO" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, AutoCreateReleaseOrderOpenPO %>" /> <asp:CheckBox ID="ckbAutoCreateReleaseOrderOpenPO" runat="server" />
        <asp:Label ID="lblAutoConfirmReleaseOrder" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, AutoConfirmReleaseOrder %>" /> <asp:CheckBox ID="ckbAutoConfirmReleaseOrder" runat="server" />
        <asp:Label ID="lblAutoCreateInvoiceOfReleaseOrder" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, AutoCreateInvoiceOfReleaseOrder %>" /> <asp:CheckBox ID="ckbAutoCreateInvoiceOfReleaseOrder" runat="server" />
        <asp:Button ID="btnApplyReleases" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnApplyReleases_Click" ValidationGroup="Releases" />
    </td></tr></table>
    <table><tr id="Entities" runat="server"><td>
        <asp:Label ID="lblEntitiesTitle" runat="server" />
        <asp:Label ID="lblDefaultCarrierSite" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DefaultCarrierSite %>" /> <asp:CheckBox ID="ckbDefaultCarrierSite" runat="server" />
        <asp:Label ID="lblDefaultISOCity" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DefaultISOCity %>" /> <asp:TextBox ID="txtDefaultISOCity" runat="server" />
        <asp:Button ID="btnApplyEntities" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnApplyEntities_Click" ValidationGroup="Entities" />
    </td></tr></table>
    <table><tr id="EnterpriseResourcePlanning" runat="server"><td>
        <asp:Label ID="lblEnterpriseResourcePlanning" runat="server" />
        <asp:Label ID="lblERPEnable" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ERPEnable %>" /> <asp:CheckBox ID="ckbERPEnable" runat="server" />
        <asp:Button ID="btnEnterpriseResourcePlanningApply" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnEnterpriseResourcePlanning_Click" ValidationGroup="EnterpriseResourcePlanning" />
    </td></tr></table>
    <table><tr id="TransportDocument" runat="server"><td>
        <asp:Label ID="lblTransportDocumentTitle" runat="server" />
        <asp:Label ID="lblTransportType" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TransportType %>" /> <asp:TextBox ID="txtTransportType" runat="server" />
        <asp:Button ID="btnTransportDocumentApply" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnApplyTransportDocument_Click" ValidationGroup="TransportDocument" />
    </td></tr></table>
    <table><tr id="PortEntry" runat="server"><td>
        <asp:Label ID="lblPortEntryTitle" runat="server" />
        <asp:Label ID="lblDiscrepancia" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Discrepancy %>" /> <asp:RadioButtonList ID="rblDiscrepancia" runat="server"><asp:ListItem Value="Y" Text="<%$ Resources:SupplyTrack, Yes %>" /><asp:ListItem Value="N" Text="<%$ Resources:SupplyTrack, No %>" /></asp:RadioButtonList>
        <asp:Label ID="lblDocumentosXEnviar" runat="server" />
        <div id="div1" runat="server"></div>
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, AttachmentMerchandise %>" /> <asp:CheckBoxList ID="chkAttachmentMerchandise" runat="server" />
        <asp:Button ID="btnApplyPortEntry" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnApplyPortEntry_Click" ValidationGroup="PortEntry" />
    </td></tr></table>
    <table><tr id="Tr2" runat="server"><td>
        <asp:Label ID="lblTitle" runat="server" />
        <asp:Label ID="lblDocumentType" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DocumentType %>" /> <asp:DropDownList ID="ddlDocumentType" runat="server" AutoPostBack="true" OnSelectedIndexChanged="OnSelectedIndexChanged_ddlDocumentType" />
        <div id="divAttachments" runat="server"></div>
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, AttachmentType %>" /> <asp:CheckBoxList ID="chlAttachment" runat="server" />
        <asp:Button ID="btnApplyDocumentaryAudit" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnApplyDocumentaryAudit_Click" ValidationGroup="DocumentaryAudit" />
    </td></tr></table>
    <table><tr id="tr3" runat="server"><td>
        <asp:Label ID="Label7" runat="server" />
        <asp:Label ID="Label8" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, LastCargoOrderScan %>" /> <asp:TextBox ID="txtLastCargoOrderScan" runat="server" />
        <asp:Label ID="Label9" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TimeRefreshCOM %>" /> <asp:TextBox ID="txtTimeRefreshCOM" runat="server" />
        <asp:Button ID="btnApplyCargoOrder" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnApplyCargoOrder_Click" ValidationGroup="CargoOrder" />
    </td></tr></table>
    <table><tr id="tr4" runat="server"><td>
        <asp:Label ID="Label10" runat="server" />
        <asp:Label ID="Label11" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InvoiceType %>" /> <asp:DropDownList ID="ddlTipoFactura" runat="server" />
        <asp:Label ID="Label17" runat="server" />
        <webc:DropDownListEx ID="cmbIncoterm" runat="server" />
        <asp:Label ID="Label18" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, StateIndicatorDMLI %>" /> <asp:RadioButtonList ID="rblIndicadorEstadoDMLI" runat="server"><asp:ListItem Value="O" /><asp:ListItem Value="F" /></asp:RadioButtonList>
        <asp:Label ID="Label19" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, StatusDMLI %>" /> <asp:RadioButtonList ID="rblEstatusDMLI" runat="server"><asp:ListItem Value="1" /><asp:ListItem Value="2" /><asp:ListItem Value="3" /></asp:RadioButtonList>
        <asp:Button ID="btnApplyDMLInvoice" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnApplyDMLInvoice_Click" ValidationGroup="DMLInvoice" />
    </td></tr></table>
    <table><tr id="tr6" runat="server"><td>
        <asp:Label ID="lblDMLFacturaPedimentoA24" runat="server" />
        <asp:Label ID="lblTipoFacturaA24" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InvoiceType %>" /> <asp:DropDownList ID="ddlTipoFacturaA24" runat="server" />
        <asp:Label ID="lblFactorMonedaA24" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CurrencyFactor %>" /> <asp:TextBox ID="txtFactorMonedaA24" runat="server" />
        <asp:Label ID="lblFormaPago" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PaymentForm %>" /> <asp:DropDownList ID="ddlFormaPagoA24" runat="server" />
        <asp:Label ID="lblEmailA24" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EMail %>" /> <asp:TextBox ID="txtEmailA24" runat="server" />
        <asp:RegularExpressionValidator ID="revEmailA24" runat="server" ControlToValidate="txtEmailA24" ValidationExpression="^[A-Za-z0-9](([_\.\-]?[a-zA-Z0-9]+)*)@([A-Za-z0-9]+)(([\.\-]?[a-zA-Z0-9]+)*)\.([A-Za-z]{2,})$" Text="*" ValidationGroup="A24" />
        <asp:Label ID="lblIndicadorEstadoA24" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, StateIndicatorA24 %>" /> <asp:RadioButtonList ID="rblIndicadoEstadoA24" runat="server"><asp:ListItem Value="O" /><asp:ListItem Value="F" /></asp:RadioButtonList>
        <asp:Label ID="lblEstatusA24" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Status %>" /> <asp:RadioButtonList ID="rblEstatusA24" runat="server"><asp:ListItem Value="1" /><asp:ListItem Value="2" /><asp:ListItem Value="3" /></asp:RadioButtonList>
        <asp:Label ID="lblEntradaSalidaA24" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EntryExitEntity %>" /> <uc:SupplyTrackAutocompleteAdd ID="txtEntradaSalidaA24" runat="server" WebServiceType="AllEntities" />
        <asp:Label ID="lblSubtituloFacturaPedimentoA242" runat="server" />
        <asp:Label ID="lblRelationshipA24" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Relationship %>" /> <asp:RadioButtonList ID="rblRelationshipA24" runat="server"><asp:ListItem Value="1" Text="<%$ Resources:SupplyTrack, Yes %>" /><asp:ListItem Value="0" Text="<%$ Resources:SupplyTrack, No %>" /></asp:RadioButtonList>
        <asp:Button ID="btnApplyA24" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnApplyA24_Click" ValidationGroup="A24" />
    </td></tr></table>
    <table><tr id="trValueManifest" runat="server"><td>
        <asp:Label ID="lblValueManifest" runat="server" />
        <asp:Label ID="lblVMContingencia" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, VMContingency %>" /> <asp:CheckBox ID="chkVMContingencia" runat="server" />
        <asp:Button ID="btnValueManifestApply" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnValueManifestApply_Click" ValidationGroup="ValueManifest" />
    </td></tr></table>
    <table><tr id="tr7" runat="server"><td>
        <asp:Label ID="lblDuplicarPedimentos" runat="server" />
        <asp:Label ID="lblActivarDuplicar" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ActivateDuplicatePedimentos %>" /> <asp:CheckBox ID="chkActivarDuplicar" runat="server" />
        <asp:Label ID="lblListaPatentesDuplicar" runat="server" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PatentsToDuplicate %>" /> <asp:TextBox ID="txtListaDePatentesDuplicar" runat="server" />
        <asp:Button ID="btnApplyDuplicar" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnApplyDuplicar_Click" ValidationGroup="DuplicarPedimentos" />
        <asp:CheckBox ID="chkUsingSTTASCertificateOfOrigin" runat="server" Visible="false" />
        <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, UsingSELVIRIXMasterInterface %>" /> <asp:CheckBox ID="chkUsingSELVIRIXMasterInterface" runat="server" />
    </td></tr></table>
</asp:Content>
