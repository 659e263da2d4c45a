<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_SearchValueManifest" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:Label ID="lblTitle" runat="server" />
    <asp:Button ID="btnNew" Text="<%$ Resources:SupplyTrack, New %>" runat="server" OnClick="btnNew_OnClick" />
    <asp:Button ID="btnClearFields" Text="<%$ Resources:SupplyTrack, ClearFields %>" runat="server" OnClick="btnClearFields_OnClick" />
    <asp:Label ID="lblOperationNumber" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, OperationNumber %>" /> <asp:TextBox ID="txtOperationNumber" runat="server" />
    <asp:Label ID="lbleDocument" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EDocument %>" /> <asp:TextBox ID="txteDocument" runat="server" />
    <asp:Label ID="lblSupplier" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Supplier %>" /> <asp:TextBox ID="txtSupplier" runat="server" />
    <input type="hidden" id="hdnIdSupplier" runat="server" />
    <asp:Label ID="lblSATStatus" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SATStatus %>" /> <asp:TextBox ID="txtSATStatus" runat="server" />
    <asp:Label ID="Label1" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Relationship %>" /> <asp:RadioButtonList ID="rblExistVinculation" runat="server"><asp:ListItem Value="-1" Text="<%$ Resources:SupplyTrack, All %>" Selected="True" /><asp:ListItem Value="1" Text="<%$ Resources:SupplyTrack, Yes %>" /><asp:ListItem Value="0" Text="<%$ Resources:SupplyTrack, No %>" /></asp:RadioButtonList>
    <asp:Label ID="lblPedimento" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Pediment %>" /> <asp:TextBox ID="txtPedimento" runat="server" />
    <input type="hidden" id="hdnIdPedimento" runat="server" />
    <asp:Label ID="lblFactura" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Bill %>" /> <asp:TextBox ID="txtFactura" runat="server" />
    <asp:Label ID="lblValorationMethod" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ValorationMethod %>" /> <asp:DropDownList ID="ddlValorationMethod" runat="server" />
    <asp:Label ID="lblCOVE" runat="server" />
    COVE <asp:TextBox ID="txtCOVE" runat="server" />
    <input type="hidden" id="hdnIdFactura" runat="server" />
    <script type="text/javascript">
    function stLookup(box, url, args, hidden) {
        $('#' + box).autocomplete({
            source: function (request, response) {
                $.ajax({ url: url, type: 'POST', contentType: 'application/json; charset=utf-8', dataType: 'json',
                    data: JSON.stringify(args(request.term)),
                    success: function (data) { response($.map(data.d, function (item) { return { label: item.Value, value: item.Value, id: item.ID }; })); }
                });
            },
            select: function (event, ui) { if (hidden) $('#' + hidden).val(ui.item.id); }
        });
    }
    stLookup('<%= txtSupplier.ClientID %>', '<%= URLWSGetListSupplierWithRFC %>', function (t) { return { value: t }; }, '<%= hdnIdSupplier.ClientID %>');
    stLookup('<%= txtFactura.ClientID %>', '<%= URLWSGetListInvoiceBySupplier %>', function (t) { return { value: t, idSupplier: $('#<%= hdnIdSupplier.ClientID %>').val(), type: '1' }; }, '<%= hdnIdFactura.ClientID %>');
    stLookup('<%= txtCOVE.ClientID %>', '<%= URLWSGetListCOVEs %>', function (t) { return { value: t }; }, null);
    stLookup('<%= txtPedimento.ClientID %>', '<%= URLWSGetListPedimentoByOperationType %>', function (t) { return { value: t, idCompania: '<%= IdCompania %>', type: '1' }; }, '<%= hdnIdPedimento.ClientID %>');
    </script>
    <asp:Label ID="lblError" runat="server" />
    <asp:Button ID="btnSearch" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" OnClick="btnSearch_OnClick" />
    <asp:GridView ID="grdResult" runat="server" AutoGenerateColumns="false" OnPageIndexChanging="grdResult_OnPageIndexChanging">
        <Columns>
            <asp:BoundField DataField="NumeroPedimento" HeaderText="<%$ Resources:SupplyTrack, NumberPedimento %>" />
            <asp:BoundField DataField="Patente" HeaderText="<%$ Resources:SupplyTrack, Patent %>" />
            <asp:BoundField DataField="Aduana" HeaderText="<%$ Resources:SupplyTrack, Customs %>" />
            <asp:BoundField DataField="FechaPagoP" HeaderText="<%$ Resources:SupplyTrack, PaymentDate %>" DataFormatString="{0:d}" />
            <asp:BoundField DataField="TipoCambioP" HeaderText="<%$ Resources:SupplyTrack, ExchangeType %>" />
            <asp:BoundField DataField="OperationNumber" HeaderText="<%$ Resources:SupplyTrack, OperationNumber %>" />
            <asp:BoundField DataField="eDocument" HeaderText="<%$ Resources:SupplyTrack, EDocument %>" />
            <asp:BoundField DataField="Estatus" HeaderText="<%$ Resources:SupplyTrack, Status %>" />
            <asp:BoundField DataField="COVE" HeaderText="<%$ Resources:SupplyTrack, COVE %>" />
            <asp:BoundField DataField="CreatedDateML" HeaderText="<%$ Resources:SupplyTrack, CreationDate %>" />
        </Columns>
    </asp:GridView>
</asp:Content>
