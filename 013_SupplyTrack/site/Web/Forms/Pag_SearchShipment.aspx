<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_SearchShipment" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackAutocompleteAdd" Src="~/WEB/UserControls/SupplyTrackAutocompleteAdd.ascx" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<%@ Register TagPrefix="uc" TagName="ModalProgress" Src="~/WEB/Sections/ModalProgress.ascx" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <div id="lblTitulo" runat="server"></div>
    <asp:Button ID="btnNew" Text="<%$ Resources:SupplyTrack, New %>" runat="server" />
    <asp:Button ID="btnClearFields" Text="<%$ Resources:SupplyTrack, ClearFields %>" runat="server" OnClick="btnClearFields_Click" />
    <asp:UpdatePanel ID="udpGeneral" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblShipmentNumber" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ShipmentNumber %>" /> <asp:TextBox ID="txtShipmentNumber" runat="server" />
    <asp:Label ID="lblEntryNumber_ITN" runat="server" />
    <asp:TextBox ID="txtEntryNumber_ITN" runat="server" />
    <asp:Label ID="lblShipmentsStatus" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ShipmentsStatus %>" /> <asp:DropDownList ID="ddlShipmentsStatus" runat="server" />
    <asp:Label ID="lblInvoiceNumber" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InvoiceNumber %>" /> <asp:TextBox ID="txtInvoiceNumber" runat="server" />
    <asp:Label ID="lblNumeroPedimento" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, NumberPedimento %>" /> <asp:TextBox ID="txtNumeroPedimento" runat="server" />
    <asp:Label ID="lblPartIINumber" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PartIINumber %>" /> <asp:TextBox ID="txtPartIINumber" runat="server" />
    <asp:Label ID="lblVehicleInfo" runat="server" />
    <asp:Label ID="lblPlateNumber" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PlateNumber %>" /> <asp:TextBox ID="txtPlateNumber" runat="server" />
    <asp:Label ID="lblModel" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Model %>" /> <asp:TextBox ID="txtModel" runat="server" />
    <asp:Label ID="lblSerialNumber" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SerialNumber %>" /> <asp:TextBox ID="txtSerialNumber" runat="server" />
    <asp:Label ID="lblEquipmentType" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EquipmentType %>" /> <asp:DropDownList ID="ddlEquipmentType" runat="server" />
    <asp:Label ID="lblContainerNumber" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ContainerNumber %>" /> <asp:TextBox ID="txtContainerNumber" runat="server" />
    <asp:Label ID="lblCarrier" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Carrier %>" /> <uc:SupplyTrackAutocompleteAdd ID="txtCarrier" runat="server" WebServiceType="Carrier" />
    <asp:Label ID="lblTransportIdentifier" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TransportIdentifier %>" /> <asp:TextBox ID="txtTransportIdentifier" runat="server" />
    <asp:Label ID="lblCountryOrigin" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CountryOrigin %>" /> <asp:DropDownList ID="ddlCountryOrigin" runat="server" />
    <asp:Label ID="Label1" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Comments %>" /> <asp:TextBox ID="txtBoxComentarios" runat="server" />
    <asp:Button ID="btnSearch" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" OnClick="btnSearch_Click" />
    <asp:Label ID="lblMessages" runat="server" />
    <obougrid:Grid ID="grdPartialShipment" runat="server" AutoGenerateColumns="false" AutoPostBackOnSelect="true" OnSelect="grdPartialShipment_Select">
      <Columns>
        <obougrid:Column Visible="false" DataField="IdPartialShipment"><TemplateSettings TemplateId="IdPartialShipment" /></obougrid:Column>
        <obougrid:Column DataField="ShipmentNumber" HeaderText="<%$ Resources:SupplyTrack, ShipmentNumber %>" />
        <obougrid:Column DataField="PlateNumber" HeaderText="<%$ Resources:SupplyTrack, PlateNumber %>" />
        <obougrid:Column DataField="Containers" HeaderText="<%$ Resources:SupplyTrack, Containers %>" />
        <obougrid:Column DataField="IdentificadorTransporte" HeaderText="<%$ Resources:SupplyTrack, TransportIdentifier %>" />
        <obougrid:Column DataField="EntryNumber" HeaderText="<%$ Resources:SupplyTrack, EntryNumber %>" />
        <obougrid:Column DataField="ITN" HeaderText="<%$ Resources:SupplyTrack, ITN %>" />
      </Columns>
      <Templates>
        <obougrid:GridTemplate ID="IdPartialShipment" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
      </Templates>
    </obougrid:Grid>
    <uc:ModalProgress ID="ModalProgress1" runat="server" />
</asp:Content>
