<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_ConversionesAgenteAduanal" %>
<%@ Register TagPrefix="uc" TagName="ModalProgress" Src="~/WEB/Sections/ModalProgress.ascx" %>
<%-- Pag_ConversionesAgenteAduanal (module 20): customs catalogue page --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="sm1" runat="server" />
    <asp:UpdatePanel ID="udpTitle" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblTitle" runat="server" />
    <asp:Button ID="btnClear" Text="<%$ Resources:SupplyTrack, Clear %>" runat="server" OnClick="btnClear_Click" CausesValidation="false" />
    <asp:UpdatePanel ID="udpForm" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:HiddenField ID="hdnIdConversion" runat="server" Value="-1" />
    <asp:Label ID="lblOrigen" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Origin %>" /> <asp:DropDownList ID="ddlOrigen" runat="server" />
    <asp:RequiredFieldValidator ID="rfvOrigen" runat="server" ControlToValidate="ddlOrigen" InitialValue="-1" Text="*" />
    <asp:Label ID="lblDestino" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Destination %>" /> <asp:DropDownList ID="ddlDestino" runat="server" />
    <asp:RequiredFieldValidator ID="rfvDestino" runat="server" ControlToValidate="ddlDestino" InitialValue="-1" Text="*" />
    <asp:Label ID="lblFactor" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Factor %>" /> <asp:TextBox ID="txtFactor" runat="server" />
    <asp:RequiredFieldValidator ID="rfvFactor" runat="server" ControlToValidate="txtFactor" Text="*" />
    <asp:CompareValidator ID="cvFactor" runat="server" ControlToValidate="txtFactor" Operator="DataTypeCheck" Type="Double" Text="*" />
    <asp:Label ID="lblAgenteAduanal" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CustomsBroker %>" /> <asp:TextBox ID="txtAgenteAduanal" runat="server" />
    <asp:HiddenField ID="hdnIdAgenteAduanal" runat="server" Value="-1" />
    <asp:RequiredFieldValidator ID="rfvAgenteAduanal" runat="server" ControlToValidate="txtAgenteAduanal" Text="*" />
    <asp:CustomValidator ID="cvAgenteAduanal" runat="server" Text="*" />
    <asp:Label ID="lblParte" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Part %>" /> <asp:TextBox ID="txtParte" runat="server" />
    <asp:HiddenField ID="hdnIdParte" runat="server" Value="-1" />
    <asp:RequiredFieldValidator ID="rfvParte" runat="server" ControlToValidate="txtParte" Text="*" />
    <asp:CustomValidator ID="cvParte" runat="server" Text="*" />
    <script type="text/javascript">
    $('#<%= txtAgenteAduanal.ClientID %>').autocomplete({
        source: function (request, response) {
            $.ajax({ url: '<%= URLSearchCustomBroker %>', type: 'POST', contentType: 'application/json; charset=utf-8', dataType: 'json',
                data: JSON.stringify({ value: request.term }),
                success: function (data) { response($.map(data.d, function (item) { return { label: item.NumeroEntidad + ' / ' + item.RazonSocial, value: item.NumeroEntidad + ' / ' + item.RazonSocial, id: item.IdEntidad }; })); }
            });
        },
        select: function (event, ui) { $('#<%= hdnIdAgenteAduanal.ClientID %>').val(ui.item.id); }
    });
    $('#<%= txtParte.ClientID %>').autocomplete({
        source: function (request, response) {
            $.ajax({ url: '<%= URLSearchPartNumber %>', type: 'POST', contentType: 'application/json; charset=utf-8', dataType: 'json',
                data: JSON.stringify({ value: JSON.stringify({ Value: request.term }) }),
                success: function (data) { response($.map(data.d, function (item) { return { label: item.Value, value: item.Value, id: item.ID }; })); }
            });
        },
        select: function (event, ui) { $('#<%= hdnIdParte.ClientID %>').val(ui.item.id); }
    });
    </script>
    <asp:Label ID="lblActivo" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Active %>" /> <asp:CheckBox ID="chkActive" runat="server" />
    <asp:Label ID="lblDefault" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Default %>" /> <asp:CheckBox ID="chkDefault" runat="server" />
    <asp:Button ID="btnAplicar" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnAplicar_Click" />
    <asp:Button ID="btnBuscar" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" OnClick="btnBuscar_Click" CausesValidation="false" />
    <asp:Label ID="lblErrorConversiones" runat="server" />
    <asp:GridView ID="grdConversiones" runat="server" AutoGenerateColumns="false" OnRowDataBound="grdConversiones_RowDataBound" OnSelectedIndexChanged="grdConversiones_SelectedIndexChanged">
        <Columns>
            <asp:CommandField ShowSelectButton="true" CausesValidation="false" HeaderText="<%$ Resources:SupplyTrack, Options %>" SelectText="<%$ Resources:SupplyTrack, Select %>" />
            <asp:TemplateField Visible="false"><ItemTemplate><asp:Label ID="lblGrdIdConversion" runat="server" Text='<%# Eval("IdConversion") %>' /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, CustomsBroker %>"><ItemTemplate><asp:Label ID="lblGrdAgenteAduanal" runat="server" /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Part %>"><ItemTemplate><asp:Label ID="lblGrdParte" runat="server" /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Origin %>"><ItemTemplate><asp:Label ID="lblGrdSourceUnit" runat="server" /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Destination %>"><ItemTemplate><asp:Label ID="lblGrdTargetUnit" runat="server" /></ItemTemplate></asp:TemplateField>
            <asp:BoundField HeaderText="<%$ Resources:SupplyTrack, Factor %>" DataField="Factor" />
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Active %>"><ItemTemplate><asp:CheckBox ID="chkGrdActive" runat="server" Enabled="false" /></ItemTemplate></asp:TemplateField>
        </Columns>
    </asp:GridView>
    <uc:ModalProgress ID="ModalProgress1" runat="server" />
</asp:Content>
