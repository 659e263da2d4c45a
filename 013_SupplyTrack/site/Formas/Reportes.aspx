<%-- Reports: the reports of a module, listed from Recursos/xmlReportes.xml and the report controls, with their filters and formats. --%>
<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.Formas.Reportes" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchEntity" Src="~/WEB/UserControls/SupplyTrackSearchEntity.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchPartModel" Src="~/WEB/UserControls/SupplyTrackSearchPartModel.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchOrder" Src="~/WEB/UserControls/SupplyTrackSearchOrder.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchInvoice" Src="~/WEB/UserControls/SupplyTrackSearchInvoice.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchBL" Src="~/WEB/UserControls/SupplyTrackSearchBL.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchShip" Src="~/WEB/UserControls/SupplyTrackSearchShip.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchCargoRelease" Src="~/WEB/UserControls/SupplyTrackSearchCargoRelease.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackAutocompleteAdd" Src="~/WEB/UserControls/SupplyTrackAutocompleteAdd.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchPickupRequest" Src="~/WEB/UserControls/SupplyTrackSearchPickupRequest.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchRelease" Src="~/WEB/UserControls/SupplyTrackSearchRelease.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchLocation" Src="~/WEB/UserControls/SupplyTrackSearchLocation.ascx" %>
<%@ Register TagPrefix="uc" TagName="ExportReport" Src="~/WEB/Controls/ExportReport.ascx" %>
<%@ Register TagPrefix="uc" TagName="ReportBuyers" Src="~/WEB/Controls/ReportBuyers.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchYMSReception" Src="~/WEB/UserControls/SupplyTrackSearchYMSReception.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchWMSReception" Src="~/WEB/UserControls/SupplyTrackSearchWMSReception.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchPedimento" Src="~/WEB/UserControls/SupplyTrackSearchPedimento.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchMaxMinEvent" Src="~/WEB/UserControls/SupplyTrackSearchMaxMinEvent.ascx" %>
<%@ Register TagPrefix="uc" TagName="ReportWebServiceLog" Src="~/WEB/Controls/ReportWebServiceLog.ascx" %>
<%@ Register TagPrefix="uc" TagName="ReportDocumentaryAudit" Src="~/WEB/Controls/ReportDocumentaryAudit.ascx" %>
<%@ Register TagPrefix="uc" TagName="ReportImportExportFormLayoutLoad" Src="~/WEB/Controls/ReportImportExportFormLayoutLoad.ascx" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="uc" TagName="SaldoReglaOctava" Src="~/WEB/Controls/SaldoReglaOctava.ascx" %>
<%@ Register TagPrefix="uc" TagName="ReportResultNoDischarge" Src="~/WEB/Controls/ReportResultNoDischarge.ascx" %>
<%@ Register TagPrefix="uc" TagName="ReportResultDischarge" Src="~/WEB/Controls/ReportResultDischarge.ascx" %>
<%@ Register TagPrefix="uc" TagName="ReporteMovimientosInventario" Src="~/WEB/Controls/ReporteMovimientosInventario.ascx" %>
<%@ Register TagPrefix="uc" TagName="ReportPedimentoFacturas" Src="~/WEB/Controls/ReportPedimentoFacturas.ascx" %>
<%@ Register TagPrefix="uc" TagName="ReportMaterialVariance" Src="~/WEB/Controls/ReportMaterialVariance.ascx" %>
<%@ Register TagPrefix="uc" TagName="ReportRelacionDocumentos" Src="~/WEB/Controls/ReportRelacionDocumentos.ascx" %>
<%@ Register TagPrefix="uc" TagName="ReportRegularizationByModel" Src="~/WEB/Controls/ReportRegularizationByModel.ascx" %>
<%@ Register TagPrefix="uc" TagName="ReportMaterialStructure" Src="~/WEB/Controls/ReportMaterialStructure.ascx" %>
<%@ Register TagPrefix="uc" TagName="ReportInvoiceDischarge" Src="~/WEB/Controls/ReportInvoiceDischarge.ascx" %>
<%@ Register TagPrefix="uc" TagName="ReportConsumption" Src="~/WEB/Controls/ReportConsumption.ascx" %>
<%@ Register TagPrefix="uc" TagName="ReportBillOfMaterialsWithoutWasteScrap" Src="~/WEB/Controls/ReportBillOfMaterialsWithoutWasteScrap.ascx" %>
<%@ Register TagPrefix="uc" TagName="BalanceReport" Src="~/WEB/Controls/BalanceReport.ascx" %>
<%@ Register TagPrefix="uc" TagName="ReportInventoryAdjustment" Src="~/WEB/Controls/ReportInventoryAdjustment.ascx" %>
<%@ Register TagPrefix="uc" TagName="ReportValuesAudit" Src="~/WEB/Controls/ReportValuesAudit.ascx" %>
<%@ Register TagPrefix="uc" TagName="ReportInitialInventory" Src="~/WEB/Controls/ReportInitialInventory.ascx" %>
<%@ Register TagPrefix="uc" TagName="ReportImportInventoryBalances" Src="~/WEB/Controls/ReportImportInventoryBalances.ascx" %>
<%@ Register TagPrefix="uc" TagName="ReportDictamenImportacionExportacion" Src="~/WEB/Controls/ReportDictamenImportacionExportacion.ascx" %>
<%@ Register TagPrefix="uc" TagName="RptProximosXVencer" Src="~/WEB/Controls/RptProximosXVencer.ascx" %>
<%@ Register TagPrefix="uc" TagName="FormResultReport" Src="~/WEB/Controls/FormResultReport.ascx" %>
<%@ Register TagPrefix="uc" TagName="PageLayout" Src="~/WEB/Sections/PageLayout.ascx" %>
<%@ Register TagPrefix="st" Namespace="SupplyTrack.WEB.Controls" Assembly="SupplyTrack" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <st:ItemEnabledRadioButtonList ID="rblFormatos" runat="server">
        <asp:ListItem Value="0" Text="PDF" Selected="True" />
        <asp:ListItem Value="1" Text="Excel(2003-2007)" />
        <asp:ListItem Value="2" Text="Word" />
        <asp:ListItem Value="3" Text="Excel(97-2000)" />
        <asp:ListItem Value="4" Text="Pantalla" />
        <asp:ListItem Value="5" Text="Csv" />
    </st:ItemEnabledRadioButtonList>
    <asp:RadioButtonList ID="rblImporExportCO" runat="server" />
    <asp:RadioButtonList ID="rblTypeAff" runat="server" />
    <asp:RadioButtonList ID="rblTypeCO" runat="server" />
    <asp:RadioButtonList ID="rblInvoiceAuthorized" runat="server" />
    <asp:RadioButtonList ID="radioImpExp" runat="server" />
    <asp:RadioButtonList ID="rblWithoutDetail" runat="server" />
    <asp:RadioButtonList ID="rblUnitMeasureError" runat="server" />
    <asp:RadioButtonList ID="rblOBRILIOTransfer" runat="server" />
    <asp:RadioButtonList ID="rblItemsError" runat="server" />
    <asp:RadioButtonList ID="rblFractionPartError" runat="server" />
    <asp:RadioButtonList ID="rblFractionItemsError" runat="server" />
    <asp:RadioButtonList ID="rblExpensesAccount" runat="server" />
    <asp:RadioButtonList ID="rblDistinctFractionsError" runat="server" />
    <asp:DropDownList ID="cmbReportes" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cmbReportes_SelectedIndexChanged" />
    <asp:DropDownList ID="ddlCauseException" runat="server" />
    <asp:DropDownList ID="ddlCausativeException" runat="server" />
    <asp:DropDownList ID="ddlAuthorizedby" runat="server" />
    <asp:DropDownList ID="cmbUnitTime" runat="server" />
    <asp:DropDownList ID="cmbStatusBLUnderOver" runat="server" />
    <asp:DropDownList ID="cmbModulos" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cmbModulos_SelectedIndexChanged" />
    <asp:DropDownList ID="ddlTransportTypeOutgoing" runat="server" />
    <asp:DropDownList ID="ddlTransportTypeIncoming" runat="server" />
    <asp:DropDownList ID="cmbStatusCriticalRejectedParts" runat="server" />
    <asp:DropDownList ID="cmbAuthorizedRejectedCargoRelease" runat="server" />
    <asp:DropDownList ID="ddlYearsBilling" runat="server" />
    <asp:DropDownList ID="cmbPurchase" runat="server" />
    <asp:DropDownList ID="ddlStatusInvoice" runat="server" />
    <asp:DropDownList ID="cmbActive" runat="server" />
    <asp:DropDownList ID="ddlOriginCountryPrimaryAffidavit" runat="server" />
    <asp:DropDownList ID="ddlCauseSpotBuy" runat="server" />
    <asp:DropDownList ID="ddlCurrency" runat="server" />
    <asp:DropDownList ID="ddlCriticoException" runat="server" />
    <asp:DropDownList ID="ddlBandRejectedParts" runat="server" />
    <asp:DropDownList ID="ddlReleaseType" runat="server" />
    <asp:DropDownList ID="ddlReleaseStatus" runat="server" />
    <asp:DropDownList ID="dropDownStatus" runat="server" />
    <asp:DropDownList ID="ddlSpotBuyOrder" runat="server" />
    <asp:DropDownList ID="ddlSpotBuy" runat="server" />
    <asp:DropDownList ID="ddlPOClasificationSpotBuy" runat="server" />
    <asp:DropDownList ID="ddlOrderTypeSpotBuy" runat="server" />
    <asp:DropDownList ID="ddlOrderTypeDifference" runat="server" />
    <asp:DropDownList ID="ddlOrderType" runat="server" />
    <asp:DropDownList ID="ddlOrderActive" runat="server" />
    <asp:DropDownList ID="ddlItemsActiveSupplierOrderType" runat="server" />
    <asp:DropDownList ID="ddlDocumentType" runat="server" />
    <asp:DropDownList ID="ddlPedOperationType" runat="server" />
    <asp:Label ID="lblMensajes" runat="server" />
    <asp:Label ID="lblGenerarError" runat="server" />
    <asp:Label ID="lblViewHistory" runat="server" />
    <asp:Label ID="lblStatus" runat="server" />
    <asp:Label ID="lblTitulo" runat="server" />
    <asp:Label ID="lblSucursal" runat="server" />
    <asp:Label ID="lblRazonSocial" runat="server" />
    <asp:Label ID="lblInital" runat="server" />
    <asp:Label ID="lblFinal" runat="server" />
    <asp:Label ID="lblBanco" runat="server" />
    <asp:TextBox ID="txtCuenta" runat="server" />
    <asp:TextBox ID="txtFechaInicial" runat="server" />
    <asp:TextBox ID="txtYear" runat="server" />
    <asp:TextBox ID="txtToExceptionDate" runat="server" />
    <asp:TextBox ID="txtFromExceptionDate" runat="server" />
    <asp:TextBox ID="txtDifferencesRangeTo" runat="server" />
    <asp:TextBox ID="txtDifferencesRangeFrom" runat="server" />
    <asp:TextBox ID="txtStartDateBLUnderOver" runat="server" />
    <asp:TextBox ID="txtInitial" runat="server" />
    <asp:TextBox ID="txtFinal" runat="server" />
    <asp:TextBox ID="txtFechaFinal" runat="server" />
    <asp:TextBox ID="txtEndDateBLUnderOver" runat="server" />
    <asp:TextBox ID="txtToYMSReception" runat="server" />
    <asp:TextBox ID="txtToWithOutServiceInvoice" runat="server" />
    <asp:TextBox ID="txtToWMSReception" runat="server" />
    <asp:TextBox ID="txtToTermActItemSupply" runat="server" />
    <asp:TextBox ID="txtToStatusInvoice" runat="server" />
    <asp:TextBox ID="txtToRelEvent" runat="server" />
    <asp:TextBox ID="txtToPickupDateEvent" runat="server" />
    <asp:TextBox ID="txtToOutReception" runat="server" />
    <asp:TextBox ID="txtToOrderDeliveryDate" runat="server" />
    <asp:TextBox ID="txtToOrderCreation" runat="server" />
    <asp:TextBox ID="txtToMaxDate" runat="server" />
    <asp:TextBox ID="txtToDiferencia" runat="server" />
    <asp:TextBox ID="txtToDeliveryActItemSupply" runat="server" />
    <asp:TextBox ID="txtToDateActItemSupply" runat="server" />
    <asp:TextBox ID="txtTermActItemSupply" runat="server" />
    <asp:TextBox ID="txtStartUpcomingDeliveries" runat="server" />
    <asp:TextBox ID="txtStartDateReleaseWithoutInvoice" runat="server" />
    <asp:TextBox ID="txtStartDateLateEarly" runat="server" />
    <asp:TextBox ID="txtStartDateCriticalRejectedParts" runat="server" />
    <asp:TextBox ID="txtStartDateCreated" runat="server" />
    <asp:TextBox ID="txtStartDateBLIncomming" runat="server" />
    <asp:TextBox ID="txtStartDateAuthorized" runat="server" />
    <asp:TextBox ID="txtStartDateAffidavit" runat="server" />
    <asp:TextBox ID="txtStartDateAccepted" runat="server" />
    <asp:TextBox ID="txtStartAnnualPurchases" runat="server" />
    <asp:TextBox ID="txtSeriePremium" runat="server" />
    <asp:TextBox ID="txtSerieInvoiceWMSReception" runat="server" />
    <asp:TextBox ID="txtSerieInvoiceStatus" runat="server" />
    <asp:TextBox ID="txtSerieInvoiceQtyDifference" runat="server" />
    <asp:TextBox ID="txtSerieInvoiceOutgoing" runat="server" />
    <asp:TextBox ID="txtSerieInvoiceLateEarly" runat="server" />
    <asp:TextBox ID="txtSerieInvoiceDiferencia" runat="server" />
    <asp:TextBox ID="txtSerieInvoiceBLUnderOver" runat="server" />
    <asp:TextBox ID="txtSerieInvoiceBLIncomming" runat="server" />
    <asp:TextBox ID="txtPlanner" runat="server" />
    <asp:TextBox ID="txtNumEquipo" runat="server" />
    <asp:TextBox ID="txtInvoiceDateWMSReception" runat="server" />
    <asp:TextBox ID="txtInvoiceDateQtyDifference" runat="server" />
    <asp:TextBox ID="txtInvoiceDatePremium" runat="server" />
    <asp:TextBox ID="txtInvoiceDateOutgoing" runat="server" />
    <asp:TextBox ID="txtInvoiceDateLateEarly" runat="server" />
    <asp:TextBox ID="txtInvoiceDateDiferencia" runat="server" />
    <asp:TextBox ID="txtInvoiceDateBLUnderOver" runat="server" />
    <asp:TextBox ID="txtInvoiceDateBLIncomming" runat="server" />
    <asp:TextBox ID="txtIniCreacionOrden" runat="server" />
    <asp:TextBox ID="txtFromYMSReception" runat="server" />
    <asp:TextBox ID="txtFromWithOutServiceInvoice" runat="server" />
    <asp:TextBox ID="txtFromWMSReception" runat="server" />
    <asp:TextBox ID="txtFromStatusInvoice" runat="server" />
    <asp:TextBox ID="txtFromRelEvent" runat="server" />
    <asp:TextBox ID="txtFromPickupDateEvent" runat="server" />
    <asp:TextBox ID="txtFromOutReception" runat="server" />
    <asp:TextBox ID="txtFromOrderDeliveryDate" runat="server" />
    <asp:TextBox ID="txtFromOrderCreation" runat="server" />
    <asp:TextBox ID="txtFromMaxDate" runat="server" />
    <asp:TextBox ID="txtFromDiferencia" runat="server" />
    <asp:TextBox ID="txtFinCreacionOrden" runat="server" />
    <asp:TextBox ID="txtEndUpcomingDeliveries" runat="server" />
    <asp:TextBox ID="txtEndDateReleaseWithoutInvoice" runat="server" />
    <asp:TextBox ID="txtEndDateLateEarly" runat="server" />
    <asp:TextBox ID="txtEndDateCriticalRejectedParts" runat="server" />
    <asp:TextBox ID="txtEndDateCreated" runat="server" />
    <asp:TextBox ID="txtEndDateBLIncomming" runat="server" />
    <asp:TextBox ID="txtEndDateAuthorized" runat="server" />
    <asp:TextBox ID="txtEndDateAffidavit" runat="server" />
    <asp:TextBox ID="txtEndDateAccepted" runat="server" />
    <asp:TextBox ID="txtEndAnnualPurchases" runat="server" />
    <asp:TextBox ID="txtDeliveryActItemSupply" runat="server" />
    <asp:TextBox ID="txtDays" runat="server" />
    <asp:TextBox ID="txtDateActItemSupply" runat="server" />
    <asp:TextBox ID="TextBoxStartDateLeadTime" runat="server" />
    <asp:TextBox ID="TextBoxPurchasOrderNo" runat="server" />
    <asp:TextBox ID="TextBoxInitDatePO" runat="server" />
    <asp:TextBox ID="TextBoxIniDateRating" runat="server" />
    <asp:TextBox ID="TextBoxEndDateRating" runat="server" />
    <asp:TextBox ID="TextBoxEndDatePO" runat="server" />
    <asp:TextBox ID="TextBoxEndDateLeadTime" runat="server" />
    <asp:TextBox ID="TextBoxDateMovement" runat="server" />
    <asp:TextBox ID="txtToDateEntry" runat="server" />
    <asp:TextBox ID="txtToDate" runat="server" />
    <asp:TextBox ID="txtToA" runat="server" />
    <asp:TextBox ID="txtStartDateCO" runat="server" />
    <asp:TextBox ID="txtPedSAAIM3Date" runat="server" />
    <asp:TextBox ID="txtPedPresentationDate" runat="server" />
    <asp:TextBox ID="txtInitialDate" runat="server" />
    <asp:TextBox ID="txtHTSOriginAffidavit" runat="server" />
    <asp:TextBox ID="txtHTSDestinyAffidavit" runat="server" />
    <asp:TextBox ID="txtFromDateEntry" runat="server" />
    <asp:TextBox ID="txtFromDate" runat="server" />
    <asp:TextBox ID="txtFromA" runat="server" />
    <asp:TextBox ID="txtEndDateCO" runat="server" />
    <asp:TextBox ID="txtEndDate" runat="server" />
    <asp:TextBox ID="txtSerie" runat="server" />
    <asp:TextBox ID="txtPedReference" runat="server" />
    <asp:TextBox ID="txtHTSPlant" runat="server" />
    <asp:TextBox ID="txtExchangeRateRangeTo" runat="server" />
    <asp:TextBox ID="txtExchangeRateRangeFrom" runat="server" />
    <table><tr><td id="tdParametros" runat="server"></td></tr></table>
    <uc:SupplyTrackSearchEntity ID="CtrlSearchSupplierASP" runat="server" />
    <uc:SupplyTrackSearchEntity ID="sseSupplierCriticalRejectedParts" runat="server" />
    <uc:SupplyTrackSearchEntity ID="sseCarrierBLIncomming" runat="server" />
    <uc:SupplyTrackSearchEntity ID="CtrlSearchSupplierRating" runat="server" />
    <uc:SupplyTrackSearchEntity ID="CtrlSearchSupplierPO" runat="server" />
    <uc:SupplyTrackSearchEntity ID="CtrlSearchSupplierEntityLeadTime" runat="server" />
    <uc:SupplyTrackSearchEntity ID="CtrlSearchSupplierEntity" runat="server" />
    <uc:SupplyTrackSearchEntity ID="CtrlSearchSupplier" runat="server" />
    <uc:SupplyTrackSearchEntity ID="CtrlActiveItemsSearchSupplierEntity" runat="server" />
    <uc:SupplyTrackSearchEntity ID="searchSupplier" runat="server" />
    <uc:SupplyTrackSearchEntity ID="ctrlSearchVendor" runat="server" />
    <uc:SupplyTrackSearchEntity ID="ctrlOutgoingCarrier" runat="server" />
    <uc:SupplyTrackSearchEntity ID="SupplyTrackSearchEntitySupplier" runat="server" />
    <uc:SupplyTrackSearchEntity ID="CtrlSearchUpcomingSupplierDeliveries" runat="server" />
    <uc:SupplyTrackSearchEntity ID="CtrlSearchSupplierSpotBuy" runat="server" />
    <uc:SupplyTrackSearchEntity ID="CtrlSearchSupplierQtyDifference" runat="server" />
    <uc:SupplyTrackSearchEntity ID="CtrlSearchSupplierCR" runat="server" />
    <uc:SupplyTrackSearchEntity ID="CtrlSearchSupplierAnnualPurchase" runat="server" />
    <uc:SupplyTrackSearchEntity ID="CtrlSearchExpeditionSupplier" runat="server" />
    <uc:SupplyTrackSearchEntity ID="CtrlSearchEntityOutgoing" runat="server" />
    <uc:SupplyTrackSearchEntity ID="CtrlSearchCarrierQtyDifference" runat="server" />
    <uc:SupplyTrackSearchEntity ID="ctrlSearchSupplierForecast" runat="server" />
    <uc:SupplyTrackSearchEntity ID="CtrlSearchSupplierPOMovement" runat="server" />
    <uc:SupplyTrackSearchEntity ID="SupplyTrackSearchEntityCOImporter" runat="server" />
    <uc:SupplyTrackSearchEntity ID="SupplyTrackSearchEntityCOExporter" runat="server" />
    <uc:SupplyTrackSearchPartModel ID="spmPartModelAffidavit" runat="server" />
    <uc:SupplyTrackSearchPartModel ID="CtrlSearchPartASP" runat="server" />
    <uc:SupplyTrackSearchPartModel ID="sspPartModelBLIncomming" runat="server" />
    <uc:SupplyTrackSearchPartModel ID="spmReleasePartModel" runat="server" />
    <uc:SupplyTrackSearchPartModel ID="sspTransitLogPartSearch" runat="server" />
    <uc:SupplyTrackSearchPartModel ID="sspPartModelCriticalRejectedParts" runat="server" />
    <uc:SupplyTrackSearchPartModel ID="SupplyTrackSearchPartModel1" runat="server" />
    <uc:SupplyTrackSearchPartModel ID="CtrlSearchPartQtyDifference" runat="server" />
    <uc:SupplyTrackSearchPartModel ID="CtrlSearchPartModelOutgoing" runat="server" />
    <uc:SupplyTrackSearchPartModel ID="CtrlSearchPartModelLateEarly" runat="server" />
    <uc:SupplyTrackSearchPartModel ID="CtrlSearchPartModelCR" runat="server" />
    <uc:SupplyTrackSearchPartModel ID="CtrlSearchPartLeadTime" runat="server" />
    <uc:SupplyTrackSearchPartModel ID="CtrlSearchPartAnnualPurchases" runat="server" />
    <uc:SupplyTrackSearchPartModel ID="CtrlSearchPart" runat="server" />
    <uc:SupplyTrackSearchPartModel ID="CtrlSearchExpeditionPart" runat="server" />
    <uc:SupplyTrackSearchPartModel ID="CtrlSearchCostPart" runat="server" />
    <uc:SupplyTrackSearchPartModel ID="CtrlActiveItemsSearchCostPart" runat="server" />
    <uc:SupplyTrackSearchPartModel ID="ctrlSearchPartForecast" runat="server" />
    <uc:SupplyTrackSearchPartModel ID="SupplyTrackSearchPartModelCO" runat="server" />
    <uc:SupplyTrackSearchOrder ID="ssoOrderBLIncomming" runat="server" />
    <uc:SupplyTrackSearchEntity ID="CtrlSearchSupplierOrderClasification" runat="server" />
    <uc:SupplyTrackSearchOrder ID="searchOrder" runat="server" />
    <uc:SupplyTrackSearchOrder ID="CtrlSearchPurchaseOrder" runat="server" />
    <uc:SupplyTrackSearchOrder ID="CtrlSearchOrderSpotBuy" runat="server" />
    <uc:SupplyTrackSearchOrder ID="CtrlSearchOrderQtyDifference" runat="server" />
    <uc:SupplyTrackSearchOrder ID="CtrlSearchOrderPremium" runat="server" />
    <uc:SupplyTrackSearchOrder ID="CtrlSearchOrderOutgoing" runat="server" />
    <uc:SupplyTrackSearchOrder ID="CtrlSearchOrderLateEarly" runat="server" />
    <uc:SupplyTrackSearchOrder ID="CtrlSearchOrderDIferencia" runat="server" />
    <uc:SupplyTrackSearchOrder ID="CtrlSearchOrderClasification" runat="server" />
    <uc:SupplyTrackSearchOrder ID="CtrlSearchCostOrder" runat="server" />
    <uc:SupplyTrackSearchOrder ID="CtrlActiveItemsSearchCostOrder" runat="server" />
    <uc:SupplyTrackSearchOrder ID="soReleaseOrder" runat="server" />
    <uc:SupplyTrackSearchInvoice ID="ssiTemporaryBLUnderOver" runat="server" />
    <uc:SupplyTrackSearchInvoice ID="ssiInvoiceBLUnderOver" runat="server" />
    <uc:SupplyTrackSearchInvoice ID="ssiInvoiceBLIncomming" runat="server" />
    <uc:SupplyTrackSearchEntity ID="CtrlSearchSupplierStatusInvoice" runat="server" />
    <uc:SupplyTrackSearchEntity ID="CtrlSearchSupplierReleaseWithoutInvoice" runat="server" />
    <uc:SupplyTrackSearchInvoice ID="ssiTemporaryQtyDifference" runat="server" />
    <uc:SupplyTrackSearchInvoice ID="ssiTemporaryOutgoing" runat="server" />
    <uc:SupplyTrackSearchInvoice ID="ssiTemporaryLateEarly" runat="server" />
    <uc:SupplyTrackSearchInvoice ID="ssiTemporaryInvoiceBLIncomming" runat="server" />
    <uc:SupplyTrackSearchInvoice ID="CtrlTrackSearchStatusInvoice" runat="server" />
    <uc:SupplyTrackSearchInvoice ID="CtrlSearchStatusInvoiceTemporary" runat="server" />
    <uc:SupplyTrackSearchPartModel ID="CtrlSearchPartTransitInvoice" runat="server" />
    <uc:SupplyTrackSearchPartModel ID="CtrlSearchPartModelReleaseWithoutInvoice" runat="server" />
    <uc:SupplyTrackSearchInvoice ID="CtrlSearchInvoiceTemporaryPremium" runat="server" />
    <uc:SupplyTrackSearchInvoice ID="CtrlSearchInvoiceTemporaryDiferencia" runat="server" />
    <uc:SupplyTrackSearchInvoice ID="CtrlSearchInvoiceQtyDifference" runat="server" />
    <uc:SupplyTrackSearchInvoice ID="CtrlSearchInvoicePremium" runat="server" />
    <uc:SupplyTrackSearchInvoice ID="CtrlSearchInvoiceOutgoing" runat="server" />
    <uc:SupplyTrackSearchInvoice ID="CtrlSearchInvoiceLateEarly" runat="server" />
    <uc:SupplyTrackSearchInvoice ID="CtrlSearchInvoiceDiferencia" runat="server" />
    <uc:SupplyTrackSearchBL ID="CtrlSearchBLWithOutServiceInvoice" runat="server" />
    <uc:SupplyTrackSearchShip ID="sshShipNameBLIncomming" runat="server" />
    <uc:SupplyTrackSearchShip ID="CtrlSearchShip" runat="server" />
    <uc:SupplyTrackSearchCargoRelease ID="scrCargoReleaseRejected" runat="server" />
    <uc:SupplyTrackAutocompleteAdd ID="ddlSpotBuyOrderBuyer" runat="server" WebServiceType="UsersUserName" />
    <uc:SupplyTrackAutocompleteAdd ID="ddlPlannerQtyDifference" runat="server" WebServiceType="UsersUserName" />
    <uc:SupplyTrackAutocompleteAdd ID="ddlPedAuthorizedBy" runat="server" WebServiceType="UsersUserName" />
    <uc:SupplyTrackAutocompleteAdd ID="cmbSearchPlanner" runat="server" WebServiceType="UsersUserName" />
    <uc:SupplyTrackAutocompleteAdd ID="cmbPlannerDailyBack" runat="server" WebServiceType="UsersUserName" />
    <uc:SupplyTrackAutocompleteAdd ID="txtSupplier" runat="server" WebServiceType="Supplier" />
    <uc:SupplyTrackAutocompleteAdd ID="txtInvoiceNumber" runat="server" WebServiceType="PurchaseInvoice" />
    <uc:SupplyTrackSearchPickupRequest ID="CtrlCarrierTrafficPickupRequest" runat="server" />
    <uc:SupplyTrackSearchRelease ID="ssrReleaseBLIncomming" runat="server" />
    <uc:SupplyTrackSearchRelease ID="CtrlSearchReleaseUpcomingDeliveries" runat="server" />
    <uc:SupplyTrackSearchRelease ID="CtrlSearchReleaseStatus" runat="server" />
    <uc:SupplyTrackSearchRelease ID="CtrlSearchReleaseQtyDifference" runat="server" />
    <uc:SupplyTrackSearchRelease ID="CtrlSearchReleaseOutgoing" runat="server" />
    <uc:SupplyTrackSearchRelease ID="CtrlSearchReleaseLateEarly" runat="server" />
    <uc:SupplyTrackSearchRelease ID="CtrlSearchExpeditionRelease" runat="server" />
    <uc:SupplyTrackSearchBL ID="ssbBLIncomming" runat="server" />
    <uc:SupplyTrackSearchBL ID="CtrlSearchBLPremium" runat="server" />
    <uc:SupplyTrackSearchBL ID="CtrlSearchBLOutgoing" runat="server" />
    <uc:SupplyTrackSearchBL ID="CtrlSearchBLLateEarly" runat="server" />
    <uc:SupplyTrackSearchLocation ID="searchOrigin" runat="server" />
    <uc:SupplyTrackSearchLocation ID="slReleaseSupplier" runat="server" />
    <uc:SupplyTrackSearchLocation ID="slReleaseOrigin" runat="server" />
    <uc:SupplyTrackSearchLocation ID="slReleaseDestination" runat="server" />
    <uc:SupplyTrackSearchLocation ID="slReleaseCustomer" runat="server" />
    <uc:SupplyTrackSearchLocation ID="ctrlSearchWarehouse" runat="server" />
    <uc:SupplyTrackSearchLocation ID="ctrlSearchLocationDailyBack" runat="server" />
    <uc:SupplyTrackSearchYMSReception ID="CtrlSearchYMSReception" runat="server" />
    <uc:SupplyTrackSearchWMSReception ID="CtrlSearchWMSReception" runat="server" />
    <uc:SupplyTrackSearchRelease ID="CtrlSearchReleaseWMSReception" runat="server" />
    <uc:SupplyTrackSearchWMSReception ID="CtrlSearchReceptionDiferencia" runat="server" />
    <uc:SupplyTrackSearchPartModel ID="CtrlSearchPartModelWMSReception" runat="server" />
    <uc:SupplyTrackSearchOrder ID="CtrlSearchOrderWMSReception" runat="server" />
    <uc:SupplyTrackSearchInvoice ID="CtrlSearchInvoiceWMSReception" runat="server" />
    <uc:SupplyTrackSearchInvoice ID="CtrlSearchInvoiceTemporaryWMSReception" runat="server" />
    <uc:SupplyTrackSearchBL ID="CtrlSearchBLWMSReception" runat="server" />
    <uc:SupplyTrackSearchPedimento ID="CtrlSearchPedimentoWithOutServiceInvoice" runat="server" />
    <uc:SupplyTrackSearchPedimento ID="ctrlSearchPedimento" runat="server" />
    <uc:SupplyTrackSearchMaxMinEvent ID="CtrlSearchMaxMinEventLateEarly" runat="server" />
    <table><tr id="trReleaseDemand" runat="server"><td></td></tr></table>
    <table><tr id="trYMSInventory" runat="server"><td></td></tr></table>
    <table><tr id="trWMSReception" runat="server"><td></td></tr></table>
    <table><tr id="trVendor" runat="server"><td></td></tr></table>
    <table><tr id="trUpcommingReleasesControls" runat="server"><td></td></tr></table>
    <table><tr id="trUpcommingReleases" runat="server"><td></td></tr></table>
    <table><tr id="trUpcomingSupplierDeliveries" runat="server"><td></td></tr></table>
    <table><tr id="trTransitLog" runat="server"><td></td></tr></table>
    <table><tr id="trTransitInvoices" runat="server"><td></td></tr></table>
    <table><tr id="trSupplierRating" runat="server"><td></td></tr></table>
    <table><tr id="trSupplierCostPart" runat="server"><td></td></tr></table>
    <table><tr id="trStatusRelease" runat="server"><td></td></tr></table>
    <table><tr id="trStatusInvoice" runat="server"><td></td></tr></table>
    <table><tr id="trStatementofAccount" runat="server"><td></td></tr></table>
    <table><tr id="trSpotBuyPurchaseOrder" runat="server"><td></td></tr></table>
    <table><tr id="trReleaseWithoutInvoice" runat="server"><td></td></tr></table>
    <table><tr id="trReleaseBLQtyDifference" runat="server"><td></td></tr></table>
    <table><tr id="trRejectedCargoRelease" runat="server"><td></td></tr></table>
    <table><tr id="trRealLeadTime" runat="server"><td></td></tr></table>
    <table><tr id="trPurchaseOrdersBySupplier" runat="server"><td></td></tr></table>
    <table><tr id="trPurchaseOrderMovement" runat="server"><td></td></tr></table>
    <table><tr id="trPurchaseOrderClasification" runat="server"><td></td></tr></table>
    <table><tr id="trPremiumShipment" runat="server"><td></td></tr></table>
    <table><tr id="trPercentPart" runat="server"><td></td></tr></table>
    <table><tr id="trPart1" runat="server"><td></td></tr></table>
    <table><tr id="trOutgoing" runat="server"><td></td></tr></table>
    <table><tr id="trLateEarly" runat="server"><td></td></tr></table>
    <table><tr id="trInvoiceWithoutBL" runat="server"><td></td></tr></table>
    <table><tr id="trForecastRelease" runat="server"><td></td></tr></table>
    <table><tr id="trExpenditureAccount" runat="server"><td></td></tr></table>
    <table><tr id="trExpedition" runat="server"><td></td></tr></table>
    <table><tr id="trExeptions" runat="server"><td></td></tr></table>
    <table><tr id="trDocumentWithOutServiceInvoice" runat="server"><td></td></tr></table>
    <table><tr id="trDiferenciasFacturaOrdenCompra" runat="server"><td></td></tr></table>
    <table><tr id="trDiagnosticoTransferenciaPedimentos" runat="server"><td></td></tr></table>
    <table><tr id="trDailyBackOrder" runat="server"><td></td></tr></table>
    <table><tr id="trCriticalRejectedParts" runat="server"><td></td></tr></table>
    <table><tr id="trCoverageReport" runat="server"><td></td></tr></table>
    <table><tr id="trCertificateOfOrigin" runat="server"><td></td></tr></table>
    <table><tr id="trCarrierTrafficNotification" runat="server"><td></td></tr></table>
    <table><tr id="trBillingListReport" runat="server"><td></td></tr></table>
    <table><tr id="trBLUnderOverShipment" runat="server"><td></td></tr></table>
    <table><tr id="trBLIncomming" runat="server"><td></td></tr></table>
    <table><tr id="trAuditoriaGlosaVsCyrito" runat="server"><td></td></tr></table>
    <table><tr id="trAnnualServicePurchase" runat="server"><td></td></tr></table>
    <table><tr id="trAnnualPurchases" runat="server"><td></td></tr></table>
    <table><tr id="trActiveItemsBySupplier" runat="server"><td></td></tr></table>
    <table><tr id="trReportControls" runat="server"><td></td></tr></table>
    <table><tr id="trPartsReport" runat="server"><td></td></tr></table>
    <asp:PlaceHolder ID="phReportControls" runat="server">
        <uc:ExportReport ID="rptExportReport" runat="server" Visible="false" />
        <uc:ReportBuyers ID="rptBuyers" runat="server" Visible="false" />
        <uc:ReportWebServiceLog ID="rptWebServiceLog" runat="server" Visible="false" />
        <uc:ReportImportExportFormLayoutLoad ID="rptImportExportFormLayoutLoad" runat="server" Visible="false" />
        <uc:ReportDocumentaryAudit ID="rptDocumentaryAudit" runat="server" Visible="false" />
        <uc:SaldoReglaOctava ID="rptSaldoReglaOctava" runat="server" Visible="false" />
        <uc:ReportResultNoDischarge ID="rptResultNoDischarge" runat="server" Visible="false" />
        <uc:ReportResultDischarge ID="rptResultDischarge" runat="server" Visible="false" />
        <uc:ReporteMovimientosInventario ID="rptReporteMovimientosInventario" runat="server" Visible="false" />
        <uc:ReportPedimentoFacturas ID="rptReportPedimentoFacturas" runat="server" Visible="false" />
        <uc:ReportMaterialVariance ID="rptReportMaterialVariance" runat="server" Visible="false" />
        <uc:ReportRelacionDocumentos ID="rptRelacionDocumentos" runat="server" Visible="false" />
        <uc:ReportRegularizationByModel ID="rptRegularizationByModelForecast" runat="server" Visible="false" />
        <uc:ReportMaterialStructure ID="rptMaterialStructure" runat="server" Visible="false" />
        <uc:ReportInvoiceDischarge ID="rptInvoiceDischarge" runat="server" Visible="false" />
        <uc:ReportConsumption ID="rptConsumption" runat="server" Visible="false" />
        <uc:ReportBillOfMaterialsWithoutWasteScrap ID="rptBillOfMaterialsWithoutWasteScrap" runat="server" Visible="false" />
        <uc:BalanceReport ID="rptBalanceReport" runat="server" Visible="false" />
        <uc:ReportInventoryAdjustment ID="ReportInventoryAdjustment" runat="server" Visible="false" />
        <uc:ReportValuesAudit ID="rptValuesAuditLoad" runat="server" Visible="false" />
        <uc:ReportInitialInventory ID="rptInitialInventory" runat="server" Visible="false" />
        <uc:ReportImportInventoryBalances ID="rptImportInventoryBalances" runat="server" Visible="false" />
        <uc:ReportDictamenImportacionExportacion ID="rptDictamenImpoExpo" runat="server" Visible="false" />
        <uc:RptProximosXVencer ID="RptProximosXVencer" runat="server" Visible="false" />
        <uc:FormResultReport ID="ResultReport" runat="server" Visible="false" />
    </asp:PlaceHolder>
    <asp:CompareValidator ID="cmvPartModel" runat="server" ControlToValidate="spmReleasePartModel" Operator="GreaterThan" ValueToCompare="0" Type="Integer" />
    <asp:CheckBox ID="ckbHistory" runat="server" />
    <dramcale:Calendar ID="calToExceptionDate" runat="server" />
    <dramcale:Calendar ID="calFromExceptionDate" runat="server" />
    <dramcale:Calendar ID="clrStartUpcomingDeliveries" runat="server" />
    <dramcale:Calendar ID="clrStartDateCreated" runat="server" />
    <dramcale:Calendar ID="clrStartDateAuthorized" runat="server" />
    <dramcale:Calendar ID="clrStartDateAccepted" runat="server" />
    <dramcale:Calendar ID="clrEndUpcomingDeliveries" runat="server" />
    <dramcale:Calendar ID="clrEndDateCreated" runat="server" />
    <dramcale:Calendar ID="clrEndDateAuthorized" runat="server" />
    <dramcale:Calendar ID="clrEndDateAccepted" runat="server" />
    <dramcale:Calendar ID="calendarDate" runat="server" />
    <dramcale:Calendar ID="calendar12" runat="server" />
    <dramcale:Calendar ID="calendar11" runat="server" />
    <dramcale:Calendar ID="calendar10" runat="server" />
    <dramcale:Calendar ID="calToWithOutServiceInvoice" runat="server" />
    <dramcale:Calendar ID="calToTermActItemSupply" runat="server" />
    <dramcale:Calendar ID="calToRelEvent" runat="server" />
    <dramcale:Calendar ID="calToPickupDateEvent" runat="server" />
    <dramcale:Calendar ID="calToMaxDate" runat="server" />
    <dramcale:Calendar ID="calToDiferencia" runat="server" />
    <dramcale:Calendar ID="calToDeliveryActItemSupply" runat="server" />
    <dramcale:Calendar ID="calToDateActItemSupply" runat="server" />
    <dramcale:Calendar ID="calTermActItemSupply" runat="server" />
    <dramcale:Calendar ID="calStatusInvoice" runat="server" />
    <dramcale:Calendar ID="calStartDateCriticalRejectedParts" runat="server" />
    <dramcale:Calendar ID="calStartDateBLUnderOver" runat="server" />
    <dramcale:Calendar ID="calStartDateBLIncomming" runat="server" />
    <dramcale:Calendar ID="calInvoiceDateWMSReception" runat="server" />
    <dramcale:Calendar ID="calInvoiceDateQtyDifference" runat="server" />
    <dramcale:Calendar ID="calInvoiceDatePremium" runat="server" />
    <dramcale:Calendar ID="calInvoiceDateOutgoing" runat="server" />
    <dramcale:Calendar ID="calInvoiceDateLateEarly" runat="server" />
    <dramcale:Calendar ID="calInvoiceDateDiferencia" runat="server" />
    <dramcale:Calendar ID="calInvoiceDateBLUnderOver" runat="server" />
    <dramcale:Calendar ID="calInvoiceDateBLIncomming" runat="server" />
    <dramcale:Calendar ID="calIniCreacionOrden" runat="server" />
    <dramcale:Calendar ID="calFromWithOutServiceInvoice" runat="server" />
    <dramcale:Calendar ID="calFromStatusInvoice" runat="server" />
    <dramcale:Calendar ID="calFromRelEvent" runat="server" />
    <dramcale:Calendar ID="calFromPickupDateEvent" runat="server" />
    <dramcale:Calendar ID="calFromMaxDate" runat="server" />
    <dramcale:Calendar ID="calFromDiferencia" runat="server" />
    <dramcale:Calendar ID="calFinCreacionOrden" runat="server" />
    <dramcale:Calendar ID="calFecha" runat="server" />
    <dramcale:Calendar ID="calEndDateCriticalRejectedParts" runat="server" />
    <dramcale:Calendar ID="calEndDateBLUnderOver" runat="server" />
    <dramcale:Calendar ID="calEndDateBLIncomming" runat="server" />
    <dramcale:Calendar ID="calDeliveryActItemSupply" runat="server" />
    <dramcale:Calendar ID="calDateActItemSupply" runat="server" />
    <dramcale:Calendar ID="CalendarToYMSReception" runat="server" />
    <dramcale:Calendar ID="CalendarToWMSReception" runat="server" />
    <dramcale:Calendar ID="CalendarToOutReception" runat="server" />
    <dramcale:Calendar ID="CalendarToOrderDeliveryDate" runat="server" />
    <dramcale:Calendar ID="CalendarToOrderCreation" runat="server" />
    <dramcale:Calendar ID="CalendarStartReleaseWithoutInvoice" runat="server" />
    <dramcale:Calendar ID="CalendarStartLateEarly" runat="server" />
    <dramcale:Calendar ID="CalendarStartAnnual" runat="server" />
    <dramcale:Calendar ID="CalendarFromYMSReception" runat="server" />
    <dramcale:Calendar ID="CalendarFromWMSReception" runat="server" />
    <dramcale:Calendar ID="CalendarFromOutReception" runat="server" />
    <dramcale:Calendar ID="CalendarFromOrderDeliveryDate" runat="server" />
    <dramcale:Calendar ID="CalendarFromOrderCreation" runat="server" />
    <dramcale:Calendar ID="CalendarFinalDate" runat="server" />
    <dramcale:Calendar ID="CalendarEndReleaseWithoutInvoice" runat="server" />
    <dramcale:Calendar ID="CalendarEndLateEarly" runat="server" />
    <dramcale:Calendar ID="CalendarEndAnnual" runat="server" />
    <dramcale:Calendar ID="Calendar9" runat="server" />
    <dramcale:Calendar ID="Calendar8" runat="server" />
    <dramcale:Calendar ID="Calendar7" runat="server" />
    <dramcale:Calendar ID="Calendar6" runat="server" />
    <dramcale:Calendar ID="Calendar5" runat="server" />
    <dramcale:Calendar ID="Calendar2" runat="server" />
    <dramcale:Calendar ID="Calendar1" runat="server" />
    <asp:HiddenField ID="txtIdCuenta" runat="server" />
    <input type="radio" id="rdbTypePart" runat="server" />
    <input type="radio" id="rdbTypeModel" runat="server" />
    <asp:Button ID="btnGenerar" runat="server" OnClick="btnGenerar_Click" />
    <asp:Button ID="btnClear" runat="server" OnClick="btnClear_Click" />
    <asp:Button ID="btnConsultarCuenta" runat="server" OnClick="btnConsultarCuenta_Click" />
    <asp:UpdatePanel ID="udpFields" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:RequiredFieldValidator ID="reqCuenta" runat="server" ControlToValidate="txtCuenta" />
    <asp:RadioButton ID="rdbHTSWithout" runat="server" />
    <asp:RadioButton ID="rdbClassifNoCoded" runat="server" />
    <asp:RadioButton ID="rdbClassifCoded" runat="server" />
    <div id="divReportes" runat="server"></div>
    <div id="divModulos" runat="server"></div>
    <uc:PageLayout ID="PageContent" runat="server" />
<script type="text/javascript">
function isNumber(textBox) { textBox.value = textBox.value.replace(/\D/g, ''); }
</script>
</asp:Content>
