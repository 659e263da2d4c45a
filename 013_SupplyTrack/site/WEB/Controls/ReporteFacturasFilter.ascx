<%-- Filter of the invoices report: date interval, invoice, COVE, supplier, customer, senders, status, part, dates and the pedimento's patent, aduanas, carrier, transports, régimen and clave. --%>
<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.Controls.ReporteFacturasFilter" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackAutocompleteAdd" Src="~/WEB/UserControls/SupplyTrackAutocompleteAdd.ascx" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<asp:ScriptManager ID="ScriptManager1" runat="server" />
<asp:Label ID="lblFechaFacturaIntervalo" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InvoiceDate %>" /> <asp:DropDownList ID="ddlFechaFactura" runat="server" />
<table><tr id="BusquedaAvanzada" runat="server"><td></td></tr></table>
<table id="Table3" runat="server"><tr><td></td></tr></table>
<table><tr id="tr1" runat="server"><td></td></tr></table>
<img id="imgBusquedaAvanzada" runat="server" alt="" />
<div id="lblSubtitleBusquedaAvanzada" runat="server" onclick="stShowHide('divBusquedaAvanzada', 'hdnBusquedaAvanzada', stControl('divBusquedaAvanzada').style.display == 'none')"></div>
<input type="hidden" id="txtBusquedaAvanzada" runat="server" />
<asp:HiddenField ID="hdnBusquedaAvanzada" runat="server" />
<div id="divBusquedaAvanzada" style="display:none">
<asp:Label ID="lblFiltrosFactura" runat="server" />
<asp:Label ID="lblNumeroFactura" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InvoiceNumber %>" /> <asp:TextBox ID="txtNumeroFactura" runat="server" />
<asp:Label ID="lblCove" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, COVE %>" /> <asp:TextBox ID="txtCove" runat="server" />
<asp:Label ID="lblProveedor" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Supplier %>" /> <uc:SupplyTrackAutocompleteAdd ID="txtAutoCompProveedor" runat="server" WebServiceType="Supplier" />
<asp:Label ID="lblCliente" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Customer %>" /> <uc:SupplyTrackAutocompleteAdd ID="txtAutoComCliente" runat="server" WebServiceType="Customer" />
<asp:Label ID="lblEnviadoPor" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ShipFrom %>" /> <asp:TextBox ID="txtAutoCompEnviadoPor" runat="server" />
<asp:HiddenField ID="hdnEnviadoPor" runat="server" Value="-1" />
<asp:Label ID="lblEnviadoA" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DeliverTo %>" /> <asp:TextBox ID="txtAutoCompEnviadoA" runat="server" />
<asp:HiddenField ID="hdnEnviadoA" runat="server" Value="-1" />
<script type="text/javascript">
function pageLoad() {
    $.each([['<%= txtAutoCompEnviadoPor.ClientID %>', '<%= URLWSCustomersBehalfTo %>', '<%= hdnEnviadoPor.ClientID %>'],
            ['<%= txtAutoCompEnviadoA.ClientID %>', '<%= URLWSCustomersDeliverTo %>', '<%= hdnEnviadoA.ClientID %>']], function (i, box) {
        $('#' + box[0]).autocomplete({
            source: function (request, response) {
                $.ajax({ url: box[1], type: 'POST', contentType: 'application/json; charset=utf-8', dataType: 'json',
                    data: JSON.stringify({ value: request.term }),
                    success: function (data) { response($.map(data.d, function (item) { return { label: item.Value, value: item.Value, id: item.ID }; })); }
                });
            },
            select: function (event, ui) { $('#' + box[2]).val(ui.item.id); }
        });
    });
}
</script>
<asp:Label ID="lblEstatus" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Status %>" /> <asp:RadioButtonList ID="rblEstatus" runat="server" RepeatDirection="Horizontal">
  <asp:ListItem Value="0" Selected="True" Text="<%$ Resources:SupplyTrack, All %>" />
  <asp:ListItem Value="1" Text="<%$ Resources:SupplyTrack, Abierta %>" />
  <asp:ListItem Value="2" Text="<%$ Resources:SupplyTrack, Cerrada %>" />
