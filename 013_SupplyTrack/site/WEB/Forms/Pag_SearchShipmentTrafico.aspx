<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_SearchShipmentTrafico" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackAutocompleteAdd" Src="~/WEB/UserControls/SupplyTrackAutocompleteAdd.ascx" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:Label ID="lblTitle" runat="server" />
    <asp:Button ID="btnNew" Text="<%$ Resources:SupplyTrack, New %>" runat="server" OnClick="btnNew_Click" />
    <asp:Button ID="btnClear" Text="<%$ Resources:SupplyTrack, Clear %>" runat="server" OnClick="btnClear_Click" />
    <asp:Label ID="lblTipoTrafico" runat="server" />
    <asp:Label ID="lblTrackingNumber" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TrackingNumber %>" /> <asp:TextBox ID="txtTrackingNumber" runat="server" />
    <asp:Label ID="lblCustomsBroker" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CustomsBroker %>" /> <asp:TextBox ID="txtCustomsBroker" runat="server" />
    <input type="hidden" id="hdnIdCustomsBroker" runat="server" />
    <asp:Label ID="lblOperationType" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, OperationType %>" /> <asp:RadioButtonList ID="rblOperationType" runat="server" AutoPostBack="true" OnSelectedIndexChanged="rblOperationType_SelectedIndexChanged"><asp:ListItem Value="A" Selected="True" Text="<%$ Resources:SupplyTrack, All %>" /><asp:ListItem Value="I" Text="<%$ Resources:SupplyTrack, Import %>" /><asp:ListItem Value="O" Text="<%$ Resources:SupplyTrack, Export %>" /></asp:RadioButtonList>
    <asp:Label ID="lblOffice" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Office %>" /> <asp:TextBox ID="txtOffice" runat="server" />
    <input type="hidden" id="hdnIdOffice" runat="server" />
    <asp:Label ID="lblInbound" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Inbound %>" /> <asp:RadioButtonList ID="rblInbound" runat="server"><asp:ListItem Value="A" Selected="True" Text="<%$ Resources:SupplyTrack, All %>" /><asp:ListItem Value="I" Text="<%$ Resources:SupplyTrack, Inbound %>" /><asp:ListItem Value="E" Text="<%$ Resources:SupplyTrack, Outbound %>" /></asp:RadioButtonList>
    <asp:Label ID="lblCreatedDate" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Date %>" /> <asp:TextBox ID="txtFecha" runat="server" />
    <dramcale:Calendar ID="calStartDate" runat="server" DatePickerMode="true" TextBoxId="txtFecha" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="meeStartDate" runat="server" TargetControlID="txtFecha" Mask="99/99/9999" MaskType="Date" />
    <asp:Label ID="lblFechaA" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DateTo %>" /> <asp:TextBox ID="txtFechaA" runat="server" />
    <dramcale:Calendar ID="calEndDate" runat="server" DatePickerMode="true" TextBoxId="txtFechaA" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="meeEndDate" runat="server" TargetControlID="txtFechaA" Mask="99/99/9999" MaskType="Date" />
    <asp:Label ID="lblReceivedBy" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Buyer %>" /> <uc:SupplyTrackAutocompleteAdd ID="txtAutoCompBuyer" runat="server" WebServiceType="UsersUserName" />
    <asp:Label ID="lblDatosPEPO" runat="server" />
    <asp:Label ID="lblCarrier" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Carrier %>" /> <uc:SupplyTrackAutocompleteAdd ID="txtCarrier" runat="server" WebServiceType="Carrier" />
    <asp:Label ID="lblTransportTypePEPO" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TransportType %>" /> <asp:DropDownList ID="ddlTransportTypePEPO" runat="server" />
    <asp:Label ID="lblBLHouseGuide" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, BLHouseGuide %>" /> <asp:TextBox ID="txtBLHouseGuide" runat="server" />
    <asp:Label ID="lblBLMasterGuide" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, MasterGuide %>" /> <asp:TextBox ID="txtMasterGuide" runat="server" />
    <asp:Label ID="lblCargoType" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CargoType %>" /> <asp:DropDownList ID="ddlCargoType" runat="server" />
    <asp:Label ID="lblEquipmentNumber" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EquipmentNumber %>" /> <asp:TextBox ID="txtEquipmentNumber" runat="server" />
    <asp:Label ID="lblEquipmentType" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EquipmentType %>" /> <asp:DropDownList ID="ddlEquipmentType" runat="server" />
    <asp:Label ID="lblBoxType" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, BoxType %>" /> <asp:DropDownList ID="ddlBoxType" runat="server" />
    <asp:Label ID="lblRutaPEPO" runat="server" />
    <asp:Label ID="lblShippingPoint" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ShippingPoint %>" /> <uc:SupplyTrackAutocompleteAdd ID="txtShippingPoint" runat="server" WebServiceType="OriginDestination" />
    <asp:Label ID="lblOriginPort" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, OriginPort %>" /> <uc:SupplyTrackAutocompleteAdd ID="txtOriginPort" runat="server" WebServiceType="OriginDestination" />
    <asp:Label ID="lblDepartureDate" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DepartureDateFrom %>" /> <asp:TextBox ID="txtDepertureDate" runat="server" />
    <dramcale:Calendar ID="Calendar1" runat="server" DatePickerMode="true" TextBoxId="txtDepertureDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="MaskedEditExtender1" runat="server" TargetControlID="txtDepertureDate" Mask="99/99/9999" MaskType="Date" />
    <asp:Label ID="lblDepertureDateTo" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DepartureDateTo %>" /> <asp:TextBox ID="txtDepertureDateTo" runat="server" />
    <dramcale:Calendar ID="Calendar2" runat="server" DatePickerMode="true" TextBoxId="txtDepertureDateTo" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="MaskedEditExtender2" runat="server" TargetControlID="txtDepertureDateTo" Mask="99/99/9999" MaskType="Date" />
    <asp:Label ID="lblShipmentDate" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ShipmentDate %>" /> <asp:TextBox ID="txtShipmentDate" runat="server" />
    <dramcale:Calendar ID="Calendar3" runat="server" DatePickerMode="true" TextBoxId="txtShipmentDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="MaskedEditExtender3" runat="server" TargetControlID="txtShipmentDate" Mask="99/99/9999" MaskType="Date" />
    <asp:Label ID="Label1" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ShipmentDateTo %>" /> <asp:TextBox ID="txtShipmentDateTo" runat="server" />
    <dramcale:Calendar ID="Calendar4" runat="server" DatePickerMode="true" TextBoxId="txtShipmentDateTo" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="MaskedEditExtender4" runat="server" TargetControlID="txtShipmentDateTo" Mask="99/99/9999" MaskType="Date" />
    <asp:Label ID="lblDatosPDA" runat="server" />
    <asp:Label ID="lblTransportTypePOPD" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TransportType %>" /> <asp:DropDownList ID="ddlTransportTypePOPD" runat="server" />
    <asp:Label ID="lblDestinationPort" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DestinationPort %>" /> <uc:SupplyTrackAutocompleteAdd ID="txtDestinationPort" runat="server" WebServiceType="OriginDestination" />
    <asp:Label ID="lblDateArrivalPort" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DateArrivalPort %>" /> <asp:TextBox ID="txtDateArrivalPort" runat="server" />
    <dramcale:Calendar ID="Calendar5" runat="server" DatePickerMode="true" TextBoxId="txtDateArrivalPort" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="MaskedEditExtender5" runat="server" TargetControlID="txtDateArrivalPort" Mask="99/99/9999" MaskType="Date" />
    <asp:Label ID="lblDateArrivalPortTo" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DateArrivalPortTo %>" /> <asp:TextBox ID="txtDateArrivalPortTo" runat="server" />
    <dramcale:Calendar ID="Calendar6" runat="server" DatePickerMode="true" TextBoxId="txtDateArrivalPortTo" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="MaskedEditExtender6" runat="server" TargetControlID="txtDateArrivalPortTo" Mask="99/99/9999" MaskType="Date" />
    <asp:Label ID="lblWarehouseDate" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, WarehouseDate %>" /> <asp:TextBox ID="txtWarehouseDate" runat="server" />
    <dramcale:Calendar ID="Calendar7" runat="server" DatePickerMode="true" TextBoxId="txtWarehouseDate" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="MaskedEditExtender7" runat="server" TargetControlID="txtWarehouseDate" Mask="99/99/9999" MaskType="Date" />
    <asp:Label ID="lblWarehouseDateTo" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, WarehouseDateTo %>" /> <asp:TextBox ID="txtWarehouseDateTo" runat="server" />
    <dramcale:Calendar ID="Calendar8" runat="server" DatePickerMode="true" TextBoxId="txtWarehouseDateTo" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajax:MaskedEditExtender ID="MaskedEditExtender8" runat="server" TargetControlID="txtWarehouseDateTo" Mask="99/99/9999" MaskType="Date" />
    <asp:Label ID="lblCargoOrderNumber" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CargoOrderNumber %>" /> <asp:TextBox ID="txtCargoOrderNumber" runat="server" />
    <asp:Label ID="lblPortEntryNumber" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PortEntryNumber %>" /> <asp:TextBox ID="txtPortEntryNumber" runat="server" />
    <asp:Label ID="lblDatosMercancia" runat="server" />
    <asp:Label ID="lblOrdenCompraVenta" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, OrdenCompraVenta %>" /> <asp:TextBox ID="txtOrdenCompraVenta" runat="server" />
    <asp:Label ID="lblSearchInvioceFormat" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SearchInvoice %>" /> <uc:SupplyTrackAutocompleteAdd ID="txtSearchInvoice" runat="server" WebServiceType="InvoicesSearchTrafico" />
    <asp:Label ID="lblProveedor" runat="server" />
    <asp:UpdatePanel ID="updProveedor" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Supplier %>" /> <uc:SupplyTrackAutocompleteAdd ID="txtAutoProveedor" runat="server" WebServiceType="Supplier" />
    <asp:Label ID="lblNumeroParte" runat="server" />
    <asp:UpdatePanel ID="updNumeroParte" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PartNumber %>" /> <uc:SupplyTrackAutocompleteAdd ID="txtAutoNumeroParte" runat="server" WebServiceType="PartModel" />
    <asp:Label ID="lblCliente" runat="server" />
    <asp:UpdatePanel ID="updCliente" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Customer %>" /> <uc:SupplyTrackAutocompleteAdd ID="txtAutoCliente" runat="server" WebServiceType="Customer" />
    <asp:Label ID="lblShipmentOf" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ShipmentOf %>" /> <asp:TextBox ID="txtShipmentOf" runat="server" />
    <input type="hidden" id="hdnIdShipmentOf" runat="server" />
    <asp:Label ID="lblEstatus" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Status %>" /> <asp:RadioButtonList ID="rblEstatus" runat="server"><asp:ListItem Value="0" Selected="True" Text="<%$ Resources:SupplyTrack, All %>" /><asp:ListItem Value="1" Text="<%$ Resources:SupplyTrack, PendingShipmentSP %>" /><asp:ListItem Value="2" Text="<%$ Resources:SupplyTrack, InTransitSPOP %>" /><asp:ListItem Value="3" Text="<%$ Resources:SupplyTrack, InPOS %>" /><asp:ListItem Value="4" Text="<%$ Resources:SupplyTrack, InTransitOPDAP %>" /><asp:ListItem Value="5" Text="<%$ Resources:SupplyTrack, InDAP %>" /><asp:ListItem Value="6" Text="<%$ Resources:SupplyTrack, DispatchProcess %>" /><asp:ListItem Value="7.a" Text="<%$ Resources:SupplyTrack, InTransitToFinalDestination %>" /><asp:ListItem Value="7.b" Text="<%$ Resources:SupplyTrack, InTransitPartiallyDelivered %>" /><asp:ListItem Value="8" Text="<%$ Resources:SupplyTrack, ShipmentsDelivered %>" /></asp:RadioButtonList>
    <asp:Label ID="lblError" runat="server" />
    <asp:Button ID="btnSearch" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" OnClick="btnBuscar_OnClick" />
    <table><tr id="Tr29" runat="server"><td></td></tr></table>
    <asp:Panel ID="pnlResults" runat="server">
    <asp:GridView ID="grdBusqueda" runat="server" AutoGenerateColumns="false" OnPageIndexChanging="grdBusqueda_OnPageIndexChanging">
        <Columns>
            <asp:BoundField DataField="TrackingNumber" HeaderText="<%$ Resources:SupplyTrack, TrackingNumber %>" />
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, OperationType %>"><ItemTemplate><%# (rblOperationType.Items.FindByValue("E".Equals(Eval("OperationType")) ? "O" : Convert.ToString(Eval("OperationType"))) ?? new ListItem()).Text %></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Inbound %>"><ItemTemplate><%# (rblInbound.Items.FindByValue(Convert.ToString(Eval("Inbound"))) ?? new ListItem()).Text %></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Status %>"><ItemTemplate><%# (rblEstatus.Items.FindByValue(Convert.ToString(Eval("Status"))) ?? new ListItem()).Text %></ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="ReceivedBy" HeaderText="<%$ Resources:SupplyTrack, ReceivedBy %>" />
            <asp:BoundField DataField="CreatedDate" HeaderText="<%$ Resources:SupplyTrack, CreationDate %>" />
        </Columns>
    </asp:GridView>
    </asp:Panel>
    <script type="text/javascript">
    function searchShipmentAutocomplete(box, url, hidden, label, id) {
        $('#' + box).autocomplete({
            source: function (request, response) {
                $.ajax({ url: url, type: 'POST', contentType: 'application/json; charset=utf-8', dataType: 'json',
                    data: JSON.stringify({ value: request.term }),
                    success: function (data) { response($.map(data.d, function (item) { return { label: label(item), value: label(item), id: item[id] }; })); }
                });
            },
            select: function (event, ui) { $('#' + hidden).val(ui.item.id); }
        });
    }
    searchShipmentAutocomplete('<%= txtCustomsBroker.ClientID %>', '<%= URLWSCustomsBroker %>', '<%= hdnIdCustomsBroker.ClientID %>', function (item) { return item.NumeroEntidad + ' / ' + item.RazonSocial; }, 'IdEntidad');
    searchShipmentAutocomplete('<%= txtOffice.ClientID %>', '<%= URLWSOfficeLocation %>', '<%= hdnIdOffice.ClientID %>', function (item) { return item.NumeroUbicacion + ' / ' + item.RazonSocial + ' / ' + item.Descripcion; }, 'IdUbicacion');
    searchShipmentAutocomplete('<%= txtShipmentOf.ClientID %>', 'Pag_Shipment.aspx/SearchShipmentOf', '<%= hdnIdShipmentOf.ClientID %>', function (item) { return item.ShipmentOf; }, 'IdShipmentOfTrafico');
    </script>
</asp:Content>
