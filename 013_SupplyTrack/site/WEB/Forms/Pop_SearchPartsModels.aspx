<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_SearchPartsModels" %>
<%-- Pop_SearchPartsModels (module 07): the search of parts and models (the opener gets the one picked). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h1 id="lblTitulo" runat="server"></h1>
    <asp:Label ID="lblMessages" runat="server" />
    <table id="First" runat="server"><tr><td>
    <ogrid:Grid ID="grdPartsModels" runat="server" AutoGenerateColumns="false">
      <Columns>
        <ogrid:Column Visible="false" DataField="IdCatalog" />
        <ogrid:Column DataField="NumeroCompania" HeaderText="<%$ Resources:SupplyTrack, CompanyPartNumber %>" />
        <ogrid:Column DataField="Description" HeaderText="<%$ Resources:SupplyTrack, Description %>" />
        <ogrid:Column DataField="NumeroParteProveedor" HeaderText="<%$ Resources:SupplyTrack, SupplierPartNumber %>" />
      </Columns>
    </ogrid:Grid>
    </td></tr></table>
    <table id="Second" runat="server"><tr><td>
    <ogrid:Grid ID="grdPartsModelsSuppliers" runat="server" AutoGenerateColumns="false" ClientSideEvents-OnClientSelect="onSelectedRecord">
      <Columns>
        <ogrid:Column Visible="false" DataField="IdPart" />
        <ogrid:Column Visible="false" DataField="IdSupplier" />
        <ogrid:Column DataField="NumeroCompania" HeaderText="<%$ Resources:SupplyTrack, CompanyPartNumber %>" />
        <ogrid:Column DataField="Description" HeaderText="<%$ Resources:SupplyTrack, Description %>" />
        <ogrid:Column DataField="NumeroProveedor" HeaderText="<%$ Resources:SupplyTrack, SupplierNumber %>" />
        <ogrid:Column DataField="Proveedor" HeaderText="<%$ Resources:SupplyTrack, Vendor %>" />
      </Columns>
    </ogrid:Grid>
    </td></tr></table>
    <table id="Third" runat="server"><tr><td>
    <ogrid:Grid ID="grdPartsModels2" runat="server" AutoGenerateColumns="false">
      <Columns>
        <ogrid:Column Visible="false" DataField="IdCatalog" />
        <ogrid:Column DataField="NumeroCompania" HeaderText="<%$ Resources:SupplyTrack, CompanyPartNumber %>" />
        <ogrid:Column DataField="Description" HeaderText="<%$ Resources:SupplyTrack, Description %>" />
        <ogrid:Column DataField="Tipo" HeaderText="<%$ Resources:SupplyTrack, Type %>" />
      </Columns>
      <Templates>
        <ogrid:GridTemplate ID="TypeTemplate" runat="server"><Template><%# Container.Value %></Template></ogrid:GridTemplate>
      </Templates>
    </ogrid:Grid>
    </td></tr></table>
</asp:Content>
