<%-- Filter of the fixed assets report: date type and interval, part, description, material type, brand, model, serial, tag, invoice, COVE, pedimento and date ranges. --%>
<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.UserControls.ReporteActivosFijosFilter" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<asp:ScriptManager ID="ScriptManager1" runat="server" />
<asp:Label ID="lblTipoFecha" runat="server" />
Tipo fecha <asp:DropDownList ID="ddlTipoFecha" runat="server" />
<asp:Label ID="lblFechaIntervalo" runat="server" />
Fecha intervalo <asp:DropDownList ID="ddlFechaIntervalo" runat="server" />
<table><tr id="BusquedaAvanzada" runat="server"><td></td></tr></table>
<table id="Table3" runat="server"><tr><td></td></tr></table>
<table><tr id="tr1" runat="server"><td></td></tr></table>
<img id="imgBusquedaAvanzada" runat="server" alt="" />
<div id="lblSubtitleBusquedaAvanzada" runat="server" onclick="stShowHide('divBusquedaAvanzada', 'hdnBusquedaAvanzada', stControl('divBusquedaAvanzada').style.display == 'none')"></div>
<input type="hidden" id="txtBusquedaAvanzada" runat="server" />
<asp:HiddenField ID="hdnBusquedaAvanzada" runat="server" />
<div id="divBusquedaAvanzada" style="display:none">
<asp:Label ID="lblFiltrosFactura" runat="server" />
<asp:Label ID="lblNumeroParte" runat="server" />
Numero parte <asp:TextBox ID="txtNumeroParte" runat="server" />
<asp:Label ID="lblDescripcion" runat="server" />
Descripcion <asp:TextBox ID="txtDescripcion" runat="server" />
<asp:Label ID="lblTipoMaterial" runat="server" />
Tipo material <asp:DropDownList ID="ddlTipoMaterial" runat="server" />
<asp:Label ID="lblMarca" runat="server" />
Marca <asp:TextBox ID="txtMarca" runat="server" />
<asp:Label ID="lblModelo" runat="server" />
Modelo <asp:TextBox ID="txtModelo" runat="server" />
<asp:Label ID="lblNumeroSerie" runat="server" />
Numero serie <asp:TextBox ID="txtNumeroSerie" runat="server" />
<asp:Label ID="lblTag" runat="server" />
Tag <asp:TextBox ID="txtTag" runat="server" />
<asp:Label ID="lblNumeroFactura" runat="server" />
Numero factura <asp:TextBox ID="txtNumeroFactura" runat="server" />
<asp:Label ID="lblCove" runat="server" />
Cove <asp:TextBox ID="txtCove" runat="server" />
<asp:Label ID="lblFechaFactura" runat="server" />
Factura inicial <asp:TextBox ID="txtFacturaInicial" runat="server" />
<dramcale:Calendar ID="cldFacturaInicial" runat="server" DatePickerMode="true" TextBoxId="txtFacturaInicial" />
<ajax:MaskedEditExtender ID="mskFacturaInicial" runat="server" TargetControlID="txtFacturaInicial" Mask="99/99/9999" MaskType="Date" />
<ajax:MaskedEditValidator ID="vldFacturaInicial" runat="server" ControlExtender="mskFacturaInicial" ControlToValidate="txtFacturaInicial" Text="*" />
Factura final <asp:TextBox ID="txtFacturaFinal" runat="server" />
<dramcale:Calendar ID="cldFacturaFinal" runat="server" DatePickerMode="true" TextBoxId="txtFacturaFinal" />
<ajax:MaskedEditExtender ID="mskFacturaFinal" runat="server" TargetControlID="txtFacturaFinal" Mask="99/99/9999" MaskType="Date" />
<ajax:MaskedEditValidator ID="vldFacturaFinal" runat="server" ControlExtender="mskFacturaFinal" ControlToValidate="txtFacturaFinal" Text="*" />
<asp:Label ID="lblFiltrosPedimento" runat="server" />
<asp:Label ID="lblNumeroPedimento" runat="server" />
Numero pedimento <asp:TextBox ID="txtNumeroPedimento" runat="server" />
<asp:Label ID="lblFechaPago" runat="server" />
Pago inicial <asp:TextBox ID="txtPagoInicial" runat="server" />
<dramcale:Calendar ID="cldPagoInicial" runat="server" DatePickerMode="true" TextBoxId="txtPagoInicial" />
<ajax:MaskedEditExtender ID="mskPagoInicial" runat="server" TargetControlID="txtPagoInicial" Mask="99/99/9999" MaskType="Date" />
<ajax:MaskedEditValidator ID="vldPagoInicial" runat="server" ControlExtender="mskPagoInicial" ControlToValidate="txtPagoInicial" Text="*" />
Pago final <asp:TextBox ID="txtPagoFinal" runat="server" />
<dramcale:Calendar ID="cldPagoFinal" runat="server" DatePickerMode="true" TextBoxId="txtPagoFinal" />
<ajax:MaskedEditExtender ID="mskPagoFinal" runat="server" TargetControlID="txtPagoFinal" Mask="99/99/9999" MaskType="Date" />
<ajax:MaskedEditValidator ID="vldPagoFinal" runat="server" ControlExtender="mskPagoFinal" ControlToValidate="txtPagoFinal" Text="*" />
</div>
