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
        <asp:DropDownList ID="ddlLimitDay" runat="server" />
        <asp:Label ID="lblCostCenter" runat="server" />
        <asp:DropDownList ID="ddlCostCenter" runat="server" />
        <asp:GridView ID="grdCostCenter" runat="server" AutoGenerateColumns="false" AllowPaging="true" OnPageIndexChanging="grdCostCenter_PageIndexChanging" OnSelectedIndexChanged="grdCostCenter_SelectedIndexChanged">
            <Columns>
                <asp:CommandField ShowSelectButton="true" />
                <asp:TemplateField><ItemTemplate><asp:CheckBox ID="cbDelete" runat="server" /><asp:Label ID="lblIdCostCenter" runat="server" Text='<%# Eval("IdCostCenter") %>' /></ItemTemplate></asp:TemplateField>
                <asp:BoundField DataField="LimitMonth" />
                <asp:BoundField DataField="LimitDay" />
                <asp:BoundField DataField="CostCenterNumber" />
            </Columns>
        </asp:GridView>
        <asp:Button ID="btnNewFiscalClosing" runat="server" OnClick="btnNewFiscalClosing_Click" />
        <asp:Button ID="btnApplyFiscalClosing" runat="server" OnClick="btnApplyFiscalClosing_Click" />
    </td></tr></table>
    <table><tr id="trTolerances" runat="server"><td>
        <asp:Label ID="lblTolerances" runat="server" />
        <asp:Label ID="lblQtyTolerance" runat="server" />
        <asp:TextBox ID="txtQtyTolerance" runat="server" />
        <asp:Button ID="btnApplyQuantity" runat="server" OnClick="btnApplyQuantity_Click" />
        <asp:Label ID="lblPriceTolerance" runat="server" />
        <asp:TextBox ID="txtPriceTolerance" runat="server" />
        <asp:Label ID="lblCurrency" runat="server" />
        <asp:DropDownList ID="ddlCurrency" runat="server" />
        <asp:GridView ID="grdTolerances" runat="server" AutoGenerateColumns="false" AllowPaging="true" OnPageIndexChanging="grdTolerances_PageIndexChanging" OnSelectedIndexChanged="grdTolerances_SelectedIndexChanged">
            <Columns>
                <asp:CommandField ShowSelectButton="true" />
                <asp:TemplateField><ItemTemplate><asp:CheckBox ID="cbDelete" runat="server" /><asp:Label ID="lblIdCurrency" runat="server" Text='<%# Eval("IdCurrency") %>' /></ItemTemplate></asp:TemplateField>
                <asp:BoundField DataField="TolerancePriceValue" />
                <asp:BoundField DataField="CurrencyName" />
            </Columns>
        </asp:GridView>
        <asp:Button ID="btnNewTolerances" runat="server" OnClick="btnNewTolerances_Click" />
        <asp:Button ID="btnApplyTolerances" runat="server" OnClick="btnApplyTolerances_Click" />
    </td></tr></table>
    <table><tr id="trNotifications" runat="server"><td>
        <asp:Label ID="Label1" runat="server" />
        <asp:Label ID="lblPreSubjectText" runat="server" />
        <asp:TextBox ID="txtPreSubjectText" runat="server" />
        <asp:Label ID="lblDaysNotificationCloseYear" runat="server" />
        <asp:TextBox ID="txtDaysNotificationCloseYear" runat="server" />
        <asp:Label ID="lblSendNotification" runat="server" />
        <asp:CheckBox ID="chkSendSuccessNotification" runat="server" />
        <asp:Button ID="btnApply" runat="server" OnClick="btnApply_Click" />
    </td></tr></table>
    <table><tr id="trDischargeScenario" runat="server"><td>
        <asp:Label ID="lblDischargeScenario" runat="server" />
        <asp:Label ID="lblEnabled" runat="server" />
        <asp:CheckBox ID="chkEnabled" runat="server" />
        <asp:Label ID="lblSelectScenario" runat="server" />
        <asp:DropDownList ID="ddlScenario" runat="server" />
        <asp:Label ID="lblDischargeOnWSTransference" runat="server" />
        <asp:CheckBox ID="ckbDischargeOnWSTransference" runat="server" />
        <asp:Label ID="lblEnabledDischarges" runat="server" />
        <asp:CheckBox ID="chkEnabledDischarges" runat="server" />
        <asp:Label ID="lblConsiderProcurementType" runat="server" />
        <asp:CheckBox ID="chkConsiderProcurementType" runat="server" />
        <asp:Button ID="btnApplyScenario" runat="server" OnClick="btnApplyScenario_Click" />
    </td></tr></table>
    <table><tr id="trUSAShipment" runat="server"><td>
        <asp:Label ID="lblUSAShipment" runat="server" />
        <asp:Label ID="lblDefaultEntryPortIMP" runat="server" />
        <asp:DropDownList ID="ddlDefaultEntryPortIMP" runat="server" />
        <asp:Label ID="lblDefaultEntryPortExp" runat="server" />
        <asp:DropDownList ID="ddlDefaultEntryPortEXP" runat="server" />
        <asp:Label ID="lblDefaultArrivalPortIMP" runat="server" />
        <asp:DropDownList ID="ddlDefaultArrivalPortIMP" runat="server" />
        <asp:Label ID="lblDefaultArrivalPortEXP" runat="server" />
        <asp:DropDownList ID="ddlDefaultArrivalPortEXP" runat="server" />
        <asp:Label ID="lblDefaultLadingPortIMP" runat="server" />
        <asp:DropDownList ID="ddlDefaultLadingPortIMP" runat="server" />
        <asp:Label ID="lblDefaultLadingPortEXP" runat="server" />
        <asp:DropDownList ID="ddlDefaultLadingPortEXP" runat="server" />
        <asp:Label ID="lblDefaultInvoiceTypeIMP" runat="server" />
        <asp:DropDownList ID="ddlDefaultInvoiceTypeIMP" runat="server" />
        <asp:Label ID="lblDefaultInvoiceTypeEXP" runat="server" />
        <asp:DropDownList ID="ddlDefaultInvoiceTypeEXP" runat="server" />
        <asp:Label ID="lblDefaultDestinationPortIMP" runat="server" />
        <asp:DropDownList ID="ddlDefaultDestinationPortIMP" runat="server" />
        <asp:Label ID="lblDefaultDestinationPortEXP" runat="server" />
        <asp:DropDownList ID="ddlDefaultDestinationPortEXP" runat="server" />
        <asp:Label ID="lblDefaultEntryTypeIMP" runat="server" />
        <asp:DropDownList ID="ddlDefaultEntryTypeIMP" runat="server" />
        <asp:Label ID="lblDefaultEntryTypeEXP" runat="server" />
        <asp:DropDownList ID="ddlDefaultEntryTypeEXP" runat="server" />
        <asp:Label ID="lblConsigneeIdEntidad_Imp" runat="server" />
        <uc:SupplyTrackAutocompleteAdd ID="txtConsigneeIdEntidad_Imp" runat="server" WebServiceType="Consignee" />
        <asp:Label ID="lblConsigneeIdEntidad_Exp" runat="server" />
        <uc:SupplyTrackAutocompleteAdd ID="txtConsigneeIdEntidad_Exp" runat="server" WebServiceType="Consignee" />
        <asp:Label ID="lblDefaultPersonInChargeIMP" runat="server" />
        <asp:TextBox ID="txtPersonInChargeIMP" runat="server" />
        <asp:Label ID="lblDefaultPersonInChargeEXP" runat="server" />
        <asp:TextBox ID="txtPersonInChargeEXP" runat="server" />
        <asp:Label ID="lblPreparerSCAC" runat="server" />
        <asp:TextBox ID="txtPreparerSCAC" runat="server" />
        <asp:Button ID="btnApplyUSAShipment" runat="server" OnClick="btnApplyUSAShipmen_Click" />
    </td></tr></table>
    <table><tr id="trMainx30" runat="server"><td>
        <asp:Label ID="lblMainx30" runat="server" />
        <asp:Label ID="lblAmainx30" runat="server" />
        <asp:TextBox ID="txtAmainx30" runat="server" />
        <asp:Label ID="lblHeaderData" runat="server" />
        <asp:TextBox ID="txtHeaderData" runat="server" />
        <asp:Label ID="lblFooterData" runat="server" />
        <asp:TextBox ID="txtFooterData" runat="server" />
        <asp:Label ID="lblPersonInChargeShipment" runat="server" />
        <asp:TextBox ID="txtPersonInChargeShipment" runat="server" />
        <asp:Label ID="lblIRS" runat="server" />
        <asp:TextBox ID="txtIRS" runat="server" />
        <asp:Label ID="lblSenderCodeImp" runat="server" />
        <asp:TextBox ID="txtSenderCodeImp" runat="server" />
        <asp:Label ID="lblSenderCodeExp" runat="server" />
        <asp:TextBox ID="txtSenderCodeExp" runat="server" />
        <asp:Label ID="lblPasswordImp" runat="server" />
        <asp:TextBox ID="txtPasswordImp" runat="server" />
        <asp:Label ID="lblPasswordExp" runat="server" />
        <asp:TextBox ID="txtPasswordExp" runat="server" />
        <asp:Label ID="lblClientCodeImp" runat="server" />
        <asp:TextBox ID="txtClientCodeImp" runat="server" />
        <asp:Label ID="lblClientCodeExp" runat="server" />
        <asp:TextBox ID="txtClientCodeExp" runat="server" />
        <asp:Label ID="lblSHIP_MANF_ID_IMP" runat="server" />
        <asp:TextBox ID="txtSHIP_MANF_ID_IMP" runat="server" />
        <asp:Label ID="lblSHIP_MANF_ID_EXP" runat="server" />
        <asp:TextBox ID="txtSHIP_MANF_ID_EXP" runat="server" />
        <asp:Label ID="lblSoftwareCode" runat="server" />
        <asp:TextBox ID="txtSoftwareCode" runat="server" />
        <asp:Label ID="lblCertifiedCompanyCode" runat="server" />
        <asp:TextBox ID="txtCertifiedCompanyCode" runat="server" />
        <asp:Label ID="lblFTP_URL_DownloadMAINX30" runat="server" />
        <asp:TextBox ID="txtFTP_URL_DownloadMAINX30" runat="server" />
        <asp:Label ID="lblFTP_URL_UploadMAINX30" runat="server" />
        <asp:TextBox ID="txtFTP_URL_UploadMAINX30" runat="server" />
        <asp:Label ID="lblDownloadUseSFTP_MAINX30" runat="server" />
        <asp:CheckBox ID="ckbDownloadUseSFTP_MAINX30" runat="server" />
        <asp:Label ID="lblUploadUseFTP_MAINX30" runat="server" />
        <asp:CheckBox ID="ckbUploadUseFTP_MAINX30" runat="server" />
        <asp:Label ID="lblFTPUserMAINX30" runat="server" />
        <asp:TextBox ID="txtFTPUserMAINX30" runat="server" />
        <asp:Label ID="lblFTPPasswordMAINX30" runat="server" />
        <asp:TextBox ID="txtFTPPasswordMAINX30" runat="server" />
        <asp:Label ID="lblWordReferenceEntryNumber" runat="server" />
        <asp:TextBox ID="txtWordReferenceEntryNumber" runat="server" />
        <asp:Label ID="lblWordReferenceInvoiceNumber" runat="server" />
        <asp:TextBox ID="txtWordReferenceInvoiceNumber" runat="server" />
        <asp:Label ID="lblWordReferenceITN" runat="server" />
        <asp:TextBox ID="txtWordReferenceITN" runat="server" />
        <asp:Label ID="lblITNResponseFileExtension" runat="server" />
        <asp:TextBox ID="txtITNResponseFileExtension" runat="server" />
        <asp:Button ID="btnApplyMainx30" runat="server" OnClick="btnApplyMainx30_Click" />
    </td></tr></table>
    <table><tr id="XMLFileITNConfig" runat="server"><td>
        <asp:Label ID="lblXMLITN" runat="server" />
        <asp:Label ID="lblExportadorELLETEC" runat="server" />
        <asp:TextBox ID="txtExportadorELLETEC" runat="server" />
        <asp:Label ID="lblProveedorSW" runat="server" />
        <asp:TextBox ID="txtProveedorSW" runat="server" />
        <asp:Label ID="lblModulo" runat="server" />
        <asp:TextBox ID="txtModulo" runat="server" />
        <asp:Label ID="lblVersion" runat="server" />
        <asp:TextBox ID="txtVersion" runat="server" />
        <asp:Label ID="lblAccion" runat="server" />
        <asp:TextBox ID="txtAccion" runat="server" />
        <asp:Label ID="lblAsuntoEMailDefault" runat="server" />
        <asp:TextBox ID="txtAsuntoEMailDefault" runat="server" />
        <asp:Label ID="lblEMailBodyDefault" runat="server" />
        <asp:TextBox ID="txtEMailBodyDefault" runat="server" />
        <asp:Label ID="lblCorreosDefault" runat="server" />
        <asp:TextBox ID="txtCorreosDefault" runat="server" />
        <asp:Label ID="lblSelectContainer" runat="server" />
        <asp:CheckBox ID="chkSelectContainer" runat="server" />
        <asp:Button ID="btnAplicarELLETEC" runat="server" OnClick="btnApplicarELLETEC_Click" />
    </td></tr></table>
    <table><tr id="XMLRBSFileITNConfig" runat="server"><td>
        <asp:Label ID="lblXMLRBS" runat="server" />
        <asp:Label ID="lblExporterRBS" runat="server" />
        <asp:TextBox ID="txtExporterRBS" runat="server" />
        <asp:Label ID="lblSWSupplierRBS" runat="server" />
        <asp:TextBox ID="txtSWSupplierRBS" runat="server" />
        <asp:Label ID="lblModuloRBS" runat="server" />
        <asp:TextBox ID="txtModuloRBS" runat="server" />
        <asp:Label ID="lblVersionRBS" runat="server" />
        <asp:TextBox ID="txtVersionRBS" runat="server" />
        <asp:Label ID="Label22" runat="server" />
        <asp:TextBox ID="txtActionRBS" runat="server" />
        <asp:Label ID="lblAsuntoEMailDefaultRBS" runat="server" />
        <asp:TextBox ID="txtAsuntoEMailDefaultRBS" runat="server" />
        <asp:Label ID="lblEMailBodyDefaultRBS" runat="server" />
        <asp:TextBox ID="txtEMailBodyDefaultRBS" runat="server" />
        <asp:Label ID="lblCorreosDefaultRBS" runat="server" />
        <asp:TextBox ID="txtCorreosDefaultRBS" runat="server" />
        <asp:Label ID="lblSelectContainerRBS" runat="server" />
        <asp:CheckBox ID="chkSelectContainerRBS" runat="server" />
        <asp:Button ID="btnApplyRBS" runat="server" OnClick="btnApplyRBS_Click" />
    </td></tr></table>
    <table><tr id="trInvoices" runat="server"><td>
        <asp:Label ID="lblInvoices" runat="server" />
        <asp:Label ID="lblIdCurrency" runat="server" />
        <asp:DropDownList ID="ddlCurrencyInvoice" runat="server" />
        <asp:Label ID="lblDefaultCarrier" runat="server" />
        <uc:SupplyTrackAutocompleteAdd ID="txtDefaultCarrierInvoice" runat="server" WebServiceType="Carrier" />
        <asp:Label ID="lblIdIncoterm" runat="server" />
        <asp:DropDownList ID="ddlIdIncoterm" runat="server" />
        <asp:Label ID="lblExchangeRateCurrency" runat="server" />
        <asp:DropDownList ID="ddlExchangeRateCurrency" runat="server" />
        <asp:Label ID="lblIdPaymentTerms" runat="server" />
        <asp:DropDownList ID="ddlPaymentTerms" runat="server" />
        <asp:Label ID="lblHideMXNCurrency" runat="server" />
        <asp:CheckBox ID="chkHideMXNCurrency" runat="server" />
        <asp:Label ID="lblShowBehalfTo" runat="server" />
        <asp:CheckBox ID="chkShowBehalfTo" runat="server" />
        <asp:Label ID="lblEnableCOVEByDetail" runat="server" />
        <asp:CheckBox ID="chkEnableCOVEByDetail" runat="server" />
        <asp:Label ID="lblAutoGenerateInvoiceType" runat="server" />
        <asp:CheckBox ID="chkAutoGenerateInvoiceType" runat="server" />
        <asp:Label ID="lblIsUsingSTTASPartMasterInterface" runat="server" />
        <asp:CheckBox ID="chkIsUsingSTTASPartMasterInterface" runat="server" />
        <asp:Label ID="lblSTTASMasterInterfaceCulture" runat="server" />
        <asp:DropDownList ID="ddlSTTASMasterInterfaceCulture" runat="server"><asp:ListItem Value="es-MX" /><asp:ListItem Value="en-US" /></asp:DropDownList>
        <asp:Label ID="lblInvoiceDeliveryIndicadorEstado" runat="server" />
        <asp:RadioButtonList ID="rdbInvoiceDeliveryIndicadorEstado" runat="server"><asp:ListItem Value="O" /><asp:ListItem Value="F" /></asp:RadioButtonList>
        <asp:Label ID="lblInvoiceDeliveryStatus" runat="server" />
        <asp:RadioButtonList ID="rdbInvoiceDeliveryStatus" runat="server"><asp:ListItem Value="1" /><asp:ListItem Value="2" /><asp:ListItem Value="3" /></asp:RadioButtonList>
        <asp:Label ID="lblInvoiceLayoutStatusIndicator" runat="server" />
        <asp:RadioButtonList ID="rdlInvoiceDMLStateIndicator" runat="server"><asp:ListItem Value="O" /><asp:ListItem Value="F" /></asp:RadioButtonList>
        <asp:Label ID="lblInvoiceLayoutStatus" runat="server" />
        <asp:RadioButtonList ID="rdlInvoiceDMLStatus" runat="server"><asp:ListItem Value="1" /><asp:ListItem Value="2" /><asp:ListItem Value="3" /></asp:RadioButtonList>
        <asp:Label ID="Label4" runat="server" />
        <asp:RadioButtonList ID="rdlMaterialType" runat="server"><asp:ListItem Value="M" /><asp:ListItem Value="P" /></asp:RadioButtonList>
        <asp:Label ID="lblCalculateWeightBulks" runat="server" />
        <asp:CheckBox ID="chkCalculateWeightBulks" runat="server" />
        <asp:Label ID="lblPrecisionNetWeight" runat="server" />
        <asp:TextBox ID="txtPrecisionNetWeight" runat="server" />
        <asp:RegularExpressionValidator ID="regTxtPrecisionNetWeight" runat="server" ControlToValidate="txtPrecisionNetWeight" />
        <asp:Label ID="lblToleranceNetWeight" runat="server" />
        <asp:TextBox ID="txtToleranceNetWeight" runat="server" />
        <asp:RegularExpressionValidator ID="regTxtToleranceNetWeight" runat="server" ControlToValidate="txtToleranceNetWeight" />
        <asp:Label ID="lblShowWeightAs" runat="server" />
        <asp:RadioButtonList ID="rblShowWeightAs" runat="server"><asp:ListItem Value="N" /><asp:ListItem Value="Q" /></asp:RadioButtonList>
        <asp:Label ID="lblZeroUnitaryPrice" runat="server" />
        <asp:CheckBox ID="chkZeroUnitaryPrice" runat="server" />
        <asp:Label ID="lblDisplayCOOColumn" runat="server" />
        <asp:CheckBox ID="chkDisplayCOOColumn" runat="server" />
        <asp:Label ID="lblDisplayItemCategoryColumn" runat="server" />
        <asp:CheckBox ID="chkDisplayItemCategoryColumn" runat="server" />
        <asp:Label ID="lblGetPartNumber" runat="server" />
        <asp:CheckBox ID="cbGetPartNumber" runat="server" />
        <asp:Label ID="lblIgnoreAuthorizeInvoices" runat="server" />
        <asp:CheckBox ID="chkIgnoreAuthorizeInvoices" runat="server" />
        <asp:Label ID="lblInvoicePrefix" runat="server" />
        <asp:TextBox ID="txtInvoicePrefix" runat="server" />
        <asp:Label ID="lblAllowInvoiceDetailsNotLinkedToReleaseEvent" runat="server" />
        <asp:CheckBox ID="ckbAllowInvoiceDetailsNotLinkedToReleaseEvent" runat="server" />
        <asp:Label ID="lblAllowInsertEmptyRelease" runat="server" />
        <asp:CheckBox ID="ckbAllowInsertEmptyRelease" runat="server" />
        <asp:Label ID="lblInvoiceCreatePrePackingList" runat="server" />
        <asp:CheckBox ID="ckbInvoiceCreatePrePackingList" runat="server" />
        <asp:Label ID="lblPrefijoReleaseBase" runat="server" />
        <asp:TextBox ID="txtPrefijoReleaseBase" runat="server" />
        <asp:Label ID="lblCreatePackingListOnInvoice" runat="server" />
        <asp:CheckBox ID="ckbCreatePackingListOnInvoice" runat="server" />
        <asp:Label ID="lblAutoCreateInvoiceOfOrder" runat="server" />
        <asp:CheckBox ID="ckbAutoCreateInvoiceOfOrder" runat="server" />
        <asp:Label ID="lblAddPartXSupplierInvoice" runat="server" />
        <asp:CheckBox ID="ckbAddPartXSupplierInvoice" runat="server" />
        <asp:Label ID="lblValidateSupplierCustomerMiscelaneousInvoice" runat="server" />
        <asp:CheckBox ID="ckbValidateSupplierCustomerMiscelaneousInvoice" runat="server" />
        <asp:Label ID="lblCalculateAmount" runat="server" />
        <asp:CheckBox ID="chkCalculateAmout" runat="server" />
        <asp:Button ID="btnApplyInvoice" runat="server" OnClick="btnApplyInvoice_Click" />
    </td></tr></table>
    <table><tr id="trNorthbound" runat="server"><td>
        <asp:Label ID="lblNorthbound" runat="server" />
        <asp:Label ID="lblDefaultSeller" runat="server" />
        <uc:SupplyTrackAutocompleteAdd ID="txtAutoCompSeller" runat="server" WebServiceType="UsersUserName" />
        <asp:Label ID="lblIdCustomerLocationDefault" runat="server" />
        <uc:SupplyTrackAutocompleteAdd ID="txtCustomerLocationDefault" runat="server" WebServiceType="CustomerLocation" />
        <asp:Label ID="lblIdCurrencyNorthbound" runat="server" />
        <asp:DropDownList ID="ddlIdCurrencyNorthbound" runat="server" />
        <asp:Label ID="lblIdPortLocationSalesInvoiceDefault" runat="server" />
        <uc:SupplyTrackAutocompleteAdd ID="txtIdPortLocationSalesInvoiceDefault" runat="server" WebServiceType="Locations" />
        <asp:Label ID="lblSetOriginalDestination" runat="server" />
        <asp:CheckBox ID="chkSetOriginalDestination" runat="server" />
        <asp:Label ID="lblFullSalesInvoiceFormatDefault" runat="server" />
        <asp:CheckBox ID="chkFullSalesInvoiceFormatDefault" runat="server" />
        <asp:Label ID="lblUSMEXSalesInvoiceDefault" runat="server" />
        <asp:CheckBox ID="chkUSMEXSalesInvoiceDefault" runat="server" />
        <asp:Label ID="lblDefaultCustomerOrder" runat="server" />
        <uc:SupplyTrackAutocompleteAdd ID="txtIdDefaultCustomerOrder" runat="server" WebServiceType="Customer" />
        <asp:Label ID="lblAuthorizeAutomaticallySalesInvoicesIgnoreException" runat="server" />
        <asp:CheckBox ID="chkAuthorizeAutomaticallySalesInvoicesIgnoreException" runat="server" />
        <asp:Label ID="lblShowDialogCreatePrePackingSalesInvoices" runat="server" />
        <asp:CheckBox ID="chkShowDialogCreatePrePackingSalesInvoices" runat="server" />
        <asp:Label ID="Label6" runat="server" />
        <asp:CheckBox ID="chkValidationSICustomBrokerLocation" runat="server" />
        <asp:Label ID="lblShowDialogtoUpdateHTSCodeSale" runat="server" />
        <asp:CheckBox ID="chkShowDialogtoUpdateHTSCodeSale" runat="server" />
        <asp:Label ID="lblCompanyShipperDefault" runat="server" />
        <asp:TextBox ID="txtAutoBehalfCompany" runat="server" />
        <asp:HiddenField ID="hdnIdCompanyShipper" runat="server" />
        <asp:Label ID="lblDefaultInvoiceTemplateSale" runat="server" />
        <asp:DropDownList ID="ddlDefaultInvoiceTemplateSale" runat="server" />
        <asp:Label ID="lblShowAutogenerateSaleInvoiceNumberLite" runat="server" />
        <asp:CheckBox ID="chkShowAutogenerateSaleInvoiceNumberLite" runat="server" />
        <asp:Label ID="lblAutogenerateSaleInvoiceNumberLite" runat="server" />
        <asp:CheckBox ID="chkAutogenerateSaleInvoiceNumberLite" runat="server" />
        <asp:Label ID="lblTemporarySaleInvoice" runat="server" />
        <asp:CheckBox ID="ckbTemporarySaleInvoice" runat="server" />
        <asp:Label ID="lblCreateWSSalesInvoiceOpen" runat="server" />
        <asp:CheckBox ID="ckbCreateWSSalesInvoiceOpen" runat="server" />
        <asp:Label ID="lblUpdateSaleInvoiceItem" runat="server" />
        <asp:CheckBox ID="ckbUpdateSaleInvoiceItem" runat="server" />
        <asp:Label ID="lblGenerarListaEmpaqueVenta" runat="server" />
        <asp:CheckBox ID="chkGenerarListaEmpaqueVenta" runat="server" />
        <asp:Label ID="lblGenerarFormatoVirtualVenta" runat="server" />
        <asp:CheckBox ID="chkGenerarFormatoVirtualVenta" runat="server" />
        <asp:Label ID="lblGenerarFormatoMXVenta" runat="server" />
        <asp:CheckBox ID="chkGenerarFormatoMXVenta" runat="server" />
        <asp:Button ID="btnApplyNorthbound" runat="server" OnClick="btnApplyNorthbound_Click" />
    </td></tr></table>
    <table><tr id="trSouthbound" runat="server"><td>
        <asp:Label ID="lblSouthbound" runat="server" />
        <asp:Label ID="lblDefaultBuyer" runat="server" />
        <uc:SupplyTrackAutocompleteAdd ID="txtAutoCompBuyer" runat="server" WebServiceType="UsersUserName" />
        <asp:Label ID="lblIdSupplierLocationDefault" runat="server" />
        <uc:SupplyTrackAutocompleteAdd ID="txtIdSupplierLocationDefault" runat="server" WebServiceType="SupplierLocations" />
        <asp:Label ID="lblUbicacionDefaultCrossDock" runat="server" />
        <uc:SupplyTrackAutocompleteAdd ID="txtUbicacionDefaultCrossDock" runat="server" WebServiceType="Locations" />
        <asp:Label ID="lblIdPortLocationPurchaseInvoiceDefault" runat="server" />
        <uc:SupplyTrackAutocompleteAdd ID="txtIdPortLocationPurchaseInvoiceDefault" runat="server" WebServiceType="Locations" />
        <asp:Label ID="lblCrossDockCustomer" runat="server" />
        <uc:SupplyTrackAutocompleteAdd ID="txtCrossDockCustomer" runat="server" WebServiceType="Customer" />
        <asp:Label ID="lblPackagePercentWeight" runat="server" />
        <asp:TextBox ID="txtPackagePercentWeight" runat="server" />
        <asp:Label ID="lblEventCancellationTime" runat="server" />
        <asp:TextBox ID="txtEventCancellationTime" runat="server" />
        <asp:Label ID="lblPOShipToCompany" runat="server" />
        <asp:CheckBox ID="chkPOShipToCompany" runat="server" />
        <asp:Label ID="lblUSMEXPurchaseInvoiceDefault" runat="server" />
        <asp:CheckBox ID="chkUSMEXPurchaseInvoiceDefault" runat="server" />
        <asp:Label ID="lblFullPurchaseInvoiceFormatDefault" runat="server" />
        <asp:CheckBox ID="chkFullPurchaseInvoiceFormatDefault" runat="server" />
        <asp:Label ID="lblAuthorizeAutomaticallyPurchasesInvoicesIgnoreException" runat="server" />
        <asp:CheckBox ID="chkAuthorizeAutomaticallyPurchasesInvoicesIgnoreException" runat="server" />
        <asp:Label ID="lblDefaultSupplierOrder" runat="server" />
        <uc:SupplyTrackAutocompleteAdd ID="txtIdDefaultSupplierOrder" runat="server" WebServiceType="Supplier" />
        <asp:Label ID="lblShowDialogFolios" runat="server" />
        <asp:CheckBox ID="chkShowDialogFolios" runat="server" />
        <asp:Label ID="lblShowDialogCreatePrePackingPurchasesInvoices" runat="server" />
        <asp:CheckBox ID="chkShowDialogCreatePrePackingPurchasesInvoices" runat="server" />
        <asp:Label ID="lblShowDialogLoadFile" runat="server" />
        <asp:CheckBox ID="chkShowDialogLoadFile" runat="server" />
        <asp:Label ID="Label5" runat="server" />
        <asp:CheckBox ID="chkValidationPICustomBrokerLocation" runat="server" />
        <asp:Label ID="lblDefaultInvoiceTemplatePurchase" runat="server" />
        <asp:DropDownList ID="ddlDefaultInvoiceTemplatePurchase" runat="server" />
        <asp:Label ID="lblCompanyReceiverDefault" runat="server" />
        <asp:TextBox ID="txtAutoDeliverTo" runat="server" />
        <asp:HiddenField ID="hdnDeliverTo" runat="server" />
        <asp:Label ID="lblShowDialogtoUpdateHTSCodePurchase" runat="server" />
        <asp:CheckBox ID="chkShowDialogtoUpdateHTSCodePurchase" runat="server" />
        <asp:Label ID="lblShowAutogeneratePurchaseInvoiceNumberLite" runat="server" />
        <asp:CheckBox ID="chkShowAutogeneratePurchaseInvoiceNumberLite" runat="server" />
        <asp:Label ID="lblAutogeneratePurchaseInvoiceNumberLite" runat="server" />
        <asp:CheckBox ID="chkAutogeneratePurchaseInvoiceNumberLite" runat="server" />
        <asp:Label ID="lblCreateAutoPurchaseInvoiceClosed" runat="server" />
        <asp:CheckBox ID="ckbCreateAutoPurchaseInvoiceClosed" runat="server" />
        <asp:Label ID="lblUpdatePurchaseInvoiceItem" runat="server" />
        <asp:CheckBox ID="ckbUpdatePurchaseInvoiceItem" runat="server" />
        <asp:Label ID="lblGenerarListaEmpaqueCompra" runat="server" />
        <asp:CheckBox ID="chkGenerarListaEmpaqueCompra" runat="server" />
        <asp:Label ID="lblGenerarFormatoVirtualCompra" runat="server" />
        <asp:CheckBox ID="chkGenerarFormatoVirtualCompra" runat="server" />
        <asp:Label ID="lblGenerarFormatoMXCompra" runat="server" />
        <asp:CheckBox ID="chkGenerarFormatoMXCompra" runat="server" />
        <asp:Button ID="btnSotuhbound" runat="server" OnClick="btnSotuhbound_Click" />
    </td></tr></table>
    <table><tr id="trShippingNotice" runat="server"><td>
        <asp:Label ID="lblShippingNotice" runat="server" />
        <asp:Label ID="lblValidateProgramManagerModel" runat="server" />
        <asp:CheckBox ID="chkValidateProgramManagerModel" runat="server" />
        <asp:Label ID="lblShippedOrderStatusValues" runat="server" />
        <asp:TextBox ID="txtShippedOrderStatusValues" runat="server" />
        <asp:Label ID="lblNotShippedOrderStatusValues" runat="server" />
        <asp:TextBox ID="txtNotShippedOrderStatusValues" runat="server" />
        <asp:Label ID="lblCreateInvoiceShippingNotice" runat="server" />
        <asp:CheckBox ID="ckbCreateInvoiceShippingNotice" runat="server" />
        <asp:Label ID="lblShippingAllowConfirmQty" runat="server" />
        <asp:CheckBox ID="ckbShippingAllowConfirmQty" runat="server" />
        <asp:Label ID="lblTransmitSalesOrderToShippingNotice" runat="server" />
        <asp:CheckBox ID="ckbTransmitSalesOrderToShippingNotice" runat="server" />
        <asp:Label ID="lblCreateConsumptionInShippingNotice" runat="server" />
        <asp:CheckBox ID="ckbCreateConsumptionInShippingNotice" runat="server" />
        <asp:Label ID="lblEnableShippingNotice" runat="server" />
        <asp:CheckBox ID="ckbEnableShippingNotice" runat="server" />
        <asp:Button ID="btnShippingNotice" runat="server" OnClick="btnShippingNotice_Click" />
    </td></tr></table>
    <table><tr id="trAES" runat="server"><td>
        <asp:Label ID="lblAES" runat="server" />
        <asp:Label ID="lblDUNS" runat="server" />
        <asp:TextBox ID="txtDUNS" runat="server" />
        <asp:Label ID="lblEIN" runat="server" />
        <asp:TextBox ID="txtEIN" runat="server" />
        <asp:Button ID="btnAES" runat="server" OnClick="btnAES_Click" />
    </td></tr></table>
    <table><tr id="trCOVE" runat="server"><td>
        <asp:Label ID="lblCOVE" runat="server" />
        <asp:Label ID="lblRFCqueryCOVE" runat="server" />
        <asp:TextBox ID="txtRFCqueryCOVE" runat="server" />
        <asp:Label ID="lblInvoiceTypeCOVE" runat="server" />
        <asp:TextBox ID="txtInvoiceTypeCOVE" runat="server" />
        <asp:Label ID="lblNameRFCqueryCOVE" runat="server" />
        <asp:TextBox ID="txtNameRFCqueryCOVE" runat="server" />
        <asp:Label ID="lblAutomaticallyGenerateCOVEXML" runat="server" />
        <asp:CheckBox ID="chkAutomaticallyGenerateCOVEXML" runat="server" />
        <asp:Label ID="lblAutomaticallyDeleteCOVEXML" runat="server" />
        <asp:CheckBox ID="chkAutomaticallyDeleteCOVEXML" runat="server" />
        <asp:Label ID="lblAcknowledgmentCOVE" runat="server" />
        <asp:CheckBox ID="chkAcknowledgmentCOVE" runat="server" />
        <asp:Label ID="lblDeleteAcknowledgmentCOVE" runat="server" />
        <asp:CheckBox ID="chkDeleteAckCOVE" runat="server" />
        <asp:Label ID="lblAttachCOVEInfo" runat="server" />
        <asp:CheckBox ID="chkAttachCOVEInfo" runat="server" />
        <asp:Label ID="lblDeleteCOVEInfo" runat="server" />
        <asp:CheckBox ID="chkDeleteCOVEInfo" runat="server" />
        <asp:Label ID="lblSimulateResponseForCOVE" runat="server" />
        <asp:CheckBox ID="ckbSimulateResponseForCOVE" runat="server" />
        <asp:Label ID="lblContingencia" runat="server" />
        <asp:CheckBox ID="ckbContingencia" runat="server" />
        <asp:Button ID="btnCOVE" runat="server" OnClick="btnCOVE_Click" />
    </td></tr></table>
    <table><tr id="trWharehouse" runat="server"><td>
        <asp:Label ID="lblWharehouse" runat="server" />
        <asp:Label ID="lblAlterInventoryWS" runat="server" />
        <asp:CheckBox ID="chkAlterInventoryWS" runat="server" />
        <asp:Label ID="lblDefaultStorehouse" runat="server" />
        <asp:CheckBox ID="chkDefaultStorehouse" runat="server" />
        <asp:Label ID="lblSearchInOrders" runat="server" />
        <asp:CheckBox ID="chkSearchInOrders" runat="server" />
        <asp:Label ID="lblAuthorizeAutomaticallyCargoRelease" runat="server" />
        <asp:CheckBox ID="chkAuthorizeAutomaticallyCargoRelease" runat="server" />
        <asp:Label ID="lblContainerRequiredInCrossDock" runat="server" />
        <asp:CheckBox ID="ckbContainerRequiredInCrossDock" runat="server" />
        <asp:Label ID="lblCreateInvoiceInCrossDock" runat="server" />
        <asp:CheckBox ID="ckbCreateInvoiceInCrossDock" runat="server" />
        <asp:Label ID="lblDefaultEquipment" runat="server" />
        <asp:TextBox ID="txtDefaultEquipment" runat="server" />
        <asp:Label ID="lblDefaultCargoType" runat="server" />
        <asp:TextBox ID="txtDefaultCargoType" runat="server" />
        <asp:Label ID="lblWMSReceiveFromDifferentInvoices" runat="server" />
        <asp:CheckBox ID="ckbWMSReceiveFromDifferentInvoices" runat="server" />
        <asp:Label ID="lblAllowWMSWithoutTransportDocument" runat="server" />
        <asp:CheckBox ID="ckbAllowWMSWithoutTransportDocument" runat="server" />
        <asp:Label ID="lblCreateTransportDocumentOnCrossDock" runat="server" />
        <asp:CheckBox ID="ckbCreateTransportDocumentOnCrossDock" runat="server" />
        <asp:Label ID="lblRestrictLocationsByUserInCrossDock" runat="server" />
        <asp:CheckBox ID="ckbRestrictLocationsByUserInCrossDock" runat="server" />
        <asp:Label ID="lblSendCrossDockToExternalWebService" runat="server" />
        <asp:CheckBox ID="ckbSendCrossDockToExternalWebService" runat="server" />
        <asp:Label ID="lblEEIUpdateCrossDockITN" runat="server" />
        <asp:DropDownList ID="ddlEEIUpdateCrossDockITN" runat="server"><asp:ListItem Value="0" /><asp:ListItem Value="1" /></asp:DropDownList>
        <asp:Label ID="lblEEISearchCrossDockByEntryNumber" runat="server" />
        <asp:CheckBox ID="ckbEEISearchCrossDockByEntryNumber" runat="server" />
        <asp:Label ID="lblWMSFieldsVisible" runat="server" />
        <asp:CheckBox ID="ckbWMSFieldsVisible" runat="server" />
        <asp:Button ID="btnWharehouse" runat="server" OnClick="btnWharehouse_Click" />
    </td></tr></table>
    <table><tr id="trImportExportForm" runat="server"><td>
        <asp:Label ID="lblImportExportform" runat="server" />
        <asp:Label ID="lblIdMethodOfValuationDefault" runat="server" />
        <asp:DropDownList ID="ddlIdMethodOfValuationDefault" runat="server" />
        <asp:Label ID="lblIdMethodOfValuationDefaultImpo" runat="server" />
        <asp:DropDownList ID="ddlIdMethodOfValuationDefaultImpo" runat="server" />
        <asp:Label ID="lblDefaultUnitMessureKg" runat="server" />
        <asp:DropDownList ID="ddlDefaultUnitMessureKg" runat="server" />
        <asp:Label ID="lblDestinationOrigin" runat="server" />
        <asp:DropDownList ID="ddlDestinationOrigin" runat="server" />
        <asp:CheckBox ID="chkIncludePermissions" runat="server" />
        <asp:CheckBox ID="chkIncludeIdentifiers" runat="server" />
        <asp:Label ID="lblAllowAddNotAuthorizedInvoices" runat="server" />
        <asp:CheckBox ID="chkAllowAddNotAuthorizedInvoices" runat="server" />
        <asp:CheckBox ID="chkIncludePartDescriptionToGroup" runat="server" />
        <asp:Label ID="lblGroupPedimentoItems" runat="server" />
        <asp:CheckBox ID="chkGroupPedimentoItems" runat="server" />
        <asp:Label ID="lblLoadDefaultLocationImportExportForm" runat="server" />
        <asp:CheckBox ID="chkLoadDefaultLocationImportExportForm" runat="server" />
        <asp:Label ID="lblComentarioIdentificadoresXPedimento" runat="server" />
        <asp:DropDownList ID="ddlComentarioIdentificadoresXPedimento" runat="server" />
        <asp:Label ID="lblInvoicesLinkedWithPartidas" runat="server" />
        <asp:CheckBox ID="chkInvoicesLinkedWithPartidas" runat="server" />
        <asp:Label ID="lblActivateTheGroupButton" runat="server" />
        <asp:CheckBox ID="chkActivateTheGroupButton" runat="server" />
        <asp:Label ID="lblArchivoPagoAA" runat="server" />
        <asp:TextBox ID="txtAAPaymentFile" runat="server" />
        <asp:Label ID="lblUseElectronicPayment" runat="server" />
        <asp:CheckBox ID="chkElectronicPayment" runat="server" />
        <asp:Label ID="lblAutomaticallyGenerateDODAXML" runat="server" />
        <asp:CheckBox ID="chkAutomaticallyGenerateDODAXML" runat="server" />
        <asp:Label ID="lblAutomaticallyGenerateDigitalizationXML" runat="server" />
        <asp:CheckBox ID="chkAutomaticallyGenerateDigitalizationXML" runat="server" />
        <asp:Label ID="lblAutomaticallyGenerateAcuseDigital" runat="server" />
        <asp:CheckBox ID="chkAutomaticallyGenerateAcuseDigital" runat="server" />
        <asp:Label ID="lblPECE" runat="server" />
        <asp:CheckBox ID="chkActivePECE" runat="server" />
        <asp:Label ID="lblTolerancia" runat="server" />
        <asp:TextBox ID="txtTolerancia" runat="server" />
        <asp:RegularExpressionValidator ID="revTolerancia" runat="server" ControlToValidate="txtTolerancia" />
        <asp:RequiredFieldValidator ID="rfvTolerancia" runat="server" ControlToValidate="txtTolerancia" />
        <asp:Label ID="lblIdCurrencyCustomForm" runat="server" />
        <asp:DropDownList ID="ddlIdCurrencyCustomForm" runat="server" />
        <asp:Label ID="lblFactorMonedaCustomForm" runat="server" />
        <asp:TextBox ID="txtFactorMonedaCustomForm" runat="server" />
        <asp:RequiredFieldValidator ID="reqFactorMonedaCustomForm" runat="server" ControlToValidate="txtFactorMonedaCustomForm" />
        <asp:CompareValidator ID="compFactorMonedaCustomForm" runat="server" ControlToValidate="txtFactorMonedaCustomForm" />
        <asp:Label ID="lblOriginCountry" runat="server" />
        <asp:CheckBox ID="chkOriginCountry" runat="server" />
        <asp:Label ID="lblValorationMethod" runat="server" />
        <asp:CheckBox ID="chkValorationMethod" runat="server" />
        <asp:Label ID="lblBrimelorAuditTolerance" runat="server" />
        <asp:TextBox ID="txtBrimelorAuditTolerance" runat="server" />
        <asp:RegularExpressionValidator ID="rvetxtBrimelorAuditTolerance" runat="server" ControlToValidate="txtBrimelorAuditTolerance" />
        <asp:Label ID="lblShowPaymentRequisition" runat="server" />
        <asp:CheckBox ID="chkPaymentRequisition" runat="server" />
        <asp:Label ID="lblMaxContainersNumber" runat="server" />
        <asp:TextBox ID="txtMaxContainersNumber" runat="server" />
        <asp:RegularExpressionValidator ID="revtxtMaxContainersNumber" runat="server" ControlToValidate="txtMaxContainersNumber" />
        <asp:Label ID="lblMaxSealsNumber" runat="server" />
        <asp:TextBox ID="txtMaxSealsNumber" runat="server" />
        <asp:RegularExpressionValidator ID="revtxtMaxSealsNumber" runat="server" ControlToValidate="txtMaxSealsNumber" />
        <asp:Label ID="lblFTPValidatorURL_Download" runat="server" />
        <asp:TextBox ID="txtFTPValidatorURL_Download" runat="server" />
        <asp:Label ID="lblFTPValidatorURL_Upload" runat="server" />
        <asp:TextBox ID="txtFTPValidatorURL_Upload" runat="server" />
        <asp:Label ID="lblSFTPValidatorDownload_UseFTP" runat="server" />
        <asp:CheckBox ID="ckbSFTPValidatorDownload_UseFTP" runat="server" />
        <asp:Label ID="lblSFTPValidatorUpload_UseFTP" runat="server" />
        <asp:CheckBox ID="ckbSFTPValidatorUpload_UseFTP" runat="server" />
        <asp:Label ID="lblFTPUser_Prevalidator" runat="server" />
        <asp:TextBox ID="txtFTPUser_Prevalidator" runat="server" />
        <asp:Label ID="lblFTPPassword_Prevalidator" runat="server" />
        <asp:TextBox ID="txtFTPPassword_Prevalidator" runat="server" />
        <asp:Label ID="lblIsPedimentoValidationEnabled" runat="server" />
        <asp:CheckBox ID="ckbIsPedimentoValidationEnabled" runat="server" />
        <asp:Label ID="lblFolderPaymentFile" runat="server" />
        <asp:TextBox ID="txtFolderPaymentFile" runat="server" />
        <asp:Label ID="lblIsPedimentoSendSAAIM3Enabled" runat="server" />
        <asp:CheckBox ID="ckbIsPedimentoSendSAAIM3Enabled" runat="server" />
        <asp:Label ID="lblRedondearVAXIVA" runat="server" />
        <asp:CheckBox ID="ckbRedondearVAXIVA" runat="server" />
        <asp:Label ID="lblImportacionExportacion" runat="server" />
        <asp:TextBox ID="txtImportacionExportacion" runat="server" />
        <asp:Label ID="lblAgenteAduanal" runat="server" />
        <asp:TextBox ID="txtAgenteAduanal" runat="server" />
        <asp:Label ID="lblTransportista" runat="server" />
        <asp:TextBox ID="txtTransportista" runat="server" />
        <asp:Label ID="lblProforma" runat="server" />
        <asp:TextBox ID="txtProforma" runat="server" />
        <asp:Label ID="lblBorradorSinValidezOficial" runat="server" />
        <asp:TextBox ID="txtBorradorSinValidezOficial" runat="server" />
        <asp:Label ID="lblWSAgenciaAduanal" runat="server" />
        <asp:TextBox ID="txtWSAgenciaAduanal" runat="server" />
        <asp:Label ID="lblCompaniesShare" runat="server" />
        <asp:TextBox ID="txtCompaniesShare" runat="server" />
        <asp:Label ID="lblCompaniesImplemented" runat="server" />
        <asp:TextBox ID="txtCompaniesImplemented" runat="server" />
        <asp:Label ID="lblFTP_URL_UploadRecordKeeping" runat="server" />
        <asp:TextBox ID="txtFTP_URL_UploadRecordKeeping" runat="server" />
        <asp:Label ID="lblFTPUserRecordKeeping" runat="server" />
        <asp:TextBox ID="txtFTPUserRecordKeeping" runat="server" />
        <asp:Label ID="lblFTPPasswordRecordKeeping" runat="server" />
        <asp:TextBox ID="txtFTPPasswordRecordKeeping" runat="server" />
        <asp:Label ID="lblFTPUserRecordKeepingProtocol" runat="server" />
        <asp:DropDownList ID="ddlFTPUserRecordKeepingProtocol" runat="server"><asp:ListItem Value="0" /><asp:ListItem Value="1" /></asp:DropDownList>
        <asp:Label ID="lblWSOPTIMA" runat="server" />
        <asp:TextBox ID="txtWSOPTIMA" runat="server" />
        <asp:Label ID="lblToken_OPTIMA" runat="server" />
        <asp:TextBox ID="txtToken_OPTIMA" runat="server" />
        <asp:Label ID="lblEntityCarriers" runat="server" />
        <asp:TextBox ID="txtEntityCarriers" runat="server" />
        <asp:Label ID="lblMultiLocationPrefix" runat="server" />
        <asp:TextBox ID="txtMultiLocationPrefix" runat="server" />
        <asp:Label ID="lblMaxPedimentoRefLenght" runat="server" />
        <asp:TextBox ID="txtMaxPedimentoRefLenght" runat="server" />
        <asp:RegularExpressionValidator ID="revtxtMaxPedimentoRefLenght" runat="server" ControlToValidate="txtMaxPedimentoRefLenght" />
        <asp:Label ID="lblCustomBrokerWebService" runat="server" />
        <asp:TextBox ID="txtCustomBrokerWebService" runat="server" />
        <asp:Label ID="lblCustomBrokerWebServiceRemesa" runat="server" />
        <asp:TextBox ID="txtCustomBrokerWebServiceRemesa" runat="server" />
        <asp:Label ID="lblCustomBrokerWebServiceStatusPedimento" runat="server" />
        <asp:TextBox ID="txtCustomBrokerWebServiceStatusPedimento" runat="server" />
        <asp:Label ID="lblEnableRemesa" runat="server" />
        <asp:CheckBox ID="ckbEnableRemesa" runat="server" />
        <asp:Label ID="lblCallCustomBrokerSystem" runat="server" />
        <asp:CheckBox ID="ckbCallCustomBrokerSystem" runat="server" />
        <asp:Label ID="lblNotApplyIncotermValue" runat="server" />
        <asp:TextBox ID="txtNotApplyIncotermValue" runat="server" />
        <asp:Label ID="lblSATAuditUseAlternativeAddress" runat="server" />
        <asp:CheckBox ID="ckbSATAuditUseAlternativeAddress" runat="server" />
        <asp:Label ID="lblValidarLigadoFacturasManual" runat="server" />
        <asp:CheckBox ID="ckbValidarLigadoFacturasManual" runat="server" />
        <asp:Label ID="lblGenerarPedimentoCompleto" runat="server" />
        <asp:CheckBox ID="chkGenerarPedimentoCompleto" runat="server" />
        <asp:Label ID="lblGenerarPedimentoSimplificado" runat="server" />
        <asp:CheckBox ID="chkGenerarPedimentoSimplificado" runat="server" />
        <asp:Label ID="lblGenerarManifestacionValor" runat="server" />
        <asp:CheckBox ID="chkGenerarManifestacionValor" runat="server" />
        <asp:Label ID="lblGenerarHojaCalculo" runat="server" />
        <asp:CheckBox ID="chkGenerarHojaCalculo" runat="server" />
        <asp:Label ID="lblGenerarAvisoConsolidado" runat="server" />
        <asp:CheckBox ID="chkGenerarAvisoConsolidado" runat="server" />
        <asp:Label ID="lblGenerarRelacionDocumentos" runat="server" />
        <asp:CheckBox ID="chkGenerarRelacionDocumentos" runat="server" />
        <asp:Label ID="lblGenerarDODAPDF" runat="server" />
        <asp:CheckBox ID="chkGenerarDODAPDF" runat="server" />
        <asp:Label ID="lblAddCRIdentifier" runat="server" />
        <asp:CheckBox ID="chkAddCRIdentifier" runat="server" />
        <asp:Label ID="lblIdentifierPO" runat="server" />
        <asp:CheckBox ID="chkIdentifierPO" runat="server" />
        <asp:Label ID="lblValoresIncrementables" runat="server" />
        <asp:CheckBox ID="chkValoresIncrementables" runat="server" />
        <asp:Label ID="lblDecrementables" runat="server" />
        <asp:TextBox ID="txtDecrementables" runat="server" />
        <asp:Button ID="btnImportExportform" runat="server" OnClick="btnImportExportform_Click" />
    </td></tr></table>
    <table><tr id="trMaterialCatalog" runat="server"><td>
        <asp:Label ID="lblMasterData" runat="server" />
        <asp:Label ID="lblReplicatePartAsModel" runat="server" />
        <asp:CheckBox ID="chkReplicatePartAsModel" runat="server" />
        <asp:Label ID="lblMaterialGroupUpdate" runat="server" />
        <asp:CheckBox ID="chkMaterialGroupUpdate" runat="server" />
        <asp:Label ID="Label2" runat="server" />
        <asp:TextBox ID="txtCompaniesSharingSuppliersCustomer" runat="server" />
        <asp:CheckBox ID="chkUsingSTTASMasterInterface" runat="server" />
        <asp:Label ID="Label3" runat="server" />
        <asp:DropDownList ID="ddlCulture" runat="server"><asp:ListItem Value="es-MX" /><asp:ListItem Value="en-US" /></asp:DropDownList>
        <asp:Label ID="lblUpdateMaterialDescESFromSAP" runat="server" />
        <asp:CheckBox ID="chkUpdateMaterialDescESFromSAP" runat="server" />
        <asp:Label ID="lblAutomaticallyLinkCreatedParts" runat="server" />
        <asp:CheckBox ID="chkAutomaticallyLinkCreatedParts" runat="server" />
        <asp:Label ID="lblUpdateCoutryOfOrigin" runat="server" />
        <asp:CheckBox ID="chkUpdateCoutryOfOrigin" runat="server" />
        <asp:Label ID="lblUpdateHTSCode" runat="server" />
        <asp:CheckBox ID="ckbUpdateHTSCode" runat="server" />
        <asp:Label ID="lblMaxAttemptCountGenerateConsumption" runat="server" />
        <asp:TextBox ID="txtMaxAttemptCountGenerateConsumption" runat="server" />
        <asp:RegularExpressionValidator ID="revtxtMaxAttemptCountGenerateConsumption" runat="server" ControlToValidate="txtMaxAttemptCountGenerateConsumption" />
        <asp:Label ID="lblMaterialNoCodded" runat="server" />
        <asp:TextBox ID="txtMaterialNoCodded" runat="server" />
        <asp:Label ID="lblMaterialHTSCodeUpdate" runat="server" />
        <asp:CheckBox ID="ckbMaterialHTSCodeUpdate" runat="server" />
        <asp:Label ID="lblFTPUpdateHTSURL" runat="server" />
        <asp:TextBox ID="txtFTPUpdateHTSURL" runat="server" />
        <asp:Label ID="lblFTPUpdateHTSUser" runat="server" />
        <asp:TextBox ID="txtFTPUpdateHTSUser" runat="server" />
        <asp:Label ID="lblFTPUpdateHTSPass" runat="server" />
        <asp:TextBox ID="txtFTPUpdateHTSPass" runat="server" />
        <asp:Label ID="lblFTPUpdateHTSProtocol" runat="server" />
        <asp:DropDownList ID="ddlFTPUpdateHTSProtocol" runat="server"><asp:ListItem Value="0" /><asp:ListItem Value="1" /></asp:DropDownList>
        <asp:Label ID="lblFTPUpdateHTSDirectory" runat="server" />
        <asp:TextBox ID="txtFTPUpdateHTSDirectory" runat="server" />
        <asp:Label ID="lblFTPUpdateHTSDPort" runat="server" />
        <asp:TextBox ID="txtFTPUpdateHTSDPort" runat="server" />
        <asp:RegularExpressionValidator ID="revtxtFTPUpdateHTSDPort" runat="server" ControlToValidate="txtFTPUpdateHTSDPort" />
        <asp:Label ID="lblNumeroParteNoCodificada" runat="server" />
        <asp:TextBox ID="txtNumeroParteNoCodificada" runat="server" />
        <asp:Label ID="lblHTSWebServiceCountry" runat="server" />
        <asp:TextBox ID="txtHTSWebServiceCountry" runat="server" />
        <asp:Label ID="lblBOMAcceptModels" runat="server" />
        <asp:CheckBox ID="ckbBOMAcceptModels" runat="server" />
        <asp:Label ID="lblSkipDefaultHTS" runat="server" />
        <asp:CheckBox ID="chkSkipDefaultHTS" runat="server" />
        <asp:Button ID="btnMaterialCatalog" runat="server" OnClick="btnMaterialCatalog_Click" />
    </td></tr></table>
    <table><tr id="trCertificateOrigin" runat="server"><td>
        <asp:Label ID="lblCertificateOrigin" runat="server" />
        <asp:Label ID="lblCOautomotiveVersionDefault" runat="server" />
        <asp:CheckBox ID="chkCOAutomotiveVersion" runat="server" />
        <asp:Label ID="lblDateRangeMandatory" runat="server" />
        <asp:CheckBox ID="chkDateRangeMandatoryCostMethod" runat="server" />
        <asp:CheckBox ID="chkUsingSTTASCertificateOfOrigin" runat="server" />
        <asp:DropDownList ID="ddlCertificateOfOriginInterfaceCulture" runat="server"><asp:ListItem Value="es-MX" /><asp:ListItem Value="en-US" /></asp:DropDownList>
        <asp:Label ID="lblFTPCertificateOfOriginURL" runat="server" />
        <asp:TextBox ID="txtFTPCertificateOfOriginURL" runat="server" />
        <asp:Label ID="lblFTPCertificateOfOriginUser" runat="server" />
        <asp:TextBox ID="txtFTPCertificateOfOriginUser" runat="server" />
        <asp:Label ID="lblFTPCertificateOfOriginPass" runat="server" />
        <asp:TextBox ID="txtFTPCertificateOfOriginPass" runat="server" />
        <asp:Label ID="lblFTPCertificateOfOriginProtocol" runat="server" />
        <asp:DropDownList ID="ddlFTPCertificateOfOriginProtocol" runat="server"><asp:ListItem Value="0" /><asp:ListItem Value="1" /></asp:DropDownList>
        <asp:Label ID="lblFTPCertificateOfOriginDirectory" runat="server" />
        <asp:TextBox ID="txtFTPCertificateOfOriginDirectory" runat="server" />
        <asp:Label ID="lblFTPCertificateOfOriginPort" runat="server" />
        <asp:TextBox ID="txtFTPCertificateOfOriginPort" runat="server" />
        <asp:RegularExpressionValidator ID="rfvtxtFTPCertificateOfOriginPort" runat="server" ControlToValidate="txtFTPCertificateOfOriginPort" />
        <asp:Button ID="btnCertificateOrigin" runat="server" OnClick="btnCertificateOrigin_Click" />
    </td></tr></table>
    <table><tr id="trUsers" runat="server"><td>
        <asp:Label ID="lblUsers" runat="server" />
        <asp:Label ID="lblDefaultEmail" runat="server" />
        <asp:TextBox ID="txtDefaultEmail" runat="server" />
        <asp:Button ID="btnApplyUsers" runat="server" OnClick="btnUsers_Click" />
    </td></tr></table>
    <table><tr id="trConsumptions" runat="server"><td>
        <asp:Label ID="lblConsumptions" runat="server" />
        <asp:Label ID="lblAllowMaterialV" runat="server" />
        <asp:CheckBox ID="chkAllowvariances" runat="server" />
        <asp:Label ID="lblDefaultModelScrap" runat="server" />
        <asp:TextBox ID="txtDefaultModelScrap" runat="server" />
        <asp:Label ID="lblGenerateConsumptionForRawMaterial" runat="server" />
        <asp:CheckBox ID="ckbGenerateConsumptionForRawMaterial" runat="server" />
        <asp:Button ID="btnApplyConsumptions" runat="server" OnClick="btnConsumptions_Click" />
    </td></tr></table>
    <table><tr id="trMovementNotice" runat="server"><td>
        <asp:Label ID="lblMovementNotice" runat="server" />
        <asp:Label ID="lblOperationType" runat="server" />
        <asp:DropDownList ID="ddlOperationType" runat="server" />
        <asp:Label ID="lblMovementNoticeType" runat="server" />
        <asp:DropDownList ID="ddlMovementNoticeType" runat="server" />
        <asp:Label ID="lblPatent" runat="server" />
        <asp:DropDownList ID="ddlPatent" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlPatentPN_SelectedIndexChanged" />
        <asp:Label ID="lblMovementType" runat="server" />
        <asp:RadioButtonList ID="rblMovementType" runat="server"><asp:ListItem Value="I" /><asp:ListItem Value="E" /></asp:RadioButtonList>
        <asp:Label ID="lblCustom" runat="server" />
        <asp:DropDownList ID="ddlCustom" runat="server" />
        <asp:Button ID="btnMovementNotice" runat="server" OnClick="btnMovementNotice_Click" />
    </td></tr></table>
    <table><tr id="tr1" runat="server"><td>
        <asp:Label ID="lblRemesas" runat="server" />
        <asp:Label ID="lblEnumerateRemesasAutomatically" runat="server" />
        <asp:CheckBox ID="chkEnumerateRemesasAutomatically" runat="server" />
        <asp:Button ID="btnEnumerateRemesasAutomatically" runat="server" OnClick="btnEnumerateRemesasAutomatically_Click" />
    </td></tr></table>
    <table><tr id="trAMD" runat="server"><td>
        <asp:Label ID="Label12" runat="server" />
        <asp:Label ID="Label13" runat="server" />
        <asp:GridView ID="grdAttachmentManager" runat="server" AutoGenerateColumns="false" ShowFooter="true" OnPageIndexChanging="grdAttachmentManagerPageIndexChanged" OnRowUpdating="grdAttachmentManagerRowUpdating" OnRowDeleting="grdAttachmentManagerRowDeleting" OnRowCancelingEdit="grdAttachmentManagerCancelCommand">
            <Columns>
                <asp:TemplateField>
                    <ItemTemplate><asp:Label ID="lblAttFI" runat="server" Text='<%# Eval("AttachmentFileInvoice") %>' /><asp:Button ID="btnDeleteAT" runat="server" CommandName="Delete" /></ItemTemplate>
                    <FooterTemplate><asp:DropDownList ID="ddlAttachmentManager" runat="server" /><asp:Button ID="btnAddAT" runat="server" OnClick="On_clickBtnAddAT" /><asp:Button ID="btnApplyAT" runat="server" OnClick="On_clickBtnApplyAT" /><asp:Button ID="btnCancelAT" runat="server" CommandName="Cancel" /></FooterTemplate>
                </asp:TemplateField>
            </Columns>
        </asp:GridView>
    </td></tr></table>
    <table><tr id="ManagerReport" runat="server"><td>
        <asp:Label ID="lblSecReportes" runat="server" />
        <asp:DropDownList ID="ddlTipoFechaReportePedimentos" runat="server" />
        <asp:DropDownList ID="ddlIntervaloReportePedimentos" runat="server" />
        <asp:Label ID="lblTipoFechaRemesas" runat="server" />
        <asp:DropDownList ID="ddlTipoFechaRemesas" runat="server" />
        <asp:Label ID="lblIntervaloRemesas" runat="server" />
        <asp:DropDownList ID="ddlIntervaloRemesas" runat="server" />
        <asp:Label ID="Label15" runat="server" />
        <asp:DropDownList ID="ddlPedimentosEliminadosDateTypeDefault" runat="server" />
        <asp:Label ID="Label16" runat="server" />
        <asp:DropDownList ID="ddlPedimentosEliminadosIntervalDefault" runat="server" />
        <asp:Label ID="lblIntervaloCompra" runat="server" />
        <asp:DropDownList ID="ddlIntervaloCompra" runat="server" />
        <asp:Label ID="lblIntervaloVenta" runat="server" />
        <asp:DropDownList ID="ddlIntervaloVenta" runat="server" />
        <asp:Label ID="lblTipoFechaActivosFijos" runat="server" />
        <asp:DropDownList ID="ddlTipoFechaActivosFijos" runat="server" />
        <asp:Label ID="lblIntervaloActivosFijos" runat="server" />
        <asp:DropDownList ID="ddlIntervalosActivosFijos" runat="server" />
        <asp:Label ID="lblShowMessageOrderReport" runat="server" />
        <asp:CheckBox ID="ckbShowMessageOrderReport" runat="server" />
        <asp:Label ID="lblIntervaloFPContribuciones" runat="server" />
        <asp:DropDownList ID="ddlIntervaloFPContribuciones" runat="server" />
        <asp:Label ID="lblIntervalFPOContributions" runat="server" />
        <asp:DropDownList ID="ddlIntervalFPOContributions" runat="server" />
        <asp:Label ID="lblSignificativeDifferenceLowerLimit" runat="server" />
        <asp:TextBox ID="txtSignificativeDifferenceLowerLimit" runat="server" />
        <asp:RegularExpressionValidator ID="revtxtSignificativeDifferenceLowerLimit" runat="server" ControlToValidate="txtSignificativeDifferenceLowerLimit" />
        <asp:Label ID="lblSignificativeDifferenceUpperLimite" runat="server" />
        <asp:TextBox ID="txtSignificativeDifferenceUpperLimit" runat="server" />
        <asp:RegularExpressionValidator ID="revtxtSignificativeDifferenceUpperLimit" runat="server" ControlToValidate="txtSignificativeDifferenceUpperLimit" />
        <asp:Button ID="btnAplicarConfiguracionReportes" runat="server" OnClick="btnAplicarConfiguracionReportes_Click" />
    </td></tr></table>
    <table><tr id="ManualDischarges" runat="server"><td>
        <asp:Label ID="lblSecManualDischarges" runat="server" />
        <asp:Label ID="lblManualDichargesAutorized" runat="server" />
        <asp:CheckBox ID="ChkManualDichargesAutorized" runat="server" />
        <asp:Button ID="btnAplicarConfiguracionDescargaManual" runat="server" OnClick="btnAplicarConfiguracionDescargaManual_Click" />
    </td></tr></table>
    <table><tr id="Tr5" runat="server"><td>
        <asp:Label ID="Label14" runat="server" />
        <asp:Label ID="lblAllowToExplode" runat="server" />
        <asp:CheckBox ID="ChkAllowToExplode" runat="server" />
        <asp:Label ID="lblExplodedPhysicalInventoryNotification" runat="server" />
        <asp:TextBox ID="txtExplodedPhysicalInventoryNotification" runat="server" />
        <asp:Label ID="lblInventoryReportModelTypes" runat="server" />
        <asp:TextBox ID="txtInventoryReportModelTypes" runat="server" />
        <asp:Button ID="btn_AllowToExplode" runat="server" OnClick="btn_AllowToExplode_Click" />
    </td></tr></table>
    <table><tr id="InvoicesFees" runat="server"><td>
        <asp:Label ID="lblInvoicesFees" runat="server" />
        <asp:Label ID="lblCutoffDay" runat="server" />
        <asp:TextBox ID="txtCutoffDay" runat="server" />
        <asp:CompareValidator ID="cvCutoffDay" runat="server" ControlToValidate="txtCutoffDay" />
        <asp:Label ID="lblNextCutoffDay" runat="server" />
        <asp:TextBox ID="txtNextCutoffDay" runat="server" />
        <dramcale:Calendar ID="dteNextCutoffDay" runat="server" />
        <asp:Label ID="lblErrorInvoicesFees" runat="server" />
        <asp:Button ID="btnApplyInvoicesFees" runat="server" OnClick="btnApplyInvoicesFees_Click" />
    </td></tr></table>
    <table><tr id="Catalogs" runat="server"><td>
        <asp:Label ID="lblTitleCatalogs" runat="server" />
        <asp:Label ID="lblWeightMeasureUnits" runat="server" />
        <asp:TextBox ID="txtWeightMeasureUnits" runat="server" />
        <asp:Label ID="lblWeightMeasureUnitDefault" runat="server" />
        <asp:TextBox ID="txtWeightMeasureUnitDefault" runat="server" />
        <asp:Label ID="lblWeightMeasureUnitsMiligrams" runat="server" />
        <asp:TextBox ID="txtWeightMeasureUnitsMiligrams" runat="server" />
        <asp:Label ID="lblWeightMeasureUnitsGrams" runat="server" />
        <asp:TextBox ID="txtWeightMeasureUnitsGrams" runat="server" />
        <asp:Label ID="lblWeightMeasureUnitsTons" runat="server" />
        <asp:TextBox ID="txtWeightMeasureUnitsTons" runat="server" />
        <asp:Label ID="lblWeightMeasureUnitsPounds" runat="server" />
        <asp:TextBox ID="txtWeightMeasureUnitsPounds" runat="server" />
        <asp:Label ID="lblWeightMeasureUnitsOunces" runat="server" />
        <asp:TextBox ID="txtWeightMeasureUnitsOunces" runat="server" />
        <asp:Button ID="btnApplyCatalogs" runat="server" OnClick="btnApplyCatalogs_Click" />
    </td></tr></table>
    <table><tr id="Milestone" runat="server"><td>
        <asp:Label ID="lblTitleMilestones" runat="server" />
        <asp:Label ID="lblUserAutomaticEventTrigger" runat="server" />
        <uc:SupplyTrackAutoCompleteUserName ID="txtUserAutomaticEventTrigger" runat="server" WebServiceType="User" />
        <asp:Label ID="lblIdEntityAutomaticEventTrigger" runat="server" />
        <uc:SupplyTrackAutocompleteAdd ID="txtIdEntityAutomaticEventTrigger" runat="server" WebServiceType="AllEntities" />
        <asp:Label ID="lblAutomaticEventTriggerEnabled" runat="server" />
        <asp:CheckBox ID="ckbAutomaticEventTriggerEnabled" runat="server" />
        <asp:Label ID="lblPORequiredPOSent" runat="server" />
        <asp:CheckBox ID="ckbPORequiredPOSent" runat="server" />
        <asp:Button ID="btnApplyMilestone" runat="server" OnClick="btnApplyMilestone_Click" />
    </td></tr></table>
    <table><tr id="BillOfMaterials" runat="server"><td>
        <asp:Label ID="lblBillOfMaterials" runat="server" />
        <asp:Label ID="lblAcceptRepeatInCurrentBom" runat="server" />
        <asp:CheckBox ID="ckbAcceptRepeatInCurrentBom" runat="server" />
        <asp:Button ID="btnApplyBillOfMaterials" runat="server" OnClick="btnApplyBillOfMaterials_Click" />
    </td></tr></table>
    <table><tr id="Orders" runat="server"><td>
        <asp:Label ID="lblOrdersTitle" runat="server" />
        <asp:Label ID="lblLongitudItemOrden" runat="server" />
        <asp:TextBox ID="txtLongitudItemOrden" runat="server" />
        <asp:RegularExpressionValidator ID="revtxtLongitudItemOrden" runat="server" ControlToValidate="txtLongitudItemOrden" />
        <asp:Label ID="lblIncrementoItemOrden" runat="server" />
        <asp:TextBox ID="txtIncrementoItemOrden" runat="server" />
        <asp:RegularExpressionValidator ID="revtxtIncrementoItemOrden" runat="server" ControlToValidate="txtIncrementoItemOrden" />
        <asp:Label ID="lblEditOrder" runat="server" />
        <asp:CheckBox ID="ckbEditOrder" runat="server" />
        <asp:Label ID="lblClosedOrderAsSpotBuy" runat="server" />
        <asp:CheckBox ID="ckbClosedOrderAsSpotBuy" runat="server" />
        <asp:Label ID="lblUsingCostCenterWS" runat="server" />
        <asp:CheckBox ID="ckbUsingCostCenterWS" runat="server" />
        <asp:Label ID="lblActiveCostCenter" runat="server" />
        <asp:CheckBox ID="ckbActiveCostCenter" runat="server" />
        <asp:Label ID="lblDefaultEmailUserSAP" runat="server" />
        <asp:TextBox ID="txtDefaultEmailUserSAP" runat="server" />
        <asp:Label ID="lblUpdateOrderDetailItem" runat="server" />
        <asp:CheckBox ID="ckbUpdateOrderDetailItem" runat="server" />
        <asp:Label ID="lblTransformationCurrentDateReviewDate" runat="server" />
        <asp:CheckBox ID="ckbTransformationCurrentDateReviewDate" runat="server" />
        <asp:Label ID="lblMiscelaneousOrderQuantity" runat="server" />
        <asp:TextBox ID="txtMiscelaneousOrderQuantity" runat="server" />
        <asp:Button ID="btnApplyOrder" runat="server" OnClick="btnApplyOrders_Click" />
    </td></tr></table>
    <table><tr id="Releases" runat="server"><td>
        <asp:Label ID="lblReleasesTitle" runat="server" />
        <asp:Label ID="lblDefaultCarrierOnRelease" runat="server" />
        <asp:CheckBox ID="ckbDefaultCarrierOnRelease" runat="server" />
        <asp:Label ID="lblMostrarBotonCargarArchivo" runat="server" />
        <asp:CheckBox ID="ckbMostrarBotonCargarArchivo" runat="server" />
        <asp:Label ID="lblAutoCreateReleaseOrderOpenPO" runat="server" />
        <asp:CheckBox ID="ckbAutoCreateReleaseOrderOpenPO" runat="server" />
        <asp:Label ID="lblAutoConfirmReleaseOrder" runat="server" />
        <asp:CheckBox ID="ckbAutoConfirmReleaseOrder" runat="server" />
        <asp:Label ID="lblAutoCreateInvoiceOfReleaseOrder" runat="server" />
        <asp:CheckBox ID="ckbAutoCreateInvoiceOfReleaseOrder" runat="server" />
        <asp:Button ID="btnApplyReleases" runat="server" OnClick="btnApplyReleases_Click" />
    </td></tr></table>
    <table><tr id="Entities" runat="server"><td>
        <asp:Label ID="lblEntitiesTitle" runat="server" />
        <asp:Label ID="lblDefaultCarrierSite" runat="server" />
        <asp:CheckBox ID="ckbDefaultCarrierSite" runat="server" />
        <asp:Label ID="lblDefaultISOCity" runat="server" />
        <asp:TextBox ID="txtDefaultISOCity" runat="server" />
        <asp:Button ID="btnApplyEntities" runat="server" OnClick="btnApplyEntities_Click" />
    </td></tr></table>
    <table><tr id="EnterpriseResourcePlanning" runat="server"><td>
        <asp:Label ID="lblEnterpriseResourcePlanning" runat="server" />
        <asp:Label ID="lblERPEnable" runat="server" />
        <asp:CheckBox ID="ckbERPEnable" runat="server" />
        <asp:Button ID="btnEnterpriseResourcePlanningApply" runat="server" OnClick="btnEnterpriseResourcePlanning_Click" />
    </td></tr></table>
    <table><tr id="TransportDocument" runat="server"><td>
        <asp:Label ID="lblTransportDocumentTitle" runat="server" />
        <asp:Label ID="lblTransportType" runat="server" />
        <asp:TextBox ID="txtTransportType" runat="server" />
        <asp:Button ID="btnTransportDocumentApply" runat="server" OnClick="btnApplyTransportDocument_Click" />
    </td></tr></table>
    <table><tr id="PortEntry" runat="server"><td>
        <asp:Label ID="lblPortEntryTitle" runat="server" />
        <asp:Label ID="lblDiscrepancia" runat="server" />
        <asp:RadioButtonList ID="rblDiscrepancia" runat="server"><asp:ListItem Value="Y" /><asp:ListItem Value="N" /></asp:RadioButtonList>
        <asp:Label ID="lblDocumentosXEnviar" runat="server" />
        <div id="div1" runat="server"></div>
        <asp:CheckBoxList ID="chkAttachmentMerchandise" runat="server" />
        <asp:Button ID="btnApplyPortEntry" runat="server" OnClick="btnApplyPortEntry_Click" />
    </td></tr></table>
    <table><tr id="Tr2" runat="server"><td>
        <asp:Label ID="lblTitle" runat="server" />
        <asp:Label ID="lblDocumentType" runat="server" />
        <asp:DropDownList ID="ddlDocumentType" runat="server" AutoPostBack="true" OnSelectedIndexChanged="OnSelectedIndexChanged_ddlDocumentType" />
        <div id="divAttachments" runat="server"></div>
        <asp:CheckBoxList ID="chlAttachment" runat="server" />
        <asp:Button ID="btnApplyDocumentaryAudit" runat="server" OnClick="btnApplyDocumentaryAudit_Click" />
    </td></tr></table>
    <table><tr id="tr3" runat="server"><td>
        <asp:Label ID="Label7" runat="server" />
        <asp:Label ID="Label8" runat="server" />
        <asp:TextBox ID="txtLastCargoOrderScan" runat="server" />
        <asp:Label ID="Label9" runat="server" />
        <asp:TextBox ID="txtTimeRefreshCOM" runat="server" />
        <asp:Button ID="btnApplyCargoOrder" runat="server" OnClick="btnApplyCargoOrder_Click" />
    </td></tr></table>
    <table><tr id="tr4" runat="server"><td>
        <asp:Label ID="Label10" runat="server" />
        <asp:Label ID="Label11" runat="server" />
        <asp:DropDownList ID="ddlTipoFactura" runat="server" />
        <asp:Label ID="Label17" runat="server" />
        <webc:DropDownListEx ID="cmbIncoterm" runat="server" />
        <asp:Label ID="Label18" runat="server" />
        <asp:RadioButtonList ID="rblIndicadorEstadoDMLI" runat="server"><asp:ListItem Value="O" /><asp:ListItem Value="F" /></asp:RadioButtonList>
        <asp:Label ID="Label19" runat="server" />
        <asp:RadioButtonList ID="rblEstatusDMLI" runat="server"><asp:ListItem Value="1" /><asp:ListItem Value="2" /><asp:ListItem Value="3" /></asp:RadioButtonList>
        <asp:Button ID="btnApplyDMLInvoice" runat="server" OnClick="btnApplyDMLInvoice_Click" />
    </td></tr></table>
    <table><tr id="tr6" runat="server"><td>
        <asp:Label ID="lblDMLFacturaPedimentoA24" runat="server" />
        <asp:Label ID="lblTipoFacturaA24" runat="server" />
        <asp:DropDownList ID="ddlTipoFacturaA24" runat="server" />
        <asp:Label ID="lblFactorMonedaA24" runat="server" />
        <asp:TextBox ID="txtFactorMonedaA24" runat="server" />
        <asp:Label ID="lblFormaPago" runat="server" />
        <asp:DropDownList ID="ddlFormaPagoA24" runat="server" />
        <asp:Label ID="lblEmailA24" runat="server" />
        <asp:TextBox ID="txtEmailA24" runat="server" />
        <asp:RegularExpressionValidator ID="revEmailA24" runat="server" ControlToValidate="txtEmailA24" />
        <asp:Label ID="lblIndicadorEstadoA24" runat="server" />
        <asp:RadioButtonList ID="rblIndicadoEstadoA24" runat="server"><asp:ListItem Value="O" /><asp:ListItem Value="F" /></asp:RadioButtonList>
        <asp:Label ID="lblEstatusA24" runat="server" />
        <asp:RadioButtonList ID="rblEstatusA24" runat="server"><asp:ListItem Value="1" /><asp:ListItem Value="2" /><asp:ListItem Value="3" /></asp:RadioButtonList>
        <asp:Label ID="lblEntradaSalidaA24" runat="server" />
        <uc:SupplyTrackAutocompleteAdd ID="txtEntradaSalidaA24" runat="server" WebServiceType="AllEntities" />
        <asp:Label ID="lblSubtituloFacturaPedimentoA242" runat="server" />
        <asp:Label ID="lblRelationshipA24" runat="server" />
        <asp:RadioButtonList ID="rblRelationshipA24" runat="server"><asp:ListItem Value="1" /><asp:ListItem Value="0" /></asp:RadioButtonList>
        <asp:Button ID="btnApplyA24" runat="server" OnClick="btnApplyA24_Click" />
    </td></tr></table>
    <table><tr id="trValueManifest" runat="server"><td>
        <asp:Label ID="lblValueManifest" runat="server" />
        <asp:Label ID="lblVMContingencia" runat="server" />
        <asp:CheckBox ID="chkVMContingencia" runat="server" />
        <asp:Button ID="btnValueManifestApply" runat="server" OnClick="btnValueManifestApply_Click" />
    </td></tr></table>
    <table><tr id="tr7" runat="server"><td>
        <asp:Label ID="lblDuplicarPedimentos" runat="server" />
        <asp:Label ID="lblActivarDuplicar" runat="server" />
        <asp:CheckBox ID="chkActivarDuplicar" runat="server" />
        <asp:Label ID="lblListaPatentesDuplicar" runat="server" />
        <asp:TextBox ID="txtListaDePatentesDuplicar" runat="server" />
        <asp:Button ID="btnApplyDuplicar" runat="server" OnClick="btnApplyDuplicar_Click" />
        <asp:CheckBox ID="chkUsingSELVIRIXCertificateOfOrigin" runat="server" />
        <asp:CheckBox ID="chkUsingSELVIRIXMasterInterface" runat="server" />
    </td></tr></table>
</asp:Content>
