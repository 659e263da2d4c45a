<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_SearchCargoOrder" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackAutocompleteAdd" Src="~/WEB/UserControls/SupplyTrackAutocompleteAdd.ascx" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%-- Pag_SearchCargoOrder (module 16): cargo orders found by number, office, carrier, dates and the rest --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:Label ID="lblTitulo" runat="server" />
    <asp:Button ID="btnNuevo" Text="<%$ Resources:SupplyTrack, New %>" runat="server" OnClick="btnNew_Click" />
    <asp:Button ID="btnLimpiarCampos" Text="<%$ Resources:SupplyTrack, ClearFields %>" runat="server" OnClick="btnClear_Click" />
    <asp:Label ID="lblNumeroOrdenCarga" runat="server" />
    <asp:TextBox ID="txtNumeroOrdenCarga" runat="server" />
    <asp:Label ID="lblOficina" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Office %>" /> <asp:TextBox ID="txtOficina" runat="server" />
    <input type="hidden" id="txtIdOficina" runat="server" />
    <script type="text/javascript">
    $('#<%= txtOficina.ClientID %>').autocomplete({
        source: function (request, response) {
            $.ajax({ url: '<%= URLWSOfficeLocation %>', type: 'POST', contentType: 'application/json; charset=utf-8', dataType: 'json',
                data: JSON.stringify({ value: request.term }),
                success: function (data) { response($.map(data.d, function (item) { return { label: item.NumeroUbicacion + ' / ' + item.Descripcion, value: item.NumeroUbicacion, id: item.IdUbicacion }; })); }
            });
        },
        select: function (event, ui) { $(this).val(ui.item.value); $('#<%= txtIdOficina.ClientID %>').val(ui.item.id); __doPostBack('DesplegarUbicacionCargoOrder', ui.item.id); }
    });
    </script>
    <asp:Label ID="lblNumeroTrafico" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, NumeroTrafico %>" /> <asp:TextBox ID="txtNumeroTrafico" runat="server" />
    <asp:Label ID="lblNumeroTalonGuia" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, WayBillNumber %>" /> <asp:TextBox ID="txtNumeroTalonGuia" runat="server" />
    <asp:Label ID="lblNumeroEntrada" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EntryNumber %>" /> <asp:TextBox ID="txtNumeroEntrada" runat="server" />
    <asp:Label ID="lblTipoTransporte" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TypeTransport %>" /> <asp:DropDownList ID="ddlTipoTransporte" runat="server" />
    <asp:Label ID="lblTransportista" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Carrier %>" /> <asp:TextBox ID="txtCarrier" runat="server" />
    <asp:Label ID="lblFleteGuiaPagadoHasta" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, FreightPaidUntil %>" /> <uc:SupplyTrackAutocompleteAdd ID="txtFleteGuiaPagadoHasta" runat="server" WebServiceType="OriginDestination" />
    <asp:Label ID="lblNumeroEquipo" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EquipmentNumber %>" /> <asp:TextBox ID="txtNumeroEquipo" runat="server" />
    <asp:Label ID="lblCostoFlete" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CostLowerLimit %>" /> <asp:TextBox ID="txtCostoLimiteInferior" runat="server" />
    <asp:Label ID="lblHasta" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CostUpperLimit %>" /> <asp:TextBox ID="txtCostoLimiteSuperior" runat="server" />
    <asp:Label ID="lblEquipo" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Equipment %>" /> <uc:SupplyTrackAutocompleteAdd ID="txtEquipment" runat="server" WebServiceType="Equipment" />
    <asp:Label ID="lblMonedaFlete" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, FreightCurrency %>" /> <asp:DropDownList ID="ddlMonedaFlete" runat="server" />
    <asp:Label ID="lblPlacasVehiculo" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PlatesVehicle %>" /> <asp:TextBox ID="txtPlacasVehiculo" runat="server" />
    <asp:Label ID="lblTipoFlete" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, FreightType %>" /> <asp:DropDownList ID="ddlTipoFlete" runat="server" />
    <asp:Label ID="lblOperador" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Operador %>" /> <asp:TextBox ID="txtOperador" runat="server" />
    <asp:Label ID="lblFacturarA" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, BilllTo %>" /> <asp:RadioButtonList ID="rdlFacturarA" runat="server"><asp:ListItem Value="C" Text="<%$ Resources:SupplyTrack, Company %>" /><asp:ListItem Value="A" Text="<%$ Resources:SupplyTrack, CustomsBroker %>" /><asp:ListItem Value="T" Selected="True" Text="<%$ Resources:SupplyTrack, All %>" /></asp:RadioButtonList>
    <asp:Label ID="lblFechaSalida" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Date %>" /> <asp:TextBox ID="txtFecha" runat="server" />
    <dramcale:Calendar ID="calStartDate" runat="server" />
    <ajax:MaskedEditExtender ID="meeStartDate" runat="server" TargetControlID="txtFecha" Mask="99/99/9999" MaskType="Date" />
    <asp:Label ID="lblFechaA" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DateTo %>" /> <asp:TextBox ID="txtFechaA" runat="server" />
    <dramcale:Calendar ID="calEndDate" runat="server" />
    <ajax:MaskedEditExtender ID="meeEndDate" runat="server" TargetControlID="txtFechaA" Mask="99/99/9999" MaskType="Date" />
    <asp:Label ID="lblEntregarA" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DeliverTo %>" /> <asp:RadioButtonList ID="rdlEntregarA" runat="server"><asp:ListItem Value="C" Text="<%$ Resources:SupplyTrack, Company %>" /><asp:ListItem Value="A" Text="<%$ Resources:SupplyTrack, CustomsBroker %>" /><asp:ListItem Value="T" Selected="True" Text="<%$ Resources:SupplyTrack, All %>" /></asp:RadioButtonList>
    <asp:Label ID="lblETA" runat="server" />
    ETA <asp:TextBox ID="txtETA" runat="server" />
    <dramcale:Calendar ID="dteETA" runat="server" DatePickerMode="true" TextBoxId="txtETA" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="mskETA" runat="server" TargetControlID="txtETA" Mask="99/99/9999" MaskType="Date" />
    <ajax:MaskedEditValidator ID="vldETA" runat="server" ControlExtender="mskETA" ControlToValidate="txtETA" Text="*" />
    <asp:Label ID="lblTransfer" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Transfer %>" /> <asp:TextBox ID="txtTransfer" runat="server" />
    <asp:Label ID="lblTransbordo" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Transhipment %>" /> <asp:RadioButtonList ID="rblTransbordo" runat="server"><asp:ListItem Value="Y" Text="<%$ Resources:SupplyTrack, Yes %>" /><asp:ListItem Value="N" Text="<%$ Resources:SupplyTrack, No %>" /><asp:ListItem Value="T" Selected="True" Text="<%$ Resources:SupplyTrack, All %>" /></asp:RadioButtonList>
    <asp:Label ID="lblSearchInvioceFormat" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SearchInvoice %>" /> <uc:SupplyTrackAutocompleteAdd ID="txtSearchInvoice" runat="server" WebServiceType="InvoicesSearchTrafico" />
    <asp:Label ID="lblInstruccionesEntrega" runat="server" />
    <textarea id="txaInstruccionesEntrega" runat="server"></textarea>
    <asp:Label ID="lblErrorOC" runat="server" />
    <asp:Button ID="btnBuscar" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" OnClick="bntBuscar_OnClick" />
    <table><tr id="Tr29" runat="server"><td></td></tr></table>
    <asp:GridView ID="grdBusqueda" runat="server" AutoGenerateColumns="false" AllowPaging="true" OnPageIndexChanging="grdBusqueda_OnPageIndexChanging">
        <Columns>
            <asp:HyperLinkField DataTextField="CargoOrderNumber" HeaderText="<%$ Resources:SupplyTrack, CargoOrderNumber %>" DataNavigateUrlFields="IdCargoOrder,OperationType" DataNavigateUrlFormatString="Pag_CargoOrder.aspx?Id={0}&amp;OperationType={1}" />
            <asp:BoundField DataField="Office" HeaderText="<%$ Resources:SupplyTrack, Office %>" />
            <asp:BoundField DataField="OutDate" HeaderText="<%$ Resources:SupplyTrack, DepartureDate %>" />
            <asp:BoundField DataField="Carrier" HeaderText="<%$ Resources:SupplyTrack, Carrier %>" />
            <asp:BoundField DataField="Operator" HeaderText="<%$ Resources:SupplyTrack, Operator %>" />
            <asp:BoundField DataField="PlatesVehicle" HeaderText="<%$ Resources:SupplyTrack, PlatesVehicle %>" />
            <asp:BoundField DataField="GuideNumber" HeaderText="<%$ Resources:SupplyTrack, GuideNumber %>" />
            <asp:BoundField DataField="AmountFreight" HeaderText="<%$ Resources:SupplyTrack, FreightAmount %>" />
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Status %>"><ItemTemplate><%# "O".Equals(Convert.ToString(Eval("Status"))) ? GetGlobalResourceObject("SupplyTrack", "Abierta") : "C".Equals(Convert.ToString(Eval("Status"))) ? GetGlobalResourceObject("SupplyTrack", "Cerrada") : Eval("Status") %></ItemTemplate></asp:TemplateField>
        </Columns>
    </asp:GridView>
</asp:Content>
