<%-- Filter of the pedimentos report: régimen, aduana, invoice, operation, transports, patent, pedimento and its clave, status options and date ranges. --%>
<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.UserControls.ReportePedimentosFilter" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<asp:ScriptManager ID="ScriptManager1" runat="server" />
<div id="lblFlagShowDivRango" runat="server" style="display:none"></div>
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Regimen %>" /> <asp:DropDownList ID="ddlRegimen" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, AduanaDespacho %>" /> <asp:DropDownList ID="ddlAduanaDespacho" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InvoiceNumber %>" /> <asp:TextBox ID="tbNumeroFactura" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TypeOperation %>" /> <asp:DropDownList ID="ddlTipoOperacion" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, OutboundTransport %>" /> <asp:DropDownList ID="ddlTransporteSalida" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Patente %>" /> <asp:DropDownList ID="ddlPatente" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, NumberPedimento %>" /> <asp:TextBox ID="tbNumeroPedimento" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ClavePedimento %>" /> <asp:DropDownList ID="ddlClavePedimento" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EntryExitTransport %>" /> <asp:DropDownList ID="ddlTransportEntSal" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TransporteArribo %>" /> <asp:DropDownList ID="ddlTransporteArribo" runat="server" />
<asp:RadioButton ID="rbPedPagados" runat="server" GroupName="Pagados" />
<asp:RadioButton ID="rbPedNoPagados" runat="server" GroupName="Pagados" />
<asp:RadioButton ID="rbPagadosAmbos" runat="server" GroupName="Pagados" />
<asp:RadioButton ID="rbPedCerrados" runat="server" GroupName="Cerrados" />
<asp:RadioButton ID="rbPedAbiertos" runat="server" GroupName="Cerrados" />
<asp:RadioButton ID="rbPedCerradosAmbos" runat="server" GroupName="Cerrados" />
<asp:RadioButton ID="rbAutorizados" runat="server" GroupName="Autorizados" />
<asp:RadioButton ID="rbNoAutorizados" runat="server" GroupName="Autorizados" />
<asp:RadioButton ID="rbAutorizadosAmbos" runat="server" GroupName="Autorizados" />
<asp:RadioButton ID="rbConsolidados" runat="server" GroupName="Consolidados" />
<asp:RadioButton ID="rbNoConsolidados" runat="server" GroupName="Consolidados" />
<asp:RadioButton ID="rbConsolidadosAmbos" runat="server" GroupName="Consolidados" />
<asp:RadioButton ID="rbVisibilidad" runat="server" GroupName="Visibilidad" />
<asp:RadioButton ID="rbRango" runat="server" GroupName="Visibilidad" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DateType %>" /> <asp:DropDownList ID="ddlTipoFecha" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Interval %>" /> <asp:DropDownList ID="ddlIntervalo" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ValidationDate %>" /> <asp:TextBox ID="tbFechaIniValidacion" runat="server" />
<dramcale:Calendar ID="CalendarFecIniValidacion" runat="server" DatePickerMode="true" TextBoxId="tbFechaIniValidacion" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
<ajax:MaskedEditExtender ID="meeFecIniValidacion" runat="server" TargetControlID="tbFechaIniValidacion" Mask="99/99/9999" MaskType="Date" />
<ajax:MaskedEditValidator ID="mevFecIniValidacion" runat="server" ControlExtender="meeFecIniValidacion" ControlToValidate="tbFechaIniValidacion" Text="*" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, To %>" /> <asp:TextBox ID="tbFechaFinValidacion" runat="server" />
<dramcale:Calendar ID="CalendarFecFinValidacion" runat="server" DatePickerMode="true" TextBoxId="tbFechaFinValidacion" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
<ajax:MaskedEditExtender ID="meeFecFinValidacion" runat="server" TargetControlID="tbFechaFinValidacion" Mask="99/99/9999" MaskType="Date" />
<ajax:MaskedEditValidator ID="mevFecFinValidacion" runat="server" ControlExtender="meeFecFinValidacion" ControlToValidate="tbFechaFinValidacion" Text="*" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ConsolidationDate %>" /> <asp:TextBox ID="tbFechaIniConsolidado" runat="server" />
<dramcale:Calendar ID="calendarFecIniConsolidado" runat="server" DatePickerMode="true" TextBoxId="tbFechaIniConsolidado" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
<asp:CompareValidator ID="compFecIniConsolidado" runat="server" ControlToValidate="tbFechaIniConsolidado" Operator="DataTypeCheck" Type="Date" Text="*" />
<ajax:MaskedEditExtender ID="meeFecIniConsolidado" runat="server" TargetControlID="tbFechaIniConsolidado" Mask="99/99/9999" MaskType="Date" />
<ajax:MaskedEditValidator ID="mevFecIniConsolidado" runat="server" ControlExtender="meeFecIniConsolidado" ControlToValidate="tbFechaIniConsolidado" Text="*" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, To %>" /> <asp:TextBox ID="tbFechaFinConsolidado" runat="server" />
<dramcale:Calendar ID="calendarFecFinConsolidado" runat="server" DatePickerMode="true" TextBoxId="tbFechaFinConsolidado" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
<asp:CompareValidator ID="compFecFinConsolidado" runat="server" ControlToValidate="tbFechaFinConsolidado" Operator="DataTypeCheck" Type="Date" Text="*" />
<ajax:MaskedEditExtender ID="meeFecFinConsolidado" runat="server" TargetControlID="tbFechaFinConsolidado" Mask="99/99/9999" MaskType="Date" />
<ajax:MaskedEditValidator ID="mevFecFinConsolidado" runat="server" ControlExtender="meeFecFinConsolidado" ControlToValidate="tbFechaFinConsolidado" Text="*" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, OriginalPedimentoDate %>" /> <asp:TextBox ID="tbFechaIniOriginal" runat="server" />
<dramcale:Calendar ID="calendarFecIniOriginal" runat="server" DatePickerMode="true" TextBoxId="tbFechaIniOriginal" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
<asp:CompareValidator ID="compFecIniOriginal" runat="server" ControlToValidate="tbFechaIniOriginal" Operator="DataTypeCheck" Type="Date" Text="*" />
<ajax:MaskedEditExtender ID="meeFecIniOriginal" runat="server" TargetControlID="tbFechaIniOriginal" Mask="99/99/9999" MaskType="Date" />
<ajax:MaskedEditValidator ID="mevFecIniOriginal" runat="server" ControlExtender="meeFecIniOriginal" ControlToValidate="tbFechaIniOriginal" Text="*" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, To %>" /> <asp:TextBox ID="tbFechaFinOriginal" runat="server" />
<dramcale:Calendar ID="calendarFecFinOriginal" runat="server" DatePickerMode="true" TextBoxId="tbFechaFinOriginal" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
<asp:CompareValidator ID="compFecFinOriginal" runat="server" ControlToValidate="tbFechaFinOriginal" Operator="DataTypeCheck" Type="Date" Text="*" />
<ajax:MaskedEditExtender ID="meeFecFinOriginal" runat="server" TargetControlID="tbFechaFinOriginal" Mask="99/99/9999" MaskType="Date" />
<ajax:MaskedEditValidator ID="mevFecFinOriginal" runat="server" ControlExtender="meeFecFinOriginal" ControlToValidate="tbFechaFinOriginal" Text="*" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PaymentDate %>" /> <asp:TextBox ID="tbFechaIniPago" runat="server" />
<dramcale:Calendar ID="calendarFecIniPago" runat="server" DatePickerMode="true" TextBoxId="tbFechaIniPago" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
<asp:CompareValidator ID="compFecIniPago" runat="server" ControlToValidate="tbFechaIniPago" Operator="DataTypeCheck" Type="Date" Text="*" />
<ajax:MaskedEditExtender ID="meeFecIniPago" runat="server" TargetControlID="tbFechaIniPago" Mask="99/99/9999" MaskType="Date" />
<ajax:MaskedEditValidator ID="mevFecIniPago" runat="server" ControlExtender="meeFecIniPago" ControlToValidate="tbFechaIniPago" Text="*" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, To %>" /> <asp:TextBox ID="tbFechaFinPago" runat="server" />
<dramcale:Calendar ID="calendarFecFinPago" runat="server" DatePickerMode="true" TextBoxId="tbFechaFinPago" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
<asp:CompareValidator ID="compFecFinPago" runat="server" ControlToValidate="tbFechaFinPago" Operator="DataTypeCheck" Type="Date" Text="*" />
<ajax:MaskedEditExtender ID="meeFecFinPago" runat="server" TargetControlID="tbFechaFinPago" Mask="99/99/9999" MaskType="Date" />
<ajax:MaskedEditValidator ID="mevFecFinPago" runat="server" ControlExtender="meeFecFinPago" ControlToValidate="tbFechaFinPago" Text="*" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PresentationDate %>" /> <asp:TextBox ID="tbFechaIniPresentacion" runat="server" />
<dramcale:Calendar ID="calendarFecIniPresentacion" runat="server" DatePickerMode="true" TextBoxId="tbFechaIniPresentacion" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
<asp:CompareValidator ID="compFecIniPresentacion" runat="server" ControlToValidate="tbFechaIniPresentacion" Operator="DataTypeCheck" Type="Date" Text="*" />
<ajax:MaskedEditExtender ID="meeFecIniPresentacion" runat="server" TargetControlID="tbFechaIniPresentacion" Mask="99/99/9999" MaskType="Date" />
<ajax:MaskedEditValidator ID="mevFecIniPresentacion" runat="server" ControlExtender="meeFecIniPresentacion" ControlToValidate="tbFechaIniPresentacion" Text="*" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, To %>" /> <asp:TextBox ID="tbFechaFinPresentacion" runat="server" />
<dramcale:Calendar ID="calendarFecFinPresentacion" runat="server" DatePickerMode="true" TextBoxId="tbFechaFinPresentacion" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
<asp:CompareValidator ID="compFecFinPresentacion" runat="server" ControlToValidate="tbFechaFinPresentacion" Operator="DataTypeCheck" Type="Date" Text="*" />
<ajax:MaskedEditExtender ID="meeFecFinPresentacion" runat="server" TargetControlID="tbFechaFinPresentacion" Mask="99/99/9999" MaskType="Date" />
<ajax:MaskedEditValidator ID="mevFecFinPresentacion" runat="server" ControlExtender="meeFecFinPresentacion" ControlToValidate="tbFechaFinPresentacion" Text="*" />
<script type="text/javascript">
var pedimentosFilterDates = ['tbFechaIniValidacion', 'tbFechaFinValidacion', 'tbFechaIniConsolidado', 'tbFechaFinConsolidado', 'tbFechaIniOriginal', 'tbFechaFinOriginal', 'tbFechaIniPago', 'tbFechaFinPago', 'tbFechaIniPresentacion', 'tbFechaFinPresentacion'];
function rbVisibilidad_OnClientClicking() { stEnable(['ddlIntervalo'], true); stEnable(pedimentosFilterDates, false); }
function rbRango_OnClientClicking() { stEnable(['ddlIntervalo'], false); stEnable(pedimentosFilterDates, true); }
</script>
