<%-- Filter of the fixed assets report: date type and interval, part, description, material type, brand, model, serial, tag, invoice, COVE, pedimento and date ranges. --%>
<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.UserControls.ReporteActivosFijosFilter" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<asp:ScriptManager ID="ScriptManager1" runat="server" />
<asp:Label ID="lblTipoFecha" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DateType %>" /> <asp:DropDownList ID="ddlTipoFecha" runat="server" />
<asp:Label ID="lblFechaIntervalo" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Interval %>" /> <asp:DropDownList ID="ddlFechaIntervalo" runat="server" />
<table><tr id="BusquedaAvanzada" runat="server"><td></td></tr></table>
<table id="Table3" runat="server"><tr><td></td></tr></table>
<table><tr id="tr1" runat="server"><td></td></tr></table>
<img id="imgBusquedaAvanzada" runat="server" alt="" />
<div id="lblSubtitleBusquedaAvanzada" runat="server" onclick="stShowHide('divBusquedaAvanzada', 'hdnBusquedaAvanzada', stControl('divBusquedaAvanzada').style.display == 'none')"></div>
<input type="hidden" id="txtBusquedaAvanzada" runat="server" />
<asp:HiddenField ID="hdnBusquedaAvanzada" runat="server" />
<div id="divBusquedaAvanzada" style="display:none">
<asp:Label ID="lblFiltrosFactura" runat="server" Text="<%$ Resources:SupplyTrack, InvoiceFilters %>" />
<asp:Label ID="lblNumeroParte" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PartNumber %>" /> <asp:TextBox ID="txtNumeroParte" runat="server" />
<asp:Label ID="lblDescripcion" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Description %>" /> <asp:TextBox ID="txtDescripcion" runat="server" />
<asp:Label ID="lblTipoMaterial" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, MaterialType %>" /> <asp:DropDownList ID="ddlTipoMaterial" runat="server" />
<asp:Label ID="lblMarca" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Brand %>" /> <asp:TextBox ID="txtMarca" runat="server" />
<asp:Label ID="lblModelo" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Model %>" /> <asp:TextBox ID="txtModelo" runat="server" />
<asp:Label ID="lblNumeroSerie" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SerialNumber %>" /> <asp:TextBox ID="txtNumeroSerie" runat="server" />
<asp:Label ID="lblTag" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, NumeroTAG %>" /> <asp:TextBox ID="txtTag" runat="server" />
<asp:Label ID="lblNumeroFactura" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InvoiceNumber %>" /> <asp:TextBox ID="txtNumeroFactura" runat="server" />
<asp:Label ID="lblCove" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, COVE %>" /> <asp:TextBox ID="txtCove" runat="server" />
<asp:Label ID="lblFechaFactura" runat="server" Text="<%$ Resources:SupplyTrack, InvoiceDate %>" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, From %>" /> <asp:TextBox ID="txtFacturaInicial" runat="server" />
<dramcale:Calendar ID="cldFacturaInicial" runat="server" DatePickerMode="true" TextBoxId="txtFacturaInicial" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
<ajax:MaskedEditExtender ID="mskFacturaInicial" runat="server" TargetControlID="txtFacturaInicial" Mask="99/99/9999" MaskType="Date" />
<ajax:MaskedEditValidator ID="vldFacturaInicial" runat="server" ControlExtender="mskFacturaInicial" ControlToValidate="txtFacturaInicial" Text="*" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, To %>" /> <asp:TextBox ID="txtFacturaFinal" runat="server" />
<dramcale:Calendar ID="cldFacturaFinal" runat="server" DatePickerMode="true" TextBoxId="txtFacturaFinal" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
<ajax:MaskedEditExtender ID="mskFacturaFinal" runat="server" TargetControlID="txtFacturaFinal" Mask="99/99/9999" MaskType="Date" />
<ajax:MaskedEditValidator ID="vldFacturaFinal" runat="server" ControlExtender="mskFacturaFinal" ControlToValidate="txtFacturaFinal" Text="*" />
<asp:Label ID="lblFiltrosPedimento" runat="server" Text="<%$ Resources:SupplyTrack, PedimentoFilters %>" />
<asp:Label ID="lblNumeroPedimento" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Pedimento_Number %>" /> <asp:TextBox ID="txtNumeroPedimento" runat="server" />
<asp:Label ID="lblFechaPago" runat="server" Text="<%$ Resources:SupplyTrack, PaymentDate %>" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, From %>" /> <asp:TextBox ID="txtPagoInicial" runat="server" />
<dramcale:Calendar ID="cldPagoInicial" runat="server" DatePickerMode="true" TextBoxId="txtPagoInicial" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
<ajax:MaskedEditExtender ID="mskPagoInicial" runat="server" TargetControlID="txtPagoInicial" Mask="99/99/9999" MaskType="Date" />
<ajax:MaskedEditValidator ID="vldPagoInicial" runat="server" ControlExtender="mskPagoInicial" ControlToValidate="txtPagoInicial" Text="*" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, To %>" /> <asp:TextBox ID="txtPagoFinal" runat="server" />
<dramcale:Calendar ID="cldPagoFinal" runat="server" DatePickerMode="true" TextBoxId="txtPagoFinal" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
<ajax:MaskedEditExtender ID="mskPagoFinal" runat="server" TargetControlID="txtPagoFinal" Mask="99/99/9999" MaskType="Date" />
<ajax:MaskedEditValidator ID="vldPagoFinal" runat="server" ControlExtender="mskPagoFinal" ControlToValidate="txtPagoFinal" Text="*" />
</div>
