<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_SearchParts" %>
<%-- Pop_SearchParts (module 07): the search of parts (the opener gets the one picked). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h1 id="lblTitulo" runat="server"></h1>
    <asp:Label ID="lblMessages" runat="server" />
    <table id="First" runat="server"><tr><td>
    <ogrid:Grid ID="grdParts" runat="server" AutoGenerateColumns="false">
      <Columns>
        <ogrid:Column Visible="false" DataField="IdCatalog" />
        <ogrid:Column DataField="NumeroCompania" HeaderText="<%$ Resources:SupplyTrack, CompanyPartNumber %>" />
        <ogrid:Column DataField="Description" HeaderText="<%$ Resources:SupplyTrack, Description %>" />
        <ogrid:Column DataField="NumeroParteProveedor" HeaderText="<%$ Resources:SupplyTrack, SupplierPartNumber %>" />
      </Columns>
    </ogrid:Grid>
    </td></tr></table>
    <table id="Second" runat="server"><tr><td>
    <ogrid:Grid ID="grdPartsSuppliers" runat="server" AutoGenerateColumns="false" ClientSideEvents-OnClientSelect="onSelectedRecord">
      <Columns>
        <ogrid:Column Visible="false" DataField="IdPart" />
        <ogrid:Column Visible="false" DataField="IdSupplier" />
        <ogrid:Column DataField="NumberPart" HeaderText="<%$ Resources:SupplyTrack, CompanyPartNumber %>" />
        <ogrid:Column DataField="DescriptionPart" HeaderText="<%$ Resources:SupplyTrack, Description %>" />
        <ogrid:Column DataField="NumberSupplier" HeaderText="<%$ Resources:SupplyTrack, SupplierNumber %>" />
        <ogrid:Column DataField="Supplier" HeaderText="<%$ Resources:SupplyTrack, Vendor %>" />
      </Columns>
    </ogrid:Grid>
    </td></tr></table>
    <table id="Third" runat="server"><tr><td>
    <ogrid:Grid ID="grdParts2" runat="server" AutoGenerateColumns="false">
      <Columns>
        <ogrid:Column Visible="false" DataField="IdCatalog" />
        <ogrid:Column DataField="NumeroCompania" HeaderText="<%$ Resources:SupplyTrack, CompanyPartNumber %>" />
        <ogrid:Column DataField="Description" HeaderText="<%$ Resources:SupplyTrack, Description %>" />
        <ogrid:Column DataField="FraccionMX" HeaderText="<%$ Resources:SupplyTrack, FraccionMX %>" />
        <ogrid:Column DataField="proveedor" HeaderText="<%$ Resources:SupplyTrack, Vendor %>" />
        <ogrid:Column DataField="numeroParteProveedor" />
        <ogrid:Column DataField="Hazmat" HeaderText="<%$ Resources:SupplyTrack, Hazmat %>" />
      </Columns>
      <Templates>
        <ogrid:GridTemplate ID="Hazmat" runat="server"><Template><%# Container.Value %></Template></ogrid:GridTemplate>
      </Templates>
    </ogrid:Grid>
    </td></tr></table>
    <table id="tblPartService" runat="server"><tr><td>
    <ogrid:Grid ID="grdPartsAndServices" runat="server" AutoGenerateColumns="false">
      <Columns>
        <ogrid:Column Visible="false" DataField="IdCatalog" />
        <ogrid:Column DataField="NumeroCompania" HeaderText="<%$ Resources:SupplyTrack, CompanyPartNumber %>" />
        <ogrid:Column DataField="Description" HeaderText="<%$ Resources:SupplyTrack, Description %>" />
      </Columns>
    </ogrid:Grid>
    </td></tr></table>
    <table id="fourth" runat="server"><tr><td>
    <ogrid:Grid ID="grdParts4" runat="server" AutoGenerateColumns="false">
      <Columns>
        <ogrid:Column Visible="false" DataField="IdCatalog" />
        <ogrid:Column DataField="NumeroCompania" HeaderText="<%$ Resources:SupplyTrack, CompanyPartNumber %>" />
        <ogrid:Column DataField="Description" HeaderText="<%$ Resources:SupplyTrack, Description %>" />
        <ogrid:Column DataField="NumeroParteProveedor" HeaderText="<%$ Resources:SupplyTrack, SupplierPartNumber %>" />
      </Columns>
    </ogrid:Grid>
    </td></tr></table>
</asp:Content>
