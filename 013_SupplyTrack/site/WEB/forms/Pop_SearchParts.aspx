<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_SearchParts" %>
<%-- Pop_SearchParts (module 07): the search of parts (the opener gets the one picked). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <h1 id="lblTitulo" runat="server"></h1>
    <asp:Label ID="lblMessages" runat="server" />
    <table id="First" runat="server"><tr><td>
    <ogrid:Grid ID="grdParts" runat="server" AutoGenerateColumns="false">
      <Columns>
        <ogrid:Column DataField="IdCatalog" />
        <ogrid:Column DataField="NumeroCompania" />
        <ogrid:Column DataField="Description" />
        <ogrid:Column DataField="NumeroParteProveedor" />
      </Columns>
    </ogrid:Grid>
    </td></tr></table>
    <table id="Second" runat="server"><tr><td>
    <ogrid:Grid ID="grdPartsSuppliers" runat="server" AutoGenerateColumns="false">
      <Columns>
        <ogrid:Column DataField="IdParte" />
        <ogrid:Column DataField="IdProveedor" />
        <ogrid:Column DataField="NumeroCompania" />
        <ogrid:Column DataField="Description" />
        <ogrid:Column DataField="NumeroProveedor" />
        <ogrid:Column DataField="Proveedor" />
      </Columns>
    </ogrid:Grid>
    </td></tr></table>
    <table id="Third" runat="server"><tr><td>
    <ogrid:Grid ID="grdParts2" runat="server" AutoGenerateColumns="false">
      <Columns>
        <ogrid:Column DataField="IdCatalog" />
        <ogrid:Column DataField="NumeroCompania" />
        <ogrid:Column DataField="Description" />
        <ogrid:Column DataField="FraccionMX" />
        <ogrid:Column DataField="proveedor" />
        <ogrid:Column DataField="numeroParteProveedor" />
        <ogrid:Column DataField="Hazmat" />
      </Columns>
      <Templates>
        <ogrid:GridTemplate ID="Hazmat" runat="server"><Template><%# Container.Value %></Template></ogrid:GridTemplate>
      </Templates>
    </ogrid:Grid>
    </td></tr></table>
    <table id="tblPartService" runat="server"><tr><td>
    <ogrid:Grid ID="grdPartsAndServices" runat="server" AutoGenerateColumns="false">
      <Columns>
        <ogrid:Column DataField="IdCatalog" />
        <ogrid:Column DataField="NumeroCompania" />
        <ogrid:Column DataField="Description" />
      </Columns>
    </ogrid:Grid>
    </td></tr></table>
    <table id="fourth" runat="server"><tr><td>
    <ogrid:Grid ID="grdParts4" runat="server" AutoGenerateColumns="false">
      <Columns>
        <ogrid:Column DataField="IdCatalog" />
        <ogrid:Column DataField="NumeroCompania" />
        <ogrid:Column DataField="Description" />
        <ogrid:Column DataField="NumeroParteProveedor" />
      </Columns>
    </ogrid:Grid>
    </td></tr></table>
</asp:Content>
