<%-- The shipment's equipment from the port of destination on (SupplyTrack.WEB.Controls.ShipmentTraficoEquipment) on Pag_Shipment: transhipment and the equipment list (grdEquipment) --%>
<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.Controls.ShipmentTraficoEquipment" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackAutocompleteAdd" Src="~/WEB/UserControls/SupplyTrackAutocompleteAdd.ascx" %>
<%@ Register TagPrefix="uc" TagName="VisorImagenes" Src="~/WEB/UserControls/VisorImagenes.ascx" %>
<%@ Register TagPrefix="dramwind" Namespace="DrameTec.Window" Assembly="DrameTec" %>
<asp:UpdatePanel ID="updEquipment" runat="server" UpdateMode="Conditional"><ContentTemplate>
    <asp:HiddenField ID="hdnIdSTE" runat="server" />
    <asp:HiddenField ID="hdnAltura" runat="server" Value="115" />
    <table><tr id="trTransbordoEquipment" runat="server"><td></td></tr></table>
    <asp:Label ID="lblTransbordo" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Transhipment %>" /> <asp:RadioButtonList ID="rblTransbordoEquipment" runat="server" RepeatDirection="Horizontal" AutoPostBack="true" OnSelectedIndexChanged="rblTransbordoEquipment_OnSelectedIndexChanged"><asp:ListItem Value="Y" Text="<%$ Resources:SupplyTrack, Yes %>" /><asp:ListItem Value="N" Selected="True" Text="<%$ Resources:SupplyTrack, No %>" /></asp:RadioButtonList>
    <table id="tblEquipment" runat="server"><tr><td></td></tr></table>
    <asp:Label ID="lblCargoType" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CargoType %>" /> <asp:DropDownList ID="ddlCargoType" runat="server" />
    <asp:Label ID="lblEquipmentType" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EquipmentType %>" /> <uc:SupplyTrackAutocompleteAdd ID="txtEquipmentType" runat="server" OnSelect="ddlEquipmentType_OnSelectedIndexChanged" WebServiceType="Equipment" />
    <asp:Label ID="lblEquipmentNumber" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EquipmentNumber %>" /> <asp:TextBox ID="txtEquipmentNumber" runat="server" />
    <asp:RequiredFieldValidator ID="rfvTxtEquipmentNumber" runat="server" ValidationGroup="Equipment" ControlToValidate="txtEquipmentNumber" Text="*" />
    <asp:Label ID="lblBoxType" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, BoxType %>" /> <asp:DropDownList ID="ddlBoxType" runat="server" />
    <asp:Label ID="lblErrorEquipment" runat="server" />
    <table><tr id="trImageViewerE" runat="server"><td></td></tr></table>
</ContentTemplate></asp:UpdatePanel>
<asp:UpdatePanel ID="updVisorEquipment" runat="server" UpdateMode="Conditional"><ContentTemplate>
    <asp:PlaceHolder ID="PlaceHolderEquipment" runat="server" />
    <uc:VisorImagenes ID="ImageViewerEquipment" runat="server" />
    <input type="button" id="btnImage" value="<%$ Resources:SupplyTrack, Image %>" runat="server" />
    <table id="tblApplyEquip" runat="server"><tr><td></td></tr></table>
    <asp:Button ID="btnApplyEquipment" Text="<%$ Resources:SupplyTrack, ApplyEquipment %>" runat="server" ValidationGroup="Equipment" OnClick="btnApplyEquipment_OnClick" />
    <div id="br1E" runat="server"></div>
</ContentTemplate></asp:UpdatePanel>
<asp:UpdatePanel ID="UpdatePanel1" runat="server" UpdateMode="Conditional"><ContentTemplate>
    <asp:GridView ID="grdEquipment" runat="server" AutoGenerateColumns="false" DataKeyNames="IdShipmentEquipment" OnRowDeleting="grdEquipment_RowDeleting" OnRowCommand="grdEquipment_RowCommand" OnRowDataBound="grdEquipment_RowDataBound">
        <Columns>
            <asp:ButtonField CommandName="Select" Text="&raquo;" HeaderText="<%$ Resources:SupplyTrack, Select %>" />
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Delete %>"><ItemTemplate><asp:Button ID="btnDeleteEquipment" Text="<%$ Resources:SupplyTrack, DeleteEquipment %>" runat="server" CommandName="ParaEliminar" CommandArgument='<%# Eval("IdShipmentEquipment") %>' OnClick="btnDeleteEquipment_Click" CausesValidation="false" /></ItemTemplate></asp:TemplateField>
            <asp:BoundField DataField="EquipmentNumber" HeaderText="<%$ Resources:SupplyTrack, EquipmentNumber %>" />
            <asp:BoundField DataField="EquipmentType" HeaderText="<%$ Resources:SupplyTrack, EquipmentType %>" />
            <asp:BoundField DataField="CargoType" HeaderText="<%$ Resources:SupplyTrack, CargoType %>" />
            <asp:BoundField DataField="BoxType" HeaderText="<%$ Resources:SupplyTrack, BoxType %>" />
        </Columns>
    </asp:GridView>
</ContentTemplate><Triggers><asp:AsyncPostBackTrigger ControlID="btnApplyEquipment" EventName="Click" /><asp:AsyncPostBackTrigger ControlID="btnCancel" EventName="Click" /><asp:AsyncPostBackTrigger ControlID="btnContinue" EventName="Click" /><asp:AsyncPostBackTrigger ControlID="rblTransbordoEquipment" EventName="SelectedIndexChanged" /></Triggers></asp:UpdatePanel>
<asp:UpdatePanel ID="UpdConfirmaEliminacion" runat="server" UpdateMode="Conditional"><ContentTemplate>
    <dramwind:Dialog ID="dlgConfirmarEliminar" runat="server">
        <asp:Button ID="btnCancel" Text="<%$ Resources:SupplyTrack, Cancel %>" runat="server" OnClick="btnCancel_Click" />
        <asp:Button ID="btnContinue" Text="<%$ Resources:SupplyTrack, Continue %>" runat="server" OnClick="btnContinue_Click" />
    </dramwind:Dialog>
</ContentTemplate><Triggers><asp:AsyncPostBackTrigger ControlID="grdEquipment" EventName="RowCommand" /></Triggers></asp:UpdatePanel>
