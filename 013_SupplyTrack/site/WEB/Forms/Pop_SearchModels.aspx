<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_SearchModels" %>
<%-- Pop_SearchModels (module 07): the search of models (the opener gets the one picked). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <table id="tblModels" runat="server"><tr><td></td></tr></table>
    <h1 id="lblTitulo" runat="server"></h1>
    <asp:Label ID="lblMessages" runat="server" />
    <table id="First" runat="server"><tr><td>
    <ogrid:Grid ID="grdModels" runat="server" AutoGenerateColumns="false">
      <Columns>
        <ogrid:Column Visible="false" DataField="IdCatalog" />
        <ogrid:Column DataField="NumeroCompania" HeaderText="<%$ Resources:SupplyTrack, CompanyPartNumber %>" />
        <ogrid:Column DataField="Description" HeaderText="<%$ Resources:SupplyTrack, Description %>" />
        <ogrid:Column DataField="NumeroModeloCliente" HeaderText="<%$ Resources:SupplyTrack, ModelCustomerNumber %>" />
      </Columns>
    </ogrid:Grid>
    </td></tr></table>
    <table id="Second" runat="server"><tr><td>
    <ogrid:Grid ID="grdModelCustomers" runat="server" AutoGenerateColumns="false" ClientSideEvents-OnClientSelect="onSelectedRecord">
      <Columns>
        <ogrid:Column Visible="false" DataField="IdModel" />
        <ogrid:Column Visible="false" DataField="IdCustomer" />
        <ogrid:Column DataField="NumberModel" HeaderText="<%$ Resources:SupplyTrack, CompanyPartNumber %>" />
        <ogrid:Column DataField="DescriptionModel" HeaderText="<%$ Resources:SupplyTrack, Description %>" />
        <ogrid:Column DataField="NumberCustomer" HeaderText="<%$ Resources:SupplyTrack, CustomerNumber %>" />
        <ogrid:Column DataField="Customer" HeaderText="<%$ Resources:SupplyTrack, Client %>" />
      </Columns>
    </ogrid:Grid>
    </td></tr></table>
    <table id="Third" runat="server"><tr><td>
    <ogrid:Grid ID="grdModels2" runat="server" AutoGenerateColumns="false" ClientSideEvents-OnClientSelect="onSelectRecordGridObout">
      <Columns>
        <ogrid:Column Visible="false" DataField="IdCatalog" />
        <ogrid:Column DataField="NumeroCompania" HeaderText="<%$ Resources:SupplyTrack, CompanyPartNumber %>" />
        <ogrid:Column DataField="Description" HeaderText="<%$ Resources:SupplyTrack, Description %>" />
        <ogrid:Column DataField="FraccionMX" HeaderText="<%$ Resources:SupplyTrack, FraccionMX %>" />
        <ogrid:Column DataField="proveedor" HeaderText="<%$ Resources:SupplyTrack, Vendor %>" />
        <ogrid:Column DataField="numeroModeloCliente" HeaderText="<%$ Resources:SupplyTrack, ModelCustomerNumber %>" />
        <ogrid:Column DataField="Hazmat" HeaderText="<%$ Resources:SupplyTrack, Hazmat %>" />
      </Columns>
      <Templates>
        <ogrid:GridTemplate ID="Hazmat" runat="server"><Template><%# Container.Value %></Template></ogrid:GridTemplate>
      </Templates>
    </ogrid:Grid>
    </td></tr></table>
</asp:Content>
