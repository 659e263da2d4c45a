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
        <asp:ListItem Value="4" Text="Pantalla" />
        <asp:ListItem Value="5" Text="Csv" />
    </st:ItemEnabledRadioButtonList>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ImportExport %>" /> <asp:RadioButtonList ID="rblImporExportCO" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, WithAffidavit %>" /> <asp:RadioButtonList ID="rblTypeAff" runat="server"><asp:ListItem Value="0" Selected="True" Text="<%$ Resources:SupplyTrack, Yes %>" /><asp:ListItem Value="1" Text="<%$ Resources:SupplyTrack, No %>" /><asp:ListItem Value="2" Text="<%$ Resources:SupplyTrack, All %>" /></asp:RadioButtonList>
    Type CO <asp:RadioButtonList ID="rblTypeCO" runat="server"><asp:ListItem Value="0" Selected="True" Text="<%$ Resources:SupplyTrack, Yes %>" /><asp:ListItem Value="1" Text="<%$ Resources:SupplyTrack, No %>" /><asp:ListItem Value="2" Text="<%$ Resources:SupplyTrack, All %>" /></asp:RadioButtonList>
    Invoice authorized <asp:RadioButtonList ID="rblInvoiceAuthorized" runat="server"><asp:ListItem Value="0" Selected="True" Text="<%$ Resources:SupplyTrack, All %>" /><asp:ListItem Value="1" Text="<%$ Resources:SupplyTrack, Authorized %>" /><asp:ListItem Value="2" Text="<%$ Resources:SupplyTrack, NotAuthorized %>" /></asp:RadioButtonList>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ImportExport %>" /> <asp:RadioButtonList ID="radioImpExp" runat="server"><asp:ListItem Value="1" Selected="True" Text="<%$ Resources:SupplyTrack, Import %>" /><asp:ListItem Value="2" Text="<%$ Resources:SupplyTrack, Export %>" /></asp:RadioButtonList>
    Without detail <asp:RadioButtonList ID="rblWithoutDetail" runat="server"><asp:ListItem Value="" Selected="True" Text="<%$ Resources:SupplyTrack, All %>" /><asp:ListItem Value="1" Text="<%$ Resources:SupplyTrack, Yes %>" /><asp:ListItem Value="0" Text="<%$ Resources:SupplyTrack, No %>" /></asp:RadioButtonList>
    Unit measure error <asp:RadioButtonList ID="rblUnitMeasureError" runat="server"><asp:ListItem Value="" Selected="True" Text="<%$ Resources:SupplyTrack, All %>" /><asp:ListItem Value="1" Text="<%$ Resources:SupplyTrack, Yes %>" /><asp:ListItem Value="0" Text="<%$ Resources:SupplyTrack, No %>" /></asp:RadioButtonList>
    OBRILIO transfer <asp:RadioButtonList ID="rblOBRILIOTransfer" runat="server"><asp:ListItem Value="" Selected="True" Text="<%$ Resources:SupplyTrack, All %>" /><asp:ListItem Value="1" Text="<%$ Resources:SupplyTrack, Yes %>" /><asp:ListItem Value="0" Text="<%$ Resources:SupplyTrack, No %>" /></asp:RadioButtonList>
    Items error <asp:RadioButtonList ID="rblItemsError" runat="server"><asp:ListItem Value="" Selected="True" Text="<%$ Resources:SupplyTrack, All %>" /><asp:ListItem Value="1" Text="<%$ Resources:SupplyTrack, Yes %>" /><asp:ListItem Value="0" Text="<%$ Resources:SupplyTrack, No %>" /></asp:RadioButtonList>
    Fraction part error <asp:RadioButtonList ID="rblFractionPartError" runat="server"><asp:ListItem Value="" Selected="True" Text="<%$ Resources:SupplyTrack, All %>" /><asp:ListItem Value="1" Text="<%$ Resources:SupplyTrack, Yes %>" /><asp:ListItem Value="0" Text="<%$ Resources:SupplyTrack, No %>" /></asp:RadioButtonList>
    Fraction items error <asp:RadioButtonList ID="rblFractionItemsError" runat="server"><asp:ListItem Value="" Selected="True" Text="<%$ Resources:SupplyTrack, All %>" /><asp:ListItem Value="1" Text="<%$ Resources:SupplyTrack, Yes %>" /><asp:ListItem Value="0" Text="<%$ Resources:SupplyTrack, No %>" /></asp:RadioButtonList>
    Expenses account <asp:RadioButtonList ID="rblExpensesAccount" runat="server"><asp:ListItem Value="" Selected="True" Text="<%$ Resources:SupplyTrack, All %>" /><asp:ListItem Value="1" Text="<%$ Resources:SupplyTrack, Yes %>" /><asp:ListItem Value="0" Text="<%$ Resources:SupplyTrack, No %>" /></asp:RadioButtonList>
    Distinct fractions error <asp:RadioButtonList ID="rblDistinctFractionsError" runat="server"><asp:ListItem Value="" Selected="True" Text="<%$ Resources:SupplyTrack, All %>" /><asp:ListItem Value="1" Text="<%$ Resources:SupplyTrack, Yes %>" /><asp:ListItem Value="0" Text="<%$ Resources:SupplyTrack, No %>" /></asp:RadioButtonList>
    Reportes <asp:DropDownList ID="cmbReportes" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cmbReportes_SelectedIndexChanged" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ExceptionCause %>" /> <asp:DropDownList ID="ddlCauseException" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CausativeException %>" /> <asp:DropDownList ID="ddlCausativeException" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, AuthorizedBy %>" /> <asp:DropDownList ID="ddlAuthorizedby" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TimeUnit %>" /> <asp:DropDownList ID="cmbUnitTime" runat="server" />
    Status BL under over <asp:DropDownList ID="cmbStatusBLUnderOver" runat="server" />
    Modulos <asp:DropDownList ID="cmbModulos" runat="server" AutoPostBack="true" OnSelectedIndexChanged="cmbModulos_SelectedIndexChanged" />
    Transport type outgoing <asp:DropDownList ID="ddlTransportTypeOutgoing" runat="server" />
    Transport type incoming <asp:DropDownList ID="ddlTransportTypeIncoming" runat="server" />
    Status critical rejected parts <asp:DropDownList ID="cmbStatusCriticalRejectedParts" runat="server" />
    Authorized rejected cargo release <asp:DropDownList ID="cmbAuthorizedRejectedCargoRelease" runat="server" />
    Years billing <asp:DropDownList ID="ddlYearsBilling" runat="server" />
    Purchase <asp:DropDownList ID="cmbPurchase" runat="server" />
    Status invoice <asp:DropDownList ID="ddlStatusInvoice" runat="server" />
    Active <asp:DropDownList ID="cmbActive" runat="server" />
    Origin country primary affidavit <asp:DropDownList ID="ddlOriginCountryPrimaryAffidavit" runat="server" />
    Cause spot buy <asp:DropDownList ID="ddlCauseSpotBuy" runat="server" />
    Currency <asp:DropDownList ID="ddlCurrency" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CriticalException %>" /> <asp:DropDownList ID="ddlCriticoException" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, RejectedParts %>" /> <asp:DropDownList ID="ddlBandRejectedParts" runat="server"><asp:ListItem Value="0" Text="<%$ Resources:SupplyTrack, No %>" Selected="True" /><asp:ListItem Value="1" Text="<%$ Resources:SupplyTrack, Yes %>" /></asp:DropDownList>
    Release type <asp:DropDownList ID="ddlReleaseType" runat="server"><asp:ListItem Value="" Text="<%$ Resources:SupplyTrack, All %>" Selected="True" /><asp:ListItem Value="P" Text="<%$ Resources:SupplyTrack, Part %>" /><asp:ListItem Value="S" Text="<%$ Resources:SupplyTrack, Model %>" /></asp:DropDownList>
    Release status <asp:DropDownList ID="ddlReleaseStatus" runat="server"><asp:ListItem Value="" Text="<%$ Resources:SupplyTrack, All %>" Selected="True" /><asp:ListItem Value="N" Text="<%$ Resources:SupplyTrack, New %>" /><asp:ListItem Value="A" Text="<%$ Resources:SupplyTrack, Authorized %>" /><asp:ListItem Value="C" Text="<%$ Resources:SupplyTrack, Confirmed %>" /><asp:ListItem Value="R" Text="<%$ Resources:SupplyTrack, Received %>" /></asp:DropDownList>
    Status <asp:DropDownList ID="dropDownStatus" runat="server" />
    Spot buy order <asp:DropDownList ID="ddlSpotBuyOrder" runat="server" />
    Spot buy <asp:DropDownList ID="ddlSpotBuy" runat="server" />
    PO clasification spot buy <asp:DropDownList ID="ddlPOClasificationSpotBuy" runat="server" />
    Order type spot buy <asp:DropDownList ID="ddlOrderTypeSpotBuy" runat="server" />
    Order type difference <asp:DropDownList ID="ddlOrderTypeDifference" runat="server" />
    Order type <asp:DropDownList ID="ddlOrderType" runat="server" />
    Order active <asp:DropDownList ID="ddlOrderActive" runat="server" />
    Items active supplier order type <asp:DropDownList ID="ddlItemsActiveSupplierOrderType" runat="server"><asp:ListItem Value="" Text="<%$ Resources:SupplyTrack, All %>" Selected="True" /><asp:ListItem Value="P" Text="<%$ Resources:SupplyTrack, PurchaseOrder %>" /><asp:ListItem Value="S" Text="<%$ Resources:SupplyTrack, Service %>" /><asp:ListItem Value="V" Text="<%$ Resources:SupplyTrack, SaleOrder %>" /></asp:DropDownList>
    Document type <asp:DropDownList ID="ddlDocumentType" runat="server" />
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
    Fecha inicial <asp:TextBox ID="txtFechaInicial" runat="server" />
    Year <asp:TextBox ID="txtYear" runat="server" />
    To exception date <asp:TextBox ID="txtToExceptionDate" runat="server" />
    From exception date <asp:TextBox ID="txtFromExceptionDate" runat="server" />
    Differences range to <asp:TextBox ID="txtDifferencesRangeTo" runat="server" />
    Differences range from <asp:TextBox ID="txtDifferencesRangeFrom" runat="server" />
    Start date BL under over <asp:TextBox ID="txtStartDateBLUnderOver" runat="server" />
    Initial <asp:TextBox ID="txtInitial" runat="server" />
    Final <asp:TextBox ID="txtFinal" runat="server" />
    Fecha final <asp:TextBox ID="txtFechaFinal" runat="server" />
    End date BL under over <asp:TextBox ID="txtEndDateBLUnderOver" runat="server" />
    To YMS reception <asp:TextBox ID="txtToYMSReception" runat="server" />
    To with out service invoice <asp:TextBox ID="txtToWithOutServiceInvoice" runat="server" />
    To WMS reception <asp:TextBox ID="txtToWMSReception" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, To %>" /> <asp:TextBox ID="txtToTermActItemSupply" runat="server" />
    To status invoice <asp:TextBox ID="txtToStatusInvoice" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, To %>" /> <asp:TextBox ID="txtToRelEvent" runat="server" />
    To pickup date event <asp:TextBox ID="txtToPickupDateEvent" runat="server" />
    To out reception <asp:TextBox ID="txtToOutReception" runat="server" />
    To order delivery date <asp:TextBox ID="txtToOrderDeliveryDate" runat="server" />
    To order creation <asp:TextBox ID="txtToOrderCreation" runat="server" />
    To max date <asp:TextBox ID="txtToMaxDate" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, To %>" /> <asp:TextBox ID="txtToDiferencia" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, To %>" /> <asp:TextBox ID="txtToDeliveryActItemSupply" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, To %>" /> <asp:TextBox ID="txtToDateActItemSupply" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TermDate %>" /> <asp:TextBox ID="txtTermActItemSupply" runat="server" />
    Start upcoming deliveries <asp:TextBox ID="txtStartUpcomingDeliveries" runat="server" />
    Start date release without invoice <asp:TextBox ID="txtStartDateReleaseWithoutInvoice" runat="server" />
    Start date late early <asp:TextBox ID="txtStartDateLateEarly" runat="server" />
    Start date critical rejected parts <asp:TextBox ID="txtStartDateCriticalRejectedParts" runat="server" />
    Start date created <asp:TextBox ID="txtStartDateCreated" runat="server" />
    Start date BL incomming <asp:TextBox ID="txtStartDateBLIncomming" runat="server" />
    Start date authorized <asp:TextBox ID="txtStartDateAuthorized" runat="server" />
    Start date affidavit <asp:TextBox ID="txtStartDateAffidavit" runat="server" />
    Start date accepted <asp:TextBox ID="txtStartDateAccepted" runat="server" />
    Start annual purchases <asp:TextBox ID="txtStartAnnualPurchases" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Series %>" /> <asp:TextBox ID="txtSeriePremium" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InvoiceSeries %>" /> <asp:TextBox ID="txtSerieInvoiceWMSReception" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InvoiceSeries %>" /> <asp:TextBox ID="txtSerieInvoiceStatus" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InvoiceSeries %>" /> <asp:TextBox ID="txtSerieInvoiceQtyDifference" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InvoiceSeries %>" /> <asp:TextBox ID="txtSerieInvoiceOutgoing" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InvoiceSeries %>" /> <asp:TextBox ID="txtSerieInvoiceLateEarly" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InvoiceSeries %>" /> <asp:TextBox ID="txtSerieInvoiceDiferencia" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InvoiceSeries %>" /> <asp:TextBox ID="txtSerieInvoiceBLUnderOver" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InvoiceSeries %>" /> <asp:TextBox ID="txtSerieInvoiceBLIncomming" runat="server" />
    Planner <asp:TextBox ID="txtPlanner" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EquipmentNumber %>" /> <asp:TextBox ID="txtNumEquipo" runat="server" />
    Invoice date WMS reception <asp:TextBox ID="txtInvoiceDateWMSReception" runat="server" />
    Invoice date qty difference <asp:TextBox ID="txtInvoiceDateQtyDifference" runat="server" />
    Invoice date premium <asp:TextBox ID="txtInvoiceDatePremium" runat="server" />
    Invoice date outgoing <asp:TextBox ID="txtInvoiceDateOutgoing" runat="server" />
    Invoice date late early <asp:TextBox ID="txtInvoiceDateLateEarly" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InvoiceDate %>" /> <asp:TextBox ID="txtInvoiceDateDiferencia" runat="server" />
    Invoice date BL under over <asp:TextBox ID="txtInvoiceDateBLUnderOver" runat="server" />
    Invoice date BL incomming <asp:TextBox ID="txtInvoiceDateBLIncomming" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CreationDate %>" /> <asp:TextBox ID="txtIniCreacionOrden" runat="server" />
    From YMS reception <asp:TextBox ID="txtFromYMSReception" runat="server" />
    From with out service invoice <asp:TextBox ID="txtFromWithOutServiceInvoice" runat="server" />
    From WMS reception <asp:TextBox ID="txtFromWMSReception" runat="server" />
    From status invoice <asp:TextBox ID="txtFromStatusInvoice" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ReleaseDate %>" /> <asp:TextBox ID="txtFromRelEvent" runat="server" />
    From pickup date event <asp:TextBox ID="txtFromPickupDateEvent" runat="server" />
    From out reception <asp:TextBox ID="txtFromOutReception" runat="server" />
    From order delivery date <asp:TextBox ID="txtFromOrderDeliveryDate" runat="server" />
    From order creation <asp:TextBox ID="txtFromOrderCreation" runat="server" />
    From max date <asp:TextBox ID="txtFromMaxDate" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, From %>" /> <asp:TextBox ID="txtFromDiferencia" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, To %>" /> <asp:TextBox ID="txtFinCreacionOrden" runat="server" />
    End upcoming deliveries <asp:TextBox ID="txtEndUpcomingDeliveries" runat="server" />
    End date release without invoice <asp:TextBox ID="txtEndDateReleaseWithoutInvoice" runat="server" />
    End date late early <asp:TextBox ID="txtEndDateLateEarly" runat="server" />
    End date critical rejected parts <asp:TextBox ID="txtEndDateCriticalRejectedParts" runat="server" />
    End date created <asp:TextBox ID="txtEndDateCreated" runat="server" />
    End date BL incomming <asp:TextBox ID="txtEndDateBLIncomming" runat="server" />
    End date authorized <asp:TextBox ID="txtEndDateAuthorized" runat="server" />
    End date affidavit <asp:TextBox ID="txtEndDateAffidavit" runat="server" />
    End date accepted <asp:TextBox ID="txtEndDateAccepted" runat="server" />
    End annual purchases <asp:TextBox ID="txtEndAnnualPurchases" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DeliveryDate %>" /> <asp:TextBox ID="txtDeliveryActItemSupply" runat="server" />
    Days <asp:TextBox ID="txtDays" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, OrderDate %>" /> <asp:TextBox ID="txtDateActItemSupply" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, StartDate %>" /> <asp:TextBox ID="TextBoxStartDateLeadTime" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PurchaseOrder %>" /> <asp:TextBox ID="TextBoxPurchasOrderNo" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, StartDate %>" /> <asp:TextBox ID="TextBoxInitDatePO" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, StartDate %>" /> <asp:TextBox ID="TextBoxIniDateRating" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EndDate %>" /> <asp:TextBox ID="TextBoxEndDateRating" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EndDate %>" /> <asp:TextBox ID="TextBoxEndDatePO" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EndDate %>" /> <asp:TextBox ID="TextBoxEndDateLeadTime" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Date %>" /> <asp:TextBox ID="TextBoxDateMovement" runat="server" />
    To date entry <asp:TextBox ID="txtToDateEntry" runat="server" />
    To date <asp:TextBox ID="txtToDate" runat="server" />
    To a <asp:TextBox ID="txtToA" runat="server" />
    Start date CO <asp:TextBox ID="txtStartDateCO" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SAAIM3Date %>" /> <asp:TextBox ID="txtPedSAAIM3Date" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PresentationDate %>" /> <asp:TextBox ID="txtPedPresentationDate" runat="server" />
    Initial date <asp:TextBox ID="txtInitialDate" runat="server" />
    HTS origin affidavit <asp:TextBox ID="txtHTSOriginAffidavit" runat="server" />
    HTS destiny affidavit <asp:TextBox ID="txtHTSDestinyAffidavit" runat="server" />
    From date entry <asp:TextBox ID="txtFromDateEntry" runat="server" />
    From date <asp:TextBox ID="txtFromDate" runat="server" />
    From a <asp:TextBox ID="txtFromA" runat="server" />
    End date CO <asp:TextBox ID="txtEndDateCO" runat="server" />
    End date <asp:TextBox ID="txtEndDate" runat="server" />
    Serie <asp:TextBox ID="txtSerie" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Reference %>" /> <asp:TextBox ID="txtPedReference" runat="server" />
    HTS plant <asp:TextBox ID="txtHTSPlant" runat="server" />
    Exchange rate range to <asp:TextBox ID="txtExchangeRateRangeTo" runat="server" />
    Exchange rate range from <asp:TextBox ID="txtExchangeRateRangeFrom" runat="server" />
    <table><tr><td id="tdParametros" runat="server"></td></tr></table>
    Supplier ASP <uc:SupplyTrackSearchEntity ID="CtrlSearchSupplierASP" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Supplier %>" /> <uc:SupplyTrackSearchEntity ID="sseSupplierCriticalRejectedParts" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Carrier %>" /> <uc:SupplyTrackSearchEntity ID="sseCarrierBLIncomming" runat="server" />
    Supplier rating <uc:SupplyTrackSearchEntity ID="CtrlSearchSupplierRating" runat="server" />
    Supplier PO <uc:SupplyTrackSearchEntity ID="CtrlSearchSupplierPO" runat="server" />
    Supplier entity lead time <uc:SupplyTrackSearchEntity ID="CtrlSearchSupplierEntityLeadTime" runat="server" />
    Supplier entity <uc:SupplyTrackSearchEntity ID="CtrlSearchSupplierEntity" runat="server" />
    Supplier <uc:SupplyTrackSearchEntity ID="CtrlSearchSupplier" runat="server" />
    Active items search supplier entity <uc:SupplyTrackSearchEntity ID="CtrlActiveItemsSearchSupplierEntity" runat="server" />
    Supplier <uc:SupplyTrackSearchEntity ID="searchSupplier" runat="server" />
    Vendor <uc:SupplyTrackSearchEntity ID="ctrlSearchVendor" runat="server" />
    Outgoing carrier <uc:SupplyTrackSearchEntity ID="ctrlOutgoingCarrier" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Supplier %>" /> <uc:SupplyTrackSearchEntity ID="SupplyTrackSearchEntitySupplier" runat="server" />
    Upcoming supplier deliveries <uc:SupplyTrackSearchEntity ID="CtrlSearchUpcomingSupplierDeliveries" runat="server" />
    Supplier spot buy <uc:SupplyTrackSearchEntity ID="CtrlSearchSupplierSpotBuy" runat="server" />
    Supplier qty difference <uc:SupplyTrackSearchEntity ID="CtrlSearchSupplierQtyDifference" runat="server" />
    Supplier CR <uc:SupplyTrackSearchEntity ID="CtrlSearchSupplierCR" runat="server" />
    Supplier annual purchase <uc:SupplyTrackSearchEntity ID="CtrlSearchSupplierAnnualPurchase" runat="server" />
    Expedition supplier <uc:SupplyTrackSearchEntity ID="CtrlSearchExpeditionSupplier" runat="server" />
    Entity outgoing <uc:SupplyTrackSearchEntity ID="CtrlSearchEntityOutgoing" runat="server" />
    Carrier qty difference <uc:SupplyTrackSearchEntity ID="CtrlSearchCarrierQtyDifference" runat="server" />
    Supplier forecast <uc:SupplyTrackSearchEntity ID="ctrlSearchSupplierForecast" runat="server" />
    Supplier PO movement <uc:SupplyTrackSearchEntity ID="CtrlSearchSupplierPOMovement" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Importer %>" /> <uc:SupplyTrackSearchEntity ID="SupplyTrackSearchEntityCOImporter" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Exporter %>" /> <uc:SupplyTrackSearchEntity ID="SupplyTrackSearchEntityCOExporter" runat="server" />
    <uc:SupplyTrackSearchPartModel ID="spmPartModelAffidavit" runat="server" ReferenceNumberLabelText="<%$ Resources:SupplyTrack, CompanyPartNumber %>" />
    Part ASP <uc:SupplyTrackSearchPartModel ID="CtrlSearchPartASP" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PartNumber %>" /> <uc:SupplyTrackSearchPartModel ID="sspPartModelBLIncomming" runat="server" />
    Release part model <uc:SupplyTrackSearchPartModel ID="spmReleasePartModel" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PartNumber %>" /> <uc:SupplyTrackSearchPartModel ID="sspTransitLogPartSearch" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PartNumber %>" /> <uc:SupplyTrackSearchPartModel ID="sspPartModelCriticalRejectedParts" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PartNumber %>" /> <uc:SupplyTrackSearchPartModel ID="SupplyTrackSearchPartModel1" runat="server" />
    Part qty difference <uc:SupplyTrackSearchPartModel ID="CtrlSearchPartQtyDifference" runat="server" />
    Part model outgoing <uc:SupplyTrackSearchPartModel ID="CtrlSearchPartModelOutgoing" runat="server" />
    Part model late early <uc:SupplyTrackSearchPartModel ID="CtrlSearchPartModelLateEarly" runat="server" />
    Part model CR <uc:SupplyTrackSearchPartModel ID="CtrlSearchPartModelCR" runat="server" />
    Part lead time <uc:SupplyTrackSearchPartModel ID="CtrlSearchPartLeadTime" runat="server" />
    Part annual purchases <uc:SupplyTrackSearchPartModel ID="CtrlSearchPartAnnualPurchases" runat="server" />
    Part <uc:SupplyTrackSearchPartModel ID="CtrlSearchPart" runat="server" />
    Expedition part <uc:SupplyTrackSearchPartModel ID="CtrlSearchExpeditionPart" runat="server" />
    Cost part <uc:SupplyTrackSearchPartModel ID="CtrlSearchCostPart" runat="server" />
    Active items search cost part <uc:SupplyTrackSearchPartModel ID="CtrlActiveItemsSearchCostPart" runat="server" />
    Part forecast <uc:SupplyTrackSearchPartModel ID="ctrlSearchPartForecast" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PartNumber %>" /> <uc:SupplyTrackSearchPartModel ID="SupplyTrackSearchPartModelCO" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Order %>" /> <uc:SupplyTrackSearchOrder ID="ssoOrderBLIncomming" runat="server" />
    Supplier order clasification <uc:SupplyTrackSearchEntity ID="CtrlSearchSupplierOrderClasification" runat="server" />
    Order <uc:SupplyTrackSearchOrder ID="searchOrder" runat="server" />
    Purchase order <uc:SupplyTrackSearchOrder ID="CtrlSearchPurchaseOrder" runat="server" />
    Order spot buy <uc:SupplyTrackSearchOrder ID="CtrlSearchOrderSpotBuy" runat="server" />
    Order qty difference <uc:SupplyTrackSearchOrder ID="CtrlSearchOrderQtyDifference" runat="server" />
    Order premium <uc:SupplyTrackSearchOrder ID="CtrlSearchOrderPremium" runat="server" />
    Order outgoing <uc:SupplyTrackSearchOrder ID="CtrlSearchOrderOutgoing" runat="server" />
    Order late early <uc:SupplyTrackSearchOrder ID="CtrlSearchOrderLateEarly" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Order %>" /> <uc:SupplyTrackSearchOrder ID="CtrlSearchOrderDIferencia" runat="server" />
    Order clasification <uc:SupplyTrackSearchOrder ID="CtrlSearchOrderClasification" runat="server" />
    Cost order <uc:SupplyTrackSearchOrder ID="CtrlSearchCostOrder" runat="server" />
    Active items search cost order <uc:SupplyTrackSearchOrder ID="CtrlActiveItemsSearchCostOrder" runat="server" />
    Release order <uc:SupplyTrackSearchOrder ID="soReleaseOrder" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TemporaryInvoiceNumber %>" /> <uc:SupplyTrackSearchInvoice ID="ssiTemporaryBLUnderOver" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Invoice %>" /> <uc:SupplyTrackSearchInvoice ID="ssiInvoiceBLUnderOver" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Invoice %>" /> <uc:SupplyTrackSearchInvoice ID="ssiInvoiceBLIncomming" runat="server" />
    Supplier status invoice <uc:SupplyTrackSearchEntity ID="CtrlSearchSupplierStatusInvoice" runat="server" />
    Supplier release without invoice <uc:SupplyTrackSearchEntity ID="CtrlSearchSupplierReleaseWithoutInvoice" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TemporaryInvoiceNumber %>" /> <uc:SupplyTrackSearchInvoice ID="ssiTemporaryQtyDifference" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TemporaryInvoiceNumber %>" /> <uc:SupplyTrackSearchInvoice ID="ssiTemporaryOutgoing" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TemporaryInvoiceNumber %>" /> <uc:SupplyTrackSearchInvoice ID="ssiTemporaryLateEarly" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TemporaryInvoiceNumber %>" /> <uc:SupplyTrackSearchInvoice ID="ssiTemporaryInvoiceBLIncomming" runat="server" />
    Track search status invoice <uc:SupplyTrackSearchInvoice ID="CtrlTrackSearchStatusInvoice" runat="server" />
    Status invoice temporary <uc:SupplyTrackSearchInvoice ID="CtrlSearchStatusInvoiceTemporary" runat="server" />
    Part transit invoice <uc:SupplyTrackSearchPartModel ID="CtrlSearchPartTransitInvoice" runat="server" />
    Part model release without invoice <uc:SupplyTrackSearchPartModel ID="CtrlSearchPartModelReleaseWithoutInvoice" runat="server" />
    Invoice temporary premium <uc:SupplyTrackSearchInvoice ID="CtrlSearchInvoiceTemporaryPremium" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Invoice %>" /> <uc:SupplyTrackSearchInvoice ID="CtrlSearchInvoiceTemporaryDiferencia" runat="server" />
    Invoice qty difference <uc:SupplyTrackSearchInvoice ID="CtrlSearchInvoiceQtyDifference" runat="server" />
    Invoice premium <uc:SupplyTrackSearchInvoice ID="CtrlSearchInvoicePremium" runat="server" />
    Invoice outgoing <uc:SupplyTrackSearchInvoice ID="CtrlSearchInvoiceOutgoing" runat="server" />
    Invoice late early <uc:SupplyTrackSearchInvoice ID="CtrlSearchInvoiceLateEarly" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Invoice %>" /> <uc:SupplyTrackSearchInvoice ID="CtrlSearchInvoiceDiferencia" runat="server" />
    BL with out service invoice <uc:SupplyTrackSearchBL ID="CtrlSearchBLWithOutServiceInvoice" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ShipName %>" /> <uc:SupplyTrackSearchShip ID="sshShipNameBLIncomming" runat="server" />
    Ship <uc:SupplyTrackSearchShip ID="CtrlSearchShip" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CargoRelease %>" /> <uc:SupplyTrackSearchCargoRelease ID="scrCargoReleaseRejected" runat="server" />
    Spot buy order buyer <uc:SupplyTrackAutocompleteAdd ID="ddlSpotBuyOrderBuyer" runat="server" WebServiceType="UsersUserName" />
    Planner qty difference <uc:SupplyTrackAutocompleteAdd ID="ddlPlannerQtyDifference" runat="server" WebServiceType="UsersUserName" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, AuthorizedBy %>" /> <uc:SupplyTrackAutocompleteAdd ID="ddlPedAuthorizedBy" runat="server" WebServiceType="UsersUserName" />
    Search planner <uc:SupplyTrackAutocompleteAdd ID="cmbSearchPlanner" runat="server" WebServiceType="UsersUserName" />
    Planner daily back <uc:SupplyTrackAutocompleteAdd ID="cmbPlannerDailyBack" runat="server" WebServiceType="UsersUserName" />
    Supplier <uc:SupplyTrackAutocompleteAdd ID="txtSupplier" runat="server" WebServiceType="Supplier" />
    Invoice number <uc:SupplyTrackAutocompleteAdd ID="txtInvoiceNumber" runat="server" WebServiceType="PurchaseInvoice" />
    Carrier traffic pickup request <uc:SupplyTrackSearchPickupRequest ID="CtrlCarrierTrafficPickupRequest" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Release %>" /> <uc:SupplyTrackSearchRelease ID="ssrReleaseBLIncomming" runat="server" />
    Release upcoming deliveries <uc:SupplyTrackSearchRelease ID="CtrlSearchReleaseUpcomingDeliveries" runat="server" />
    Release status <uc:SupplyTrackSearchRelease ID="CtrlSearchReleaseStatus" runat="server" />
    Release qty difference <uc:SupplyTrackSearchRelease ID="CtrlSearchReleaseQtyDifference" runat="server" />
    Release outgoing <uc:SupplyTrackSearchRelease ID="CtrlSearchReleaseOutgoing" runat="server" />
    Release late early <uc:SupplyTrackSearchRelease ID="CtrlSearchReleaseLateEarly" runat="server" />
    Expedition release <uc:SupplyTrackSearchRelease ID="CtrlSearchExpeditionRelease" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, BLNumber %>" /> <uc:SupplyTrackSearchBL ID="ssbBLIncomming" runat="server" />
    BL premium <uc:SupplyTrackSearchBL ID="CtrlSearchBLPremium" runat="server" />
    BL outgoing <uc:SupplyTrackSearchBL ID="CtrlSearchBLOutgoing" runat="server" />
    BL late early <uc:SupplyTrackSearchBL ID="CtrlSearchBLLateEarly" runat="server" />
    Origin <uc:SupplyTrackSearchLocation ID="searchOrigin" runat="server" />
    Release supplier <uc:SupplyTrackSearchLocation ID="slReleaseSupplier" runat="server" />
    Release origin <uc:SupplyTrackSearchLocation ID="slReleaseOrigin" runat="server" />
    Release destination <uc:SupplyTrackSearchLocation ID="slReleaseDestination" runat="server" />
    Release customer <uc:SupplyTrackSearchLocation ID="slReleaseCustomer" runat="server" />
    Warehouse <uc:SupplyTrackSearchLocation ID="ctrlSearchWarehouse" runat="server" />
    Location daily back <uc:SupplyTrackSearchLocation ID="ctrlSearchLocationDailyBack" runat="server" />
    YMS reception <uc:SupplyTrackSearchYMSReception ID="CtrlSearchYMSReception" runat="server" />
    WMS reception <uc:SupplyTrackSearchWMSReception ID="CtrlSearchWMSReception" runat="server" />
    Release WMS reception <uc:SupplyTrackSearchRelease ID="CtrlSearchReleaseWMSReception" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Reception %>" /> <uc:SupplyTrackSearchWMSReception ID="CtrlSearchReceptionDiferencia" runat="server" />
    Part model WMS reception <uc:SupplyTrackSearchPartModel ID="CtrlSearchPartModelWMSReception" runat="server" />
    Order WMS reception <uc:SupplyTrackSearchOrder ID="CtrlSearchOrderWMSReception" runat="server" />
    Invoice WMS reception <uc:SupplyTrackSearchInvoice ID="CtrlSearchInvoiceWMSReception" runat="server" />
    Invoice temporary WMS reception <uc:SupplyTrackSearchInvoice ID="CtrlSearchInvoiceTemporaryWMSReception" runat="server" />
    BLWMS reception <uc:SupplyTrackSearchBL ID="CtrlSearchBLWMSReception" runat="server" />
    Pedimento with out service invoice <uc:SupplyTrackSearchPedimento ID="CtrlSearchPedimentoWithOutServiceInvoice" runat="server" />
    Pedimento <uc:SupplyTrackSearchPedimento ID="ctrlSearchPedimento" runat="server" />
    Max min event late early <uc:SupplyTrackSearchMaxMinEvent ID="CtrlSearchMaxMinEventLateEarly" runat="server" />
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
    <asp:Button ID="btnClear" Text="Clear" runat="server" OnClick="btnClear_Click" CausesValidation="false" />
    <asp:Button ID="btnConsultarCuenta" Text="Consultar cuenta" runat="server" OnClick="btnConsultarCuenta_Click" CausesValidation="false" />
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