</asp:RadioButtonList>
<asp:Label ID="lblNumeroParte" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, NumberPart %>" /> <asp:TextBox ID="txtNumeroParte" runat="server" />
<asp:Label ID="lblFechaCove" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, COVEDateFrom %>" /> <asp:TextBox ID="txtCoveInicial" runat="server" />
<dramcale:Calendar ID="cldCoveInicial" runat="server" DatePickerMode="true" TextBoxId="txtCoveInicial" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
<ajax:MaskedEditExtender ID="mskCoveInicial" runat="server" TargetControlID="txtCoveInicial" Mask="99/99/9999" MaskType="Date" />
<ajax:MaskedEditValidator ID="vldCoveInicial" runat="server" ControlExtender="mskCoveInicial" ControlToValidate="txtCoveInicial" Text="*" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, COVEDateTo %>" /> <asp:TextBox ID="txtCoveFinal" runat="server" />
<dramcale:Calendar ID="cldCoveFinal" runat="server" DatePickerMode="true" TextBoxId="txtCoveFinal" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
<ajax:MaskedEditExtender ID="mskCoveFinal" runat="server" TargetControlID="txtCoveFinal" Mask="99/99/9999" MaskType="Date" />
<ajax:MaskedEditValidator ID="vldCoveFinal" runat="server" ControlExtender="mskCoveFinal" ControlToValidate="txtCoveFinal" Text="*" />
<asp:Label ID="lblFechaFactura" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InvoiceDateFrom %>" /> <asp:TextBox ID="txtFacturaInicial" runat="server" />
<dramcale:Calendar ID="cldFacturaInicial" runat="server" DatePickerMode="true" TextBoxId="txtFacturaInicial" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
<ajax:MaskedEditExtender ID="mskFacturaInicial" runat="server" TargetControlID="txtFacturaInicial" Mask="99/99/9999" MaskType="Date" />
<ajax:MaskedEditValidator ID="vldFacturaInicial" runat="server" ControlExtender="mskFacturaInicial" ControlToValidate="txtFacturaInicial" Text="*" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InvoiceDateTo %>" /> <asp:TextBox ID="txtFacturaFinal" runat="server" />
<dramcale:Calendar ID="cldFacturaFinal" runat="server" DatePickerMode="true" TextBoxId="txtFacturaFinal" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
<ajax:MaskedEditExtender ID="mskFacturaFinal" runat="server" TargetControlID="txtFacturaFinal" Mask="99/99/9999" MaskType="Date" />
<ajax:MaskedEditValidator ID="vldFacturaFinal" runat="server" ControlExtender="mskFacturaFinal" ControlToValidate="txtFacturaFinal" Text="*" />
<asp:Label ID="lblFiltrosPedimento" runat="server" />
<asp:Label ID="lblFacturasPedimentos" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InvoicesAndPedimentos %>" /> <asp:RadioButtonList ID="rblFacturasPedimentos" runat="server" RepeatDirection="Horizontal" AutoPostBack="true" OnSelectedIndexChanged="SelectedIndexChanged">
  <asp:ListItem Value="0" Selected="True" Text="<%$ Resources:SupplyTrack, All %>" />
  <asp:ListItem Value="1" Text="<%$ Resources:SupplyTrack, InvoicesWithPedimento %>" />
  <asp:ListItem Value="2" Text="<%$ Resources:SupplyTrack, InvoicesWithoutPedimento %>" />
</asp:RadioButtonList>
<asp:Label ID="lblNumeroPedimento" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, NumberPedimento %>" /> <asp:TextBox ID="txtNumeroPedimento" runat="server" />
<asp:Label ID="lblPatente" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Patente %>" /> <asp:DropDownList ID="ddlPatente" runat="server" AutoPostBack="true" OnSelectedIndexChanged="ddlPatentes_SelectedIndexChanged" />
<asp:Label ID="lblAduanaDespacho" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, AduanaDespacho %>" /> <asp:DropDownList ID="ddlAduanaDespacho" runat="server" />
<asp:Label ID="lblAduanaES" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CustomsOfficeOfEntryExit %>" /> <asp:DropDownList ID="ddlAduanaES" runat="server" />
<asp:Label ID="lblTransportista" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Carrier %>" /> <uc:SupplyTrackAutocompleteAdd ID="txtAutoCompTransportista" runat="server" WebServiceType="Carrier" />
<asp:Label ID="lblContenedor" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Container %>" /> <asp:TextBox ID="txtContenedor" runat="server" />
<asp:Label ID="lblTransporteEntrada" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InboundTransport %>" /> <asp:DropDownList ID="ddlTransporteEntrada" runat="server" />
<asp:Label ID="lblTransporteSalida" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, OutboundTransport %>" /> <asp:DropDownList ID="ddlTransporteSalida" runat="server" />
<asp:Label ID="lblRegimen" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Regimen %>" /> <asp:DropDownList ID="ddlRegimen" runat="server" />
<asp:Label ID="lblClavePedimento" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ClavePedimento %>" /> <asp:DropDownList ID="ddlClavePedimento" runat="server" />
<asp:Label ID="lblTipoPedimento" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TipoPedimento %>" /> <asp:RadioButtonList ID="rblTipoPedimento" runat="server" RepeatDirection="Horizontal">
  <asp:ListItem Value="0" Text="<%$ Resources:SupplyTrack, Individual_ %>" />
  <asp:ListItem Value="1" Text="<%$ Resources:SupplyTrack, Consolidated %>" />
  <asp:ListItem Value="2" Selected="True" Text="<%$ Resources:SupplyTrack, Ambos %>" />
