<%-- Reports: the reports of a module, listed from Recursos/xmlReportes.xml and the report controls, with their filters and formats. --%>
<%@ Page Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.Formas.Reportes" %>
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
<!DOCTYPE html>
<html>
<head runat="server"><title>SupplyTrack</title>
    <link href="~/WEB/Resources/Autocomplete/jquery.ui.css" rel="stylesheet" type="text/css" />
</head>
<body>
<script src="<%= ResolveUrl("~/WEB/Resources/Autocomplete/jquery.js") %>" type="text/javascript"></script>
<script src="<%= ResolveUrl("~/WEB/Resources/Autocomplete/jquery.ui.js") %>" type="text/javascript"></script>
<script src="<%= ResolveUrl("~/WEB/Resources/Scripts/SupplyTrack.js") %>" type="text/javascript"></script>
<form id="Form1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <st:ItemEnabledRadioButtonList ID="rblFormatos" runat="server">
        <asp:ListItem Value="0" Text="PDF" Selected="True" />
        <asp:ListItem Value="1" Text="Excel(2003-2007)" />
        <asp:ListItem Value="2" Text="Word" />
        <asp:ListItem Value="3" Text="Excel(97-2000)" />
        <asp:ListItem Value="4" Text="<%$ Resources:SupplyTrack, Screen %>" />
        <asp:ListItem Value="5" Text="Csv" />
    </st:ItemEnabledRadioButtonList>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ImportExport %>" /> <asp:RadioButtonList ID="rblImporExportCO" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, WithAffidavit %>" /> <asp:RadioButtonList ID="rblTypeAff" runat="server"><asp:ListItem Value="0" Selected="True" Text="<%$ Resources:SupplyTrack, Yes %>" /><asp:ListItem Value="1" Text="<%$ Resources:SupplyTrack, No %>" /><asp:ListItem Value="2" Text="<%$ Resources:SupplyTrack, All %>" /></asp:RadioButtonList>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, WithCertificateOfOrigin %>" /> <asp:RadioButtonList ID="rblTypeCO" runat="server"><asp:ListItem Value="0" Selected="True" Text="<%$ Resources:SupplyTrack, Yes %>" /><asp:ListItem Value="1" Text="<%$ Resources:SupplyTrack, No %>" /><asp:ListItem Value="2" Text="<%$ Resources:SupplyTrack, All %>" /></asp:RadioButtonList>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InvoiceAuthorized %>" /> <asp:RadioButtonList ID="rblInvoiceAuthorized" runat="server"><asp:ListItem Value="0" Selected="True" Text="<%$ Resources:SupplyTrack, All %>" /><asp:ListItem Value="1" Text="<%$ Resources:SupplyTrack, Authorized %>" /><asp:ListItem Value="2" Text="<%$ Resources:SupplyTrack, NotAuthorized %>" /></asp:RadioButtonList>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ImportExport %>" /> <asp:RadioButtonList ID="radioImpExp" runat="server"><asp:ListItem Value="1" Selected="True" Text="<%$ Resources:SupplyTrack, Import %>" /><asp:ListItem Value="2" Text="<%$ Resources:SupplyTrack, Export %>" /></asp:RadioButtonList>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, WithoutDetail %>" /> <asp:RadioButtonList ID="rblWithoutDetail" runat="server"><asp:ListItem Value="" Selected="True" Text="<%$ Resources:SupplyTrack, All %>" /><asp:ListItem Value="1" Text="<%$ Resources:SupplyTrack, Yes %>" /><asp:ListItem Value="0" Text="<%$ Resources:SupplyTrack, No %>" /></asp:RadioButtonList>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, UnitOfMeasureError %>" /> <asp:RadioButtonList ID="rblUnitMeasureError" runat="server"><asp:ListItem Value="" Selected="True" Text="<%$ Resources:SupplyTrack, All %>" /><asp:ListItem Value="1" Text="<%$ Resources:SupplyTrack, Yes %>" /><asp:ListItem Value="0" Text="<%$ Resources:SupplyTrack, No %>" /></asp:RadioButtonList>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, OBRILIOTransfer %>" /> <asp:RadioButtonList ID="rblOBRILIOTransfer" runat="server"><asp:ListItem Value="" Selected="True" Text="<%$ Resources:SupplyTrack, All %>" /><asp:ListItem Value="1" Text="<%$ Resources:SupplyTrack, Yes %>" /><asp:ListItem Value="0" Text="<%$ Resources:SupplyTrack, No %>" /></asp:RadioButtonList>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ItemsError %>" /> <asp:RadioButtonList ID="rblItemsError" runat="server"><asp:ListItem Value="" Selected="True" Text="<%$ Resources:SupplyTrack, All %>" /><asp:ListItem Value="1" Text="<%$ Resources:SupplyTrack, Yes %>" /><asp:ListItem Value="0" Text="<%$ Resources:SupplyTrack, No %>" /></asp:RadioButtonList>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, FractionPartError %>" /> <asp:RadioButtonList ID="rblFractionPartError" runat="server"><asp:ListItem Value="" Selected="True" Text="<%$ Resources:SupplyTrack, All %>" /><asp:ListItem Value="1" Text="<%$ Resources:SupplyTrack, Yes %>" /><asp:ListItem Value="0" Text="<%$ Resources:SupplyTrack, No %>" /></asp:RadioButtonList>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, FractionItemsError %>" /> <asp:RadioButtonList ID="rblFractionItemsError" runat="server"><asp:ListItem Value="" Selected="True" Text="<%$ Resources:SupplyTrack, All %>" /><asp:ListItem Value="1" Text="<%$ Resources:SupplyTrack, Yes %>" /><asp:ListItem Value="0" Text="<%$ Resources:SupplyTrack, No %>" /></asp:RadioButtonList>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ExpenseAccount %>" /> <asp:RadioButtonList ID="rblExpensesAccount" runat="server"><asp:ListItem Value="" Selected="True" Text="<%$ Resources:SupplyTrack, All %>" /><asp:ListItem Value="1" Text="<%$ Resources:SupplyTrack, Yes %>" /><asp:ListItem Value="0" Text="<%$ Resources:SupplyTrack, No %>" /></asp:RadioButtonList>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DistinctFractionsError %>" /> <asp:RadioButtonList ID="rblDistinctFractionsError" runat="server"><asp:ListItem Value="" Selected="True" Text="<%$ Resources:SupplyTrack, All %>" /><asp:ListItem Value="1" Text="<%$ Resources:SupplyTrack, Yes %>" /><asp:ListItem Value="0" Text="<%$ Resources:SupplyTrack, No %>" /></asp:RadioButtonList>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Reports %>" /> <asp:DropDownList ID="cmbReportes" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cmbReportes_SelectedIndexChanged" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ExceptionCause %>" /> <asp:DropDownList ID="ddlCauseException" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CausativeException %>" /> <asp:DropDownList ID="ddlCausativeException" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, AuthorizedBy %>" /> <asp:DropDownList ID="ddlAuthorizedby" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TimeUnit %>" /> <asp:DropDownList ID="cmbUnitTime" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, BLUnderOverStatus %>" /> <asp:DropDownList ID="cmbStatusBLUnderOver" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Modules %>" /> <asp:DropDownList ID="cmbModulos" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cmbModulos_SelectedIndexChanged" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, OutgoingTransportType %>" /> <asp:DropDownList ID="ddlTransportTypeOutgoing" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, IncomingTransportType %>" /> <asp:DropDownList ID="ddlTransportTypeIncoming" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CriticalRejectedPartsStatus %>" /> <asp:DropDownList ID="cmbStatusCriticalRejectedParts" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, AuthorizedRejectedCargoRelease %>" /> <asp:DropDownList ID="cmbAuthorizedRejectedCargoRelease" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, BillingYear %>" /> <asp:DropDownList ID="ddlYearsBilling" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Purchase %>" /> <asp:DropDownList ID="cmbPurchase" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InvoiceStatus %>" /> <asp:DropDownList ID="ddlStatusInvoice" runat="server" DataTextField="Description" DataValueField="IdStatusInvoicesERP" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Active %>" /> <asp:DropDownList ID="cmbActive" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PrimaryAffidavitOriginCountry %>" /> <asp:DropDownList ID="ddlOriginCountryPrimaryAffidavit" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SpotBuyCause %>" /> <asp:DropDownList ID="ddlCauseSpotBuy" runat="server" DataTextField="Description" DataValueField="IdCause" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Currency %>" /> <asp:DropDownList ID="ddlCurrency" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CriticalException %>" /> <asp:DropDownList ID="ddlCriticoException" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, RejectedParts %>" /> <asp:DropDownList ID="ddlBandRejectedParts" runat="server"><asp:ListItem Value="0" Text="<%$ Resources:SupplyTrack, No %>" Selected="True" /><asp:ListItem Value="1" Text="<%$ Resources:SupplyTrack, Yes %>" /></asp:DropDownList>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ReleaseType %>" /> <asp:DropDownList ID="ddlReleaseType" runat="server"><asp:ListItem Value="" Text="<%$ Resources:SupplyTrack, All %>" Selected="True" /><asp:ListItem Value="P" Text="<%$ Resources:SupplyTrack, Part %>" /><asp:ListItem Value="S" Text="<%$ Resources:SupplyTrack, Model %>" /></asp:DropDownList>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ReleaseStatus %>" /> <asp:DropDownList ID="ddlReleaseStatus" runat="server"><asp:ListItem Value="" Text="<%$ Resources:SupplyTrack, All %>" Selected="True" /><asp:ListItem Value="N" Text="<%$ Resources:SupplyTrack, New %>" /><asp:ListItem Value="A" Text="<%$ Resources:SupplyTrack, Authorized %>" /><asp:ListItem Value="C" Text="<%$ Resources:SupplyTrack, Confirmed %>" /><asp:ListItem Value="R" Text="<%$ Resources:SupplyTrack, Received %>" /></asp:DropDownList>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Status %>" /> <asp:DropDownList ID="dropDownStatus" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SpotBuyOrder %>" /> <asp:DropDownList ID="ddlSpotBuyOrder" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SpotBuy %>" /> <asp:DropDownList ID="ddlSpotBuy" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SpotBuyPOClassification %>" /> <asp:DropDownList ID="ddlPOClasificationSpotBuy" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SpotBuyOrderType %>" /> <asp:DropDownList ID="ddlOrderTypeSpotBuy" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DifferenceOrderType %>" /> <asp:DropDownList ID="ddlOrderTypeDifference" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, OrderType %>" /> <asp:DropDownList ID="ddlOrderType" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ActiveOrder %>" /> <asp:DropDownList ID="ddlOrderActive" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ActiveItemsOrderType %>" /> <asp:DropDownList ID="ddlItemsActiveSupplierOrderType" runat="server"><asp:ListItem Value="" Text="<%$ Resources:SupplyTrack, All %>" Selected="True" /><asp:ListItem Value="P" Text="<%$ Resources:SupplyTrack, PurchaseOrder %>" /><asp:ListItem Value="S" Text="<%$ Resources:SupplyTrack, Service %>" /><asp:ListItem Value="V" Text="<%$ Resources:SupplyTrack, SaleOrder %>" /></asp:DropDownList>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DocumentType %>" /> <asp:DropDownList ID="ddlDocumentType" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, OperationType %>" /> <asp:DropDownList ID="ddlPedOperationType" runat="server" />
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
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InitialDate %>" /> <asp:TextBox ID="txtFechaInicial" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Year %>" /> <asp:TextBox ID="txtYear" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ExceptionDateTo %>" /> <asp:TextBox ID="txtToExceptionDate" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ExceptionDateFrom %>" /> <asp:TextBox ID="txtFromExceptionDate" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DifferencesRangeTo %>" /> <asp:TextBox ID="txtDifferencesRangeTo" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DifferencesRangeFrom %>" /> <asp:TextBox ID="txtDifferencesRangeFrom" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, BLUnderOverStartDate %>" /> <asp:TextBox ID="txtStartDateBLUnderOver" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Initial %>" /> <asp:TextBox ID="txtInitial" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Final %>" /> <asp:TextBox ID="txtFinal" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, FinalDate %>" /> <asp:TextBox ID="txtFechaFinal" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, BLUnderOverEndDate %>" /> <asp:TextBox ID="txtEndDateBLUnderOver" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, YMSReceptionTo %>" /> <asp:TextBox ID="txtToYMSReception" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, WithoutServiceInvoiceTo %>" /> <asp:TextBox ID="txtToWithOutServiceInvoice" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, WMSReceptionTo %>" /> <asp:TextBox ID="txtToWMSReception" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, To %>" /> <asp:TextBox ID="txtToTermActItemSupply" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InvoiceStatusTo %>" /> <asp:TextBox ID="txtToStatusInvoice" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, To %>" /> <asp:TextBox ID="txtToRelEvent" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PickupDateEventTo %>" /> <asp:TextBox ID="txtToPickupDateEvent" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, OutReceptionTo %>" /> <asp:TextBox ID="txtToOutReception" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, OrderDeliveryDateTo %>" /> <asp:TextBox ID="txtToOrderDeliveryDate" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, OrderCreationTo %>" /> <asp:TextBox ID="txtToOrderCreation" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, MaxDateTo %>" /> <asp:TextBox ID="txtToMaxDate" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, To %>" /> <asp:TextBox ID="txtToDiferencia" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, To %>" /> <asp:TextBox ID="txtToDeliveryActItemSupply" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, To %>" /> <asp:TextBox ID="txtToDateActItemSupply" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TermDate %>" /> <asp:TextBox ID="txtTermActItemSupply" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, UpcomingDeliveriesStart %>" /> <asp:TextBox ID="txtStartUpcomingDeliveries" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ReleaseWithoutInvoiceStartDate %>" /> <asp:TextBox ID="txtStartDateReleaseWithoutInvoice" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, LateEarlyStartDate %>" /> <asp:TextBox ID="txtStartDateLateEarly" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CriticalRejectedPartsStartDate %>" /> <asp:TextBox ID="txtStartDateCriticalRejectedParts" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CreatedStartDate %>" /> <asp:TextBox ID="txtStartDateCreated" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, BLIncomingStartDate %>" /> <asp:TextBox ID="txtStartDateBLIncomming" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, AuthorizedStartDate %>" /> <asp:TextBox ID="txtStartDateAuthorized" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, AffidavitStartDate %>" /> <asp:TextBox ID="txtStartDateAffidavit" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, AcceptedStartDate %>" /> <asp:TextBox ID="txtStartDateAccepted" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, AnnualPurchasesStartDate %>" /> <asp:TextBox ID="txtStartAnnualPurchases" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Series %>" /> <asp:TextBox ID="txtSeriePremium" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InvoiceSeries %>" /> <asp:TextBox ID="txtSerieInvoiceWMSReception" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InvoiceSeries %>" /> <asp:TextBox ID="txtSerieInvoiceStatus" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InvoiceSeries %>" /> <asp:TextBox ID="txtSerieInvoiceQtyDifference" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InvoiceSeries %>" /> <asp:TextBox ID="txtSerieInvoiceOutgoing" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InvoiceSeries %>" /> <asp:TextBox ID="txtSerieInvoiceLateEarly" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InvoiceSeries %>" /> <asp:TextBox ID="txtSerieInvoiceDiferencia" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InvoiceSeries %>" /> <asp:TextBox ID="txtSerieInvoiceBLUnderOver" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InvoiceSeries %>" /> <asp:TextBox ID="txtSerieInvoiceBLIncomming" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Planner %>" /> <asp:TextBox ID="txtPlanner" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EquipmentNumber %>" /> <asp:TextBox ID="txtNumEquipo" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, WMSReceptionInvoiceDate %>" /> <asp:TextBox ID="txtInvoiceDateWMSReception" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, QtyDifferenceInvoiceDate %>" /> <asp:TextBox ID="txtInvoiceDateQtyDifference" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PremiumInvoiceDate %>" /> <asp:TextBox ID="txtInvoiceDatePremium" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, OutgoingInvoiceDate %>" /> <asp:TextBox ID="txtInvoiceDateOutgoing" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, LateEarlyInvoiceDate %>" /> <asp:TextBox ID="txtInvoiceDateLateEarly" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InvoiceDate %>" /> <asp:TextBox ID="txtInvoiceDateDiferencia" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, BLUnderOverInvoiceDate %>" /> <asp:TextBox ID="txtInvoiceDateBLUnderOver" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, BLIncomingInvoiceDate %>" /> <asp:TextBox ID="txtInvoiceDateBLIncomming" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CreationDate %>" /> <asp:TextBox ID="txtIniCreacionOrden" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, YMSReceptionFrom %>" /> <asp:TextBox ID="txtFromYMSReception" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, WithoutServiceInvoiceFrom %>" /> <asp:TextBox ID="txtFromWithOutServiceInvoice" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, WMSReceptionFrom %>" /> <asp:TextBox ID="txtFromWMSReception" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InvoiceStatusFrom %>" /> <asp:TextBox ID="txtFromStatusInvoice" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ReleaseDate %>" /> <asp:TextBox ID="txtFromRelEvent" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PickupDateEventFrom %>" /> <asp:TextBox ID="txtFromPickupDateEvent" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, OutReceptionFrom %>" /> <asp:TextBox ID="txtFromOutReception" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, OrderDeliveryDateFrom %>" /> <asp:TextBox ID="txtFromOrderDeliveryDate" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, OrderCreationFrom %>" /> <asp:TextBox ID="txtFromOrderCreation" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, MaxDateFrom %>" /> <asp:TextBox ID="txtFromMaxDate" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, From %>" /> <asp:TextBox ID="txtFromDiferencia" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, To %>" /> <asp:TextBox ID="txtFinCreacionOrden" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, UpcomingDeliveriesEnd %>" /> <asp:TextBox ID="txtEndUpcomingDeliveries" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ReleaseWithoutInvoiceEndDate %>" /> <asp:TextBox ID="txtEndDateReleaseWithoutInvoice" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, LateEarlyEndDate %>" /> <asp:TextBox ID="txtEndDateLateEarly" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CriticalRejectedPartsEndDate %>" /> <asp:TextBox ID="txtEndDateCriticalRejectedParts" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CreatedEndDate %>" /> <asp:TextBox ID="txtEndDateCreated" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, BLIncomingEndDate %>" /> <asp:TextBox ID="txtEndDateBLIncomming" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, AuthorizedEndDate %>" /> <asp:TextBox ID="txtEndDateAuthorized" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, AffidavitEndDate %>" /> <asp:TextBox ID="txtEndDateAffidavit" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, AcceptedEndDate %>" /> <asp:TextBox ID="txtEndDateAccepted" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, AnnualPurchasesEndDate %>" /> <asp:TextBox ID="txtEndAnnualPurchases" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DeliveryDate %>" /> <asp:TextBox ID="txtDeliveryActItemSupply" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Days %>" /> <asp:TextBox ID="txtDays" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, OrderDate %>" /> <asp:TextBox ID="txtDateActItemSupply" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, StartDate %>" /> <asp:TextBox ID="TextBoxStartDateLeadTime" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PurchaseOrder %>" /> <asp:TextBox ID="TextBoxPurchasOrderNo" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, StartDate %>" /> <asp:TextBox ID="TextBoxInitDatePO" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, StartDate %>" /> <asp:TextBox ID="TextBoxIniDateRating" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EndDate %>" /> <asp:TextBox ID="TextBoxEndDateRating" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EndDate %>" /> <asp:TextBox ID="TextBoxEndDatePO" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EndDate %>" /> <asp:TextBox ID="TextBoxEndDateLeadTime" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Date %>" /> <asp:TextBox ID="TextBoxDateMovement" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EntryDateTo %>" /> <asp:TextBox ID="txtToDateEntry" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DateTo %>" /> <asp:TextBox ID="txtToDate" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, AuthorizationDateTo %>" /> <asp:TextBox ID="txtToA" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, COStartDate %>" /> <asp:TextBox ID="txtStartDateCO" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SAAIM3Date %>" /> <asp:TextBox ID="txtPedSAAIM3Date" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PresentationDate %>" /> <asp:TextBox ID="txtPedPresentationDate" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InitialDate %>" /> <asp:TextBox ID="txtInitialDate" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, AffidavitOriginHTS %>" /> <asp:TextBox ID="txtHTSOriginAffidavit" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, AffidavitDestinationHTS %>" /> <asp:TextBox ID="txtHTSDestinyAffidavit" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EntryDateFrom %>" /> <asp:TextBox ID="txtFromDateEntry" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DateFrom %>" /> <asp:TextBox ID="txtFromDate" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, AuthorizationDateFrom %>" /> <asp:TextBox ID="txtFromA" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, COEndDate %>" /> <asp:TextBox ID="txtEndDateCO" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EndDate %>" /> <asp:TextBox ID="txtEndDate" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Series %>" /> <asp:TextBox ID="txtSerie" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Reference %>" /> <asp:TextBox ID="txtPedReference" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PlantHTS %>" /> <asp:TextBox ID="txtHTSPlant" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ExchangeRateRangeTo %>" /> <asp:TextBox ID="txtExchangeRateRangeTo" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ExchangeRateRangeFrom %>" /> <asp:TextBox ID="txtExchangeRateRangeFrom" runat="server" />
    <table><tr><td id="tdParametros" runat="server"></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Supplier %>" /> <uc:SupplyTrackSearchEntity ID="CtrlSearchSupplierASP" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Supplier %>" /> <uc:SupplyTrackSearchEntity ID="sseSupplierCriticalRejectedParts" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Carrier %>" /> <uc:SupplyTrackSearchEntity ID="sseCarrierBLIncomming" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SupplierRating %>" /> <uc:SupplyTrackSearchEntity ID="CtrlSearchSupplierRating" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PurchaseOrderSupplier %>" /> <uc:SupplyTrackSearchEntity ID="CtrlSearchSupplierPO" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, LeadTimeSupplier %>" /> <uc:SupplyTrackSearchEntity ID="CtrlSearchSupplierEntityLeadTime" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Supplier %>" /> <uc:SupplyTrackSearchEntity ID="CtrlSearchSupplierEntity" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Supplier %>" /> <uc:SupplyTrackSearchEntity ID="CtrlSearchSupplier" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ActiveItemsSupplier %>" /> <uc:SupplyTrackSearchEntity ID="CtrlActiveItemsSearchSupplierEntity" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Supplier %>" /> <uc:SupplyTrackSearchEntity ID="searchSupplier" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Vendor %>" /> <uc:SupplyTrackSearchEntity ID="ctrlSearchVendor" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, OutgoingCarrier %>" /> <uc:SupplyTrackSearchEntity ID="ctrlOutgoingCarrier" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Supplier %>" /> <uc:SupplyTrackSearchEntity ID="SupplyTrackSearchEntitySupplier" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, UpcomingDeliveriesSupplier %>" /> <uc:SupplyTrackSearchEntity ID="CtrlSearchUpcomingSupplierDeliveries" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SpotBuySupplier %>" /> <uc:SupplyTrackSearchEntity ID="CtrlSearchSupplierSpotBuy" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, QtyDifferenceSupplier %>" /> <uc:SupplyTrackSearchEntity ID="CtrlSearchSupplierQtyDifference" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CargoReleaseSupplier %>" /> <uc:SupplyTrackSearchEntity ID="CtrlSearchSupplierCR" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, AnnualPurchaseSupplier %>" /> <uc:SupplyTrackSearchEntity ID="CtrlSearchSupplierAnnualPurchase" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ExpeditionSupplier %>" /> <uc:SupplyTrackSearchEntity ID="CtrlSearchExpeditionSupplier" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, OutgoingEntity %>" /> <uc:SupplyTrackSearchEntity ID="CtrlSearchEntityOutgoing" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, QtyDifferenceCarrier %>" /> <uc:SupplyTrackSearchEntity ID="CtrlSearchCarrierQtyDifference" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ForecastSupplier %>" /> <uc:SupplyTrackSearchEntity ID="ctrlSearchSupplierForecast" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, POMovementSupplier %>" /> <uc:SupplyTrackSearchEntity ID="CtrlSearchSupplierPOMovement" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Importer %>" /> <uc:SupplyTrackSearchEntity ID="SupplyTrackSearchEntityCOImporter" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Exporter %>" /> <uc:SupplyTrackSearchEntity ID="SupplyTrackSearchEntityCOExporter" runat="server" />
    <uc:SupplyTrackSearchPartModel ID="spmPartModelAffidavit" runat="server" OnValidated="spmPartModelAffid_Validated" ReferenceNumberLabelText="<%$ Resources:SupplyTrack, CompanyPartNumber %>" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Part %>" /> <uc:SupplyTrackSearchPartModel ID="CtrlSearchPartASP" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PartNumber %>" /> <uc:SupplyTrackSearchPartModel ID="sspPartModelBLIncomming" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ReleasePartModel %>" /> <uc:SupplyTrackSearchPartModel ID="spmReleasePartModel" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PartNumber %>" /> <uc:SupplyTrackSearchPartModel ID="sspTransitLogPartSearch" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PartNumber %>" /> <uc:SupplyTrackSearchPartModel ID="sspPartModelCriticalRejectedParts" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PartNumber %>" /> <uc:SupplyTrackSearchPartModel ID="SupplyTrackSearchPartModel1" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, QtyDifferencePart %>" /> <uc:SupplyTrackSearchPartModel ID="CtrlSearchPartQtyDifference" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, OutgoingPartModel %>" /> <uc:SupplyTrackSearchPartModel ID="CtrlSearchPartModelOutgoing" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, LateEarlyPartModel %>" /> <uc:SupplyTrackSearchPartModel ID="CtrlSearchPartModelLateEarly" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CargoReleasePartModel %>" /> <uc:SupplyTrackSearchPartModel ID="CtrlSearchPartModelCR" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, LeadTimePart %>" /> <uc:SupplyTrackSearchPartModel ID="CtrlSearchPartLeadTime" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, AnnualPurchasesPart %>" /> <uc:SupplyTrackSearchPartModel ID="CtrlSearchPartAnnualPurchases" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Part %>" /> <uc:SupplyTrackSearchPartModel ID="CtrlSearchPart" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ExpeditionPart %>" /> <uc:SupplyTrackSearchPartModel ID="CtrlSearchExpeditionPart" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CostPart %>" /> <uc:SupplyTrackSearchPartModel ID="CtrlSearchCostPart" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ActiveItemsPart %>" /> <uc:SupplyTrackSearchPartModel ID="CtrlActiveItemsSearchCostPart" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ForecastPart %>" /> <uc:SupplyTrackSearchPartModel ID="ctrlSearchPartForecast" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PartNumber %>" /> <uc:SupplyTrackSearchPartModel ID="SupplyTrackSearchPartModelCO" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Order %>" /> <uc:SupplyTrackSearchOrder ID="ssoOrderBLIncomming" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, OrderClassificationSupplier %>" /> <uc:SupplyTrackSearchEntity ID="CtrlSearchSupplierOrderClasification" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Order %>" /> <uc:SupplyTrackSearchOrder ID="searchOrder" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PurchaseOrder %>" /> <uc:SupplyTrackSearchOrder ID="CtrlSearchPurchaseOrder" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SpotBuyOrder %>" /> <uc:SupplyTrackSearchOrder ID="CtrlSearchOrderSpotBuy" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, QtyDifferenceOrder %>" /> <uc:SupplyTrackSearchOrder ID="CtrlSearchOrderQtyDifference" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PremiumOrder %>" /> <uc:SupplyTrackSearchOrder ID="CtrlSearchOrderPremium" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, OutgoingOrder %>" /> <uc:SupplyTrackSearchOrder ID="CtrlSearchOrderOutgoing" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, LateEarlyOrder %>" /> <uc:SupplyTrackSearchOrder ID="CtrlSearchOrderLateEarly" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Order %>" /> <uc:SupplyTrackSearchOrder ID="CtrlSearchOrderDIferencia" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, OrderClassification %>" /> <uc:SupplyTrackSearchOrder ID="CtrlSearchOrderClasification" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CostOrder %>" /> <uc:SupplyTrackSearchOrder ID="CtrlSearchCostOrder" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ActiveItemsOrder %>" /> <uc:SupplyTrackSearchOrder ID="CtrlActiveItemsSearchCostOrder" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ReleaseOrder %>" /> <uc:SupplyTrackSearchOrder ID="soReleaseOrder" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TemporaryInvoiceNumber %>" /> <uc:SupplyTrackSearchInvoice ID="ssiTemporaryBLUnderOver" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Invoice %>" /> <uc:SupplyTrackSearchInvoice ID="ssiInvoiceBLUnderOver" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Invoice %>" /> <uc:SupplyTrackSearchInvoice ID="ssiInvoiceBLIncomming" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InvoiceStatusSupplier %>" /> <uc:SupplyTrackSearchEntity ID="CtrlSearchSupplierStatusInvoice" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ReleaseWithoutInvoiceSupplier %>" /> <uc:SupplyTrackSearchEntity ID="CtrlSearchSupplierReleaseWithoutInvoice" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TemporaryInvoiceNumber %>" /> <uc:SupplyTrackSearchInvoice ID="ssiTemporaryQtyDifference" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TemporaryInvoiceNumber %>" /> <uc:SupplyTrackSearchInvoice ID="ssiTemporaryOutgoing" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TemporaryInvoiceNumber %>" /> <uc:SupplyTrackSearchInvoice ID="ssiTemporaryLateEarly" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TemporaryInvoiceNumber %>" /> <uc:SupplyTrackSearchInvoice ID="ssiTemporaryInvoiceBLIncomming" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InvoiceStatusInvoice %>" /> <uc:SupplyTrackSearchInvoice ID="CtrlTrackSearchStatusInvoice" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InvoiceStatusTemporaryInvoice %>" /> <uc:SupplyTrackSearchInvoice ID="CtrlSearchStatusInvoiceTemporary" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TransitInvoicePart %>" /> <uc:SupplyTrackSearchPartModel ID="CtrlSearchPartTransitInvoice" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ReleaseWithoutInvoicePartModel %>" /> <uc:SupplyTrackSearchPartModel ID="CtrlSearchPartModelReleaseWithoutInvoice" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PremiumTemporaryInvoice %>" /> <uc:SupplyTrackSearchInvoice ID="CtrlSearchInvoiceTemporaryPremium" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Invoice %>" /> <uc:SupplyTrackSearchInvoice ID="CtrlSearchInvoiceTemporaryDiferencia" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, QtyDifferenceInvoice %>" /> <uc:SupplyTrackSearchInvoice ID="CtrlSearchInvoiceQtyDifference" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PremiumInvoice %>" /> <uc:SupplyTrackSearchInvoice ID="CtrlSearchInvoicePremium" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, OutgoingInvoice %>" /> <uc:SupplyTrackSearchInvoice ID="CtrlSearchInvoiceOutgoing" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, LateEarlyInvoice %>" /> <uc:SupplyTrackSearchInvoice ID="CtrlSearchInvoiceLateEarly" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Invoice %>" /> <uc:SupplyTrackSearchInvoice ID="CtrlSearchInvoiceDiferencia" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, WithoutServiceInvoiceBL %>" /> <uc:SupplyTrackSearchBL ID="CtrlSearchBLWithOutServiceInvoice" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ShipName %>" /> <uc:SupplyTrackSearchShip ID="sshShipNameBLIncomming" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Ship %>" /> <uc:SupplyTrackSearchShip ID="CtrlSearchShip" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CargoRelease %>" /> <uc:SupplyTrackSearchCargoRelease ID="scrCargoReleaseRejected" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SpotBuyOrderBuyer %>" /> <uc:SupplyTrackAutocompleteAdd ID="ddlSpotBuyOrderBuyer" runat="server" WebServiceType="UsersUserName" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, QtyDifferencePlanner %>" /> <uc:SupplyTrackAutocompleteAdd ID="ddlPlannerQtyDifference" runat="server" WebServiceType="UsersUserName" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, AuthorizedBy %>" /> <uc:SupplyTrackAutocompleteAdd ID="ddlPedAuthorizedBy" runat="server" WebServiceType="UsersUserName" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Planner %>" /> <uc:SupplyTrackAutocompleteAdd ID="cmbSearchPlanner" runat="server" WebServiceType="UsersUserName" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DailyBackOrderPlanner %>" /> <uc:SupplyTrackAutocompleteAdd ID="cmbPlannerDailyBack" runat="server" WebServiceType="UsersUserName" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Supplier %>" /> <uc:SupplyTrackAutocompleteAdd ID="txtSupplier" runat="server" WebServiceType="Supplier" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InvoiceNumber %>" /> <uc:SupplyTrackAutocompleteAdd ID="txtInvoiceNumber" runat="server" WebServiceType="PurchaseInvoice" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CarrierTrafficPickupRequest %>" /> <uc:SupplyTrackSearchPickupRequest ID="CtrlCarrierTrafficPickupRequest" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Release %>" /> <uc:SupplyTrackSearchRelease ID="ssrReleaseBLIncomming" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, UpcomingDeliveriesRelease %>" /> <uc:SupplyTrackSearchRelease ID="CtrlSearchReleaseUpcomingDeliveries" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ReleaseStatus %>" /> <uc:SupplyTrackSearchRelease ID="CtrlSearchReleaseStatus" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, QtyDifferenceRelease %>" /> <uc:SupplyTrackSearchRelease ID="CtrlSearchReleaseQtyDifference" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, OutgoingRelease %>" /> <uc:SupplyTrackSearchRelease ID="CtrlSearchReleaseOutgoing" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, LateEarlyRelease %>" /> <uc:SupplyTrackSearchRelease ID="CtrlSearchReleaseLateEarly" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ExpeditionRelease %>" /> <uc:SupplyTrackSearchRelease ID="CtrlSearchExpeditionRelease" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, BLNumber %>" /> <uc:SupplyTrackSearchBL ID="ssbBLIncomming" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PremiumBL %>" /> <uc:SupplyTrackSearchBL ID="CtrlSearchBLPremium" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, OutgoingBL %>" /> <uc:SupplyTrackSearchBL ID="CtrlSearchBLOutgoing" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, LateEarlyBL %>" /> <uc:SupplyTrackSearchBL ID="CtrlSearchBLLateEarly" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Origin %>" /> <uc:SupplyTrackSearchLocation ID="searchOrigin" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ReleaseSupplier %>" /> <uc:SupplyTrackSearchLocation ID="slReleaseSupplier" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ReleaseOrigin %>" /> <uc:SupplyTrackSearchLocation ID="slReleaseOrigin" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ReleaseDestination %>" /> <uc:SupplyTrackSearchLocation ID="slReleaseDestination" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ReleaseCustomer %>" /> <uc:SupplyTrackSearchLocation ID="slReleaseCustomer" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Warehouse %>" /> <uc:SupplyTrackSearchLocation ID="ctrlSearchWarehouse" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DailyBackOrderLocation %>" /> <uc:SupplyTrackSearchLocation ID="ctrlSearchLocationDailyBack" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, YMSReception %>" /> <uc:SupplyTrackSearchYMSReception ID="CtrlSearchYMSReception" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, WMSReception %>" /> <uc:SupplyTrackSearchWMSReception ID="CtrlSearchWMSReception" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, WMSReceptionRelease %>" /> <uc:SupplyTrackSearchRelease ID="CtrlSearchReleaseWMSReception" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Reception %>" /> <uc:SupplyTrackSearchWMSReception ID="CtrlSearchReceptionDiferencia" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, WMSReceptionPartModel %>" /> <uc:SupplyTrackSearchPartModel ID="CtrlSearchPartModelWMSReception" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, WMSReceptionOrder %>" /> <uc:SupplyTrackSearchOrder ID="CtrlSearchOrderWMSReception" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, WMSReceptionInvoice %>" /> <uc:SupplyTrackSearchInvoice ID="CtrlSearchInvoiceWMSReception" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, WMSReceptionTemporaryInvoice %>" /> <uc:SupplyTrackSearchInvoice ID="CtrlSearchInvoiceTemporaryWMSReception" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, WMSReceptionBL %>" /> <uc:SupplyTrackSearchBL ID="CtrlSearchBLWMSReception" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, WithoutServiceInvoicePedimento %>" /> <uc:SupplyTrackSearchPedimento ID="CtrlSearchPedimentoWithOutServiceInvoice" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Pediment %>" /> <uc:SupplyTrackSearchPedimento ID="ctrlSearchPedimento" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, LateEarlyMaxMinEvent %>" /> <uc:SupplyTrackSearchMaxMinEvent ID="CtrlSearchMaxMinEventLateEarly" runat="server" />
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
    <asp:CompareValidator ID="cmvPartModel" runat="server" ControlToValidate="spmReleasePartModel" Operator="GreaterThan" ValueToCompare="0" Type="Integer" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, History %>" /> <asp:CheckBox ID="ckbHistory" runat="server" />
    <dramcale:Calendar ID="calToExceptionDate" runat="server" DatePickerMode="true" TextBoxId="txtToExceptionDate" />
    <dramcale:Calendar ID="calFromExceptionDate" runat="server" DatePickerMode="true" TextBoxId="txtFromExceptionDate" />
    <dramcale:Calendar ID="clrStartUpcomingDeliveries" runat="server" DatePickerMode="true" TextBoxId="txtStartUpcomingDeliveries" />
    <dramcale:Calendar ID="clrStartDateCreated" runat="server" DatePickerMode="true" TextBoxId="txtStartDateCreated" />
    <dramcale:Calendar ID="clrStartDateAuthorized" runat="server" DatePickerMode="true" TextBoxId="txtStartDateAuthorized" />
    <dramcale:Calendar ID="clrStartDateAccepted" runat="server" DatePickerMode="true" TextBoxId="txtStartDateAccepted" />
    <dramcale:Calendar ID="clrEndUpcomingDeliveries" runat="server" DatePickerMode="true" TextBoxId="txtEndUpcomingDeliveries" />
    <dramcale:Calendar ID="clrEndDateCreated" runat="server" DatePickerMode="true" TextBoxId="txtEndDateCreated" />
    <dramcale:Calendar ID="clrEndDateAuthorized" runat="server" DatePickerMode="true" TextBoxId="txtEndDateAuthorized" />
    <dramcale:Calendar ID="clrEndDateAccepted" runat="server" DatePickerMode="true" TextBoxId="txtEndDateAccepted" />
    <dramcale:Calendar ID="calendarDate" runat="server" DatePickerMode="true" TextBoxId="txtInitial" />
    <dramcale:Calendar ID="calendar12" runat="server" DatePickerMode="true" TextBoxId="txtEndDateAffidavit" />
    <dramcale:Calendar ID="calendar11" runat="server" DatePickerMode="true" TextBoxId="txtStartDateAffidavit" />
    <dramcale:Calendar ID="calendar10" runat="server" DatePickerMode="true" TextBoxId="txtFinal" />
    <dramcale:Calendar ID="calToWithOutServiceInvoice" runat="server" DatePickerMode="true" TextBoxId="txtToWithOutServiceInvoice" />
    <dramcale:Calendar ID="calToTermActItemSupply" runat="server" DatePickerMode="true" TextBoxId="txtToTermActItemSupply" />
    <dramcale:Calendar ID="calToRelEvent" runat="server" DatePickerMode="true" TextBoxId="txtToRelEvent" />
    <dramcale:Calendar ID="calToPickupDateEvent" runat="server" DatePickerMode="true" TextBoxId="txtToPickupDateEvent" />
    <dramcale:Calendar ID="calToMaxDate" runat="server" DatePickerMode="true" TextBoxId="txtToMaxDate" />
    <dramcale:Calendar ID="calToDiferencia" runat="server" DatePickerMode="true" TextBoxId="txtToDiferencia" />
    <dramcale:Calendar ID="calToDeliveryActItemSupply" runat="server" DatePickerMode="true" TextBoxId="txtToDeliveryActItemSupply" />
    <dramcale:Calendar ID="calToDateActItemSupply" runat="server" DatePickerMode="true" TextBoxId="txtToDateActItemSupply" />
    <dramcale:Calendar ID="calTermActItemSupply" runat="server" DatePickerMode="true" TextBoxId="txtTermActItemSupply" />
    <dramcale:Calendar ID="calStatusInvoice" runat="server" DatePickerMode="true" TextBoxId="txtToStatusInvoice" />
    <dramcale:Calendar ID="calStartDateCriticalRejectedParts" runat="server" DatePickerMode="true" TextBoxId="txtStartDateCriticalRejectedParts" />
    <dramcale:Calendar ID="calStartDateBLUnderOver" runat="server" DatePickerMode="true" TextBoxId="txtStartDateBLUnderOver" />
    <dramcale:Calendar ID="calStartDateBLIncomming" runat="server" DatePickerMode="true" TextBoxId="txtStartDateBLIncomming" />
    <dramcale:Calendar ID="calInvoiceDateWMSReception" runat="server" DatePickerMode="true" TextBoxId="txtInvoiceDateWMSReception" />
    <dramcale:Calendar ID="calInvoiceDateQtyDifference" runat="server" DatePickerMode="true" TextBoxId="txtInvoiceDateQtyDifference" />
    <dramcale:Calendar ID="calInvoiceDatePremium" runat="server" DatePickerMode="true" TextBoxId="txtInvoiceDatePremium" />
    <dramcale:Calendar ID="calInvoiceDateOutgoing" runat="server" DatePickerMode="true" TextBoxId="txtInvoiceDateOutgoing" />
    <dramcale:Calendar ID="calInvoiceDateLateEarly" runat="server" DatePickerMode="true" TextBoxId="txtInvoiceDateLateEarly" />
    <dramcale:Calendar ID="calInvoiceDateDiferencia" runat="server" DatePickerMode="true" TextBoxId="txtInvoiceDateDiferencia" />
    <dramcale:Calendar ID="calInvoiceDateBLUnderOver" runat="server" DatePickerMode="true" TextBoxId="txtInvoiceDateBLUnderOver" />
    <dramcale:Calendar ID="calInvoiceDateBLIncomming" runat="server" DatePickerMode="true" TextBoxId="txtInvoiceDateBLIncomming" />
    <dramcale:Calendar ID="calIniCreacionOrden" runat="server" DatePickerMode="true" TextBoxId="txtIniCreacionOrden" />
    <dramcale:Calendar ID="calFromWithOutServiceInvoice" runat="server" DatePickerMode="true" TextBoxId="txtFromWithOutServiceInvoice" />
    <dramcale:Calendar ID="calFromStatusInvoice" runat="server" DatePickerMode="true" TextBoxId="txtFromStatusInvoice" />
    <dramcale:Calendar ID="calFromRelEvent" runat="server" DatePickerMode="true" TextBoxId="txtFromRelEvent" />
    <dramcale:Calendar ID="calFromPickupDateEvent" runat="server" DatePickerMode="true" TextBoxId="txtFromPickupDateEvent" />
    <dramcale:Calendar ID="calFromMaxDate" runat="server" DatePickerMode="true" TextBoxId="txtFromMaxDate" />
    <dramcale:Calendar ID="calFromDiferencia" runat="server" DatePickerMode="true" TextBoxId="txtFromDiferencia" />
    <dramcale:Calendar ID="calFinCreacionOrden" runat="server" DatePickerMode="true" TextBoxId="txtFinCreacionOrden" />
    <dramcale:Calendar ID="calFecha" runat="server" DatePickerMode="true" TextBoxId="txtFechaInicial" />
    <dramcale:Calendar ID="calEndDateCriticalRejectedParts" runat="server" DatePickerMode="true" TextBoxId="txtEndDateCriticalRejectedParts" />
    <dramcale:Calendar ID="calEndDateBLUnderOver" runat="server" DatePickerMode="true" TextBoxId="txtEndDateBLUnderOver" />
    <dramcale:Calendar ID="calEndDateBLIncomming" runat="server" DatePickerMode="true" TextBoxId="txtEndDateBLIncomming" />
    <dramcale:Calendar ID="calDeliveryActItemSupply" runat="server" DatePickerMode="true" TextBoxId="txtDeliveryActItemSupply" />
    <dramcale:Calendar ID="calDateActItemSupply" runat="server" DatePickerMode="true" TextBoxId="txtDateActItemSupply" />
    <dramcale:Calendar ID="CalendarToYMSReception" runat="server" DatePickerMode="true" TextBoxId="txtToYMSReception" />
    <dramcale:Calendar ID="CalendarToWMSReception" runat="server" DatePickerMode="true" TextBoxId="txtToWMSReception" />
    <dramcale:Calendar ID="CalendarToOutReception" runat="server" DatePickerMode="true" TextBoxId="txtToOutReception" />
    <dramcale:Calendar ID="CalendarToOrderDeliveryDate" runat="server" DatePickerMode="true" TextBoxId="txtToOrderDeliveryDate" />
    <dramcale:Calendar ID="CalendarToOrderCreation" runat="server" DatePickerMode="true" TextBoxId="txtToOrderCreation" />
    <dramcale:Calendar ID="CalendarStartReleaseWithoutInvoice" runat="server" DatePickerMode="true" TextBoxId="txtStartDateReleaseWithoutInvoice" />
    <dramcale:Calendar ID="CalendarStartLateEarly" runat="server" DatePickerMode="true" TextBoxId="txtStartDateLateEarly" />
    <dramcale:Calendar ID="CalendarStartAnnual" runat="server" DatePickerMode="true" TextBoxId="txtStartAnnualPurchases" />
    <dramcale:Calendar ID="CalendarFromYMSReception" runat="server" DatePickerMode="true" TextBoxId="txtFromYMSReception" />
    <dramcale:Calendar ID="CalendarFromWMSReception" runat="server" DatePickerMode="true" TextBoxId="txtFromWMSReception" />
    <dramcale:Calendar ID="CalendarFromOutReception" runat="server" DatePickerMode="true" TextBoxId="txtFromOutReception" />
    <dramcale:Calendar ID="CalendarFromOrderDeliveryDate" runat="server" DatePickerMode="true" TextBoxId="txtFromOrderDeliveryDate" />
    <dramcale:Calendar ID="CalendarFromOrderCreation" runat="server" DatePickerMode="true" TextBoxId="txtFromOrderCreation" />
    <dramcale:Calendar ID="CalendarFinalDate" runat="server" DatePickerMode="true" TextBoxId="txtFechaFinal" />
    <dramcale:Calendar ID="CalendarEndReleaseWithoutInvoice" runat="server" DatePickerMode="true" TextBoxId="txtEndDateReleaseWithoutInvoice" />
    <dramcale:Calendar ID="CalendarEndLateEarly" runat="server" DatePickerMode="true" TextBoxId="txtEndDateLateEarly" />
    <dramcale:Calendar ID="CalendarEndAnnual" runat="server" DatePickerMode="true" TextBoxId="txtEndAnnualPurchases" />
    <dramcale:Calendar ID="Calendar9" runat="server" DatePickerMode="true" TextBoxId="TextBoxEndDatePO" />
    <dramcale:Calendar ID="Calendar8" runat="server" DatePickerMode="true" TextBoxId="TextBoxInitDatePO" />
    <dramcale:Calendar ID="Calendar7" runat="server" DatePickerMode="true" TextBoxId="TextBoxEndDateLeadTime" />
    <dramcale:Calendar ID="Calendar6" runat="server" DatePickerMode="true" TextBoxId="TextBoxStartDateLeadTime" />
    <dramcale:Calendar ID="Calendar5" runat="server" DatePickerMode="true" TextBoxId="TextBoxDateMovement" />
    <dramcale:Calendar ID="Calendar2" runat="server" DatePickerMode="true" TextBoxId="TextBoxEndDateRating" />
    <dramcale:Calendar ID="Calendar1" runat="server" DatePickerMode="true" TextBoxId="TextBoxIniDateRating" />
    <asp:HiddenField ID="txtIdCuenta" runat="server" />
    <input type="radio" id="rdbTypePart" runat="server" name="rdbType" /> <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Part %>" />
    <input type="radio" id="rdbTypeModel" runat="server" name="rdbType" /> <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Model %>" />
    <asp:Button ID="btnGenerar" runat="server" OnClick="btnGenerar_Click" />
    <asp:Button ID="btnClear" Text="<%$ Resources:SupplyTrack, Clear %>" runat="server" OnClick="btnClear_Click" CausesValidation="false" />
    <asp:Button ID="btnConsultarCuenta" Text="<%$ Resources:SupplyTrack, CheckAccount %>" runat="server" OnClick="btnConsultarCuenta_Click" CausesValidation="false" />
    <asp:UpdatePanel ID="udpFields" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:RequiredFieldValidator ID="reqCuenta" runat="server" ControlToValidate="txtCuenta" ValidationGroup="Cuenta" Text="*" />
    <asp:RadioButton ID="rdbHTSWithout" runat="server" />
    <asp:RadioButton ID="rdbClassifNoCoded" runat="server" />
    <asp:RadioButton ID="rdbClassifCoded" runat="server" />
    <div id="divReportes" runat="server"></div>
    <div id="divModulos" runat="server"></div>
    <uc:PageLayout ID="PageContent" runat="server" />
<script type="text/javascript">
function isNumber(textBox) { textBox.value = textBox.value.replace(/\D/g, ''); }
</script>
</form>
</body>
</html>
