<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_SearchModels" %>
<%-- Pop_SearchModels (module 07): the search of models (the opener gets the one picked). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <table id="tblModels" runat="server"><tr><td></td></tr></table>
    <h1 id="lblTitulo" runat="server"></h1>
    <asp:Label ID="lblMessages" runat="server" />
    <table id="First" runat="server"><tr><td>
    <ogrid:Grid ID="grdModels" runat="server" AutoGenerateColumns="false">
      <Columns>
        <ogrid:Column DataField="IdCatalog" />
        <ogrid:Column DataField="NumeroCompania" />
        <ogrid:Column DataField="Description" />
        <ogrid:Column DataField="NumeroModeloCliente" />
      </Columns>
    </ogrid:Grid>
    </td></tr></table>
    <table id="Second" runat="server"><tr><td>
    <ogrid:Grid ID="grdModelCustomers" runat="server" AutoGenerateColumns="false">
      <Columns>
        <ogrid:Column DataField="IdParte" />
        <ogrid:Column DataField="IdCliente" />
        <ogrid:Column DataField="NumeroCompania" />
        <ogrid:Column DataField="Description" />
        <ogrid:Column DataField="NumeroCliente" />
        <ogrid:Column DataField="Cliente" />
      </Columns>
    </ogrid:Grid>
    </td></tr></table>
    <table id="Third" runat="server"><tr><td>
    <ogrid:Grid ID="grdModels2" runat="server" AutoGenerateColumns="false">
      <Columns>
        <ogrid:Column DataField="IdCatalog" />
        <ogrid:Column DataField="NumeroCompania" />
        <ogrid:Column DataField="Description" />
        <ogrid:Column DataField="FraccionMX" />
        <ogrid:Column DataField="proveedor" />
        <ogrid:Column DataField="numeroModeloCliente" />
        <ogrid:Column DataField="Hazmat" />
      </Columns>
      <Templates>
        <ogrid:GridTemplate ID="Hazmat" runat="server"><Template><%# Container.Value %></Template></ogrid:GridTemplate>
      </Templates>
    </ogrid:Grid>
    </td></tr></table>
</asp:Content>