</asp:RadioButtonList>
<asp:Label ID="lblFechaPago" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PaymentDateFrom %>" /> <asp:TextBox ID="txtPagoInicial" runat="server" />
<dramcale:Calendar ID="cldPagoInicial" runat="server" DatePickerMode="true" TextBoxId="txtPagoInicial" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
<ajax:MaskedEditExtender ID="mskPagoInicial" runat="server" TargetControlID="txtPagoInicial" Mask="99/99/9999" MaskType="Date" />
<ajax:MaskedEditValidator ID="vldPagoInicial" runat="server" ControlExtender="mskPagoInicial" ControlToValidate="txtPagoInicial" Text="*" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PaymentDateTo %>" /> <asp:TextBox ID="txtPagoFinal" runat="server" />
<dramcale:Calendar ID="cldPagoFinal" runat="server" DatePickerMode="true" TextBoxId="txtPagoFinal" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
<ajax:MaskedEditExtender ID="mskPagoFinal" runat="server" TargetControlID="txtPagoFinal" Mask="99/99/9999" MaskType="Date" />
<ajax:MaskedEditValidator ID="vldPagoFinal" runat="server" ControlExtender="mskPagoFinal" ControlToValidate="txtPagoFinal" Text="*" />
<asp:Label ID="lblFechaApertura" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, OpeningDateFrom %>" /> <asp:TextBox ID="txtAperturaInicial" runat="server" />
<dramcale:Calendar ID="cldAperturaInicial" runat="server" DatePickerMode="true" TextBoxId="txtAperturaInicial" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
<ajax:MaskedEditExtender ID="mskAperturaInicial" runat="server" TargetControlID="txtAperturaInicial" Mask="99/99/9999" MaskType="Date" />
<ajax:MaskedEditValidator ID="vldAperturaInicial" runat="server" ControlExtender="mskAperturaInicial" ControlToValidate="txtAperturaInicial" Text="*" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, OpeningDateTo %>" /> <asp:TextBox ID="txtAperturaFinal" runat="server" />
<dramcale:Calendar ID="cldAperturaFinal" runat="server" DatePickerMode="true" TextBoxId="txtAperturaFinal" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
<ajax:MaskedEditExtender ID="mskAperturaFinal" runat="server" TargetControlID="txtAperturaFinal" Mask="99/99/9999" MaskType="Date" />
<ajax:MaskedEditValidator ID="vldAperturaFinal" runat="server" ControlExtender="mskAperturaFinal" ControlToValidate="txtAperturaFinal" Text="*" />
<asp:Label ID="lblFechaValidacion" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ValidationDateFrom %>" /> <asp:TextBox ID="txtValidacionInicial" runat="server" />
<dramcale:Calendar ID="cldValidacionInicial" runat="server" DatePickerMode="true" TextBoxId="txtValidacionInicial" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
<ajax:MaskedEditExtender ID="mskValidacionInicial" runat="server" TargetControlID="txtValidacionInicial" Mask="99/99/9999" MaskType="Date" />
<ajax:MaskedEditValidator ID="vldValidacionInicial" runat="server" ControlExtender="mskValidacionInicial" ControlToValidate="txtValidacionInicial" Text="*" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ValidationDateTo %>" /> <asp:TextBox ID="txtValidacionFinal" runat="server" />
<dramcale:Calendar ID="cldValidacionFinal" runat="server" DatePickerMode="true" TextBoxId="txtValidacionFinal" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
<ajax:MaskedEditExtender ID="mskValidacionFinal" runat="server" TargetControlID="txtValidacionFinal" Mask="99/99/9999" MaskType="Date" />
<ajax:MaskedEditValidator ID="vldValidacionFinal" runat="server" ControlExtender="mskValidacionFinal" ControlToValidate="txtValidacionFinal" Text="*" />
<asp:Label ID="lblFechaRemesa" runat="server" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, RemittanceDateFrom %>" /> <asp:TextBox ID="txtRemesaInicial" runat="server" />
<dramcale:Calendar ID="cldRemesaInicial" runat="server" DatePickerMode="true" TextBoxId="txtRemesaInicial" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
<ajax:MaskedEditExtender ID="mskRemesaInicial" runat="server" TargetControlID="txtRemesaInicial" Mask="99/99/9999" MaskType="Date" />
<ajax:MaskedEditValidator ID="vldRemesaInicial" runat="server" ControlExtender="mskRemesaInicial" ControlToValidate="txtRemesaInicial" Text="*" />
<asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, RemittanceDateTo %>" /> <asp:TextBox ID="txtRemesaFinal" runat="server" />
<dramcale:Calendar ID="cldRemesaFinal" runat="server" DatePickerMode="true" TextBoxId="txtRemesaFinal" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
<ajax:MaskedEditExtender ID="mskRemesaFinal" runat="server" TargetControlID="txtRemesaFinal" Mask="99/99/9999" MaskType="Date" />
<ajax:MaskedEditValidator ID="vldRemesaFinal" runat="server" ControlExtender="mskRemesaFinal" ControlToValidate="txtRemesaFinal" Text="*" />
</div>
