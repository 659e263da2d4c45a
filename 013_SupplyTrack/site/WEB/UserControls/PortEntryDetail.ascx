<%-- A port entry's package line (SupplyTrack.WEB.UserControls.PortEntryDetail): packing type, gross weight in kg or lb,
     quantity, storage location and marks; Pop_AddEntryDetail fills the lists and reads the fields --%>
<%@ Control Language="C#" AutoEventWireup="true" Inherits="SupplyTrack.WEB.UserControls.PortEntryDetail" %>
<table>
    <tr><td><asp:Label ID="lblTipoEmpaque" Text="<%$ Resources:SupplyTrack, PackageType %>" runat="server" /></td>
        <td><asp:DropDownList ID="ddlTipoEmpaque" runat="server" />
            <asp:RequiredFieldValidator ID="ReqTipoEmpaque" runat="server" ControlToValidate="ddlTipoEmpaque" InitialValue="-1" Text="*" /></td></tr>
    <tr><td><asp:Label ID="lblPesoBruto" Text="<%$ Resources:SupplyTrack, GrosssWeight %>" runat="server" /></td>
        <td><asp:TextBox ID="txtPesoBruto" runat="server" />
            <input type="radio" id="rdbKilos" name="PesoBruto" runat="server" checked="true" /> <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Kilograms %>" />
            <input type="radio" id="rdbLibras" name="PesoBruto" runat="server" /> <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Pounds %>" /></td></tr>
    <tr><td><asp:Label ID="lblCantidad" Text="<%$ Resources:SupplyTrack, Quantity %>" runat="server" /></td>
        <td><asp:TextBox ID="txtCantidad" runat="server" />
            <asp:RegularExpressionValidator ID="RegCantidad" runat="server" ControlToValidate="txtCantidad" ValidationExpression="^\d+$" Text="*" />
            <asp:RequiredFieldValidator ID="rfvRegCantidad" runat="server" ControlToValidate="txtCantidad" Text="*" /></td></tr>
    <tr><td><asp:Label ID="lblLocAlmacen" Text="<%$ Resources:SupplyTrack, WarehouseLocation %>" runat="server" /></td>
        <td><asp:DropDownList ID="ddlLocAlmacen" runat="server" />
            <asp:RequiredFieldValidator ID="ReqLocAlmacen" runat="server" ControlToValidate="ddlLocAlmacen" InitialValue="-1" Text="*" /></td></tr>
    <tr><td><asp:Label ID="lblMarcas" Text="<%$ Resources:SupplyTrack, Marcas %>" runat="server" /></td>
        <td><asp:TextBox ID="txtMarcas" runat="server" /></td></tr>
</table>
