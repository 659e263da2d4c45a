<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.Formas.ConsultarOrigenesDestinos" %>
<%-- ConsultarOrigenesDestinos (module 21). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <input type="button" id="btnNuevo" runat="server" />
    <asp:Label ID="lblMensajes" runat="server" />
    <table id="EncabezadoGrid" runat="server"><tr><td></td></tr></table>
    <asp:DataGrid ID="grdOrigenesDestinos" runat="server" OnSelectedIndexChanged="grdOrigenesDestinos_SelectedIndexChanged" AutoGenerateColumns="false">
        <Columns>
            <asp:BoundColumn />
            <asp:BoundColumn />
            <asp:BoundColumn />
            <asp:BoundColumn />
            <asp:ButtonColumn CommandName="Select" />
            <asp:BoundColumn />
            <asp:BoundColumn />
            <asp:BoundColumn />
        </Columns>
    </asp:DataGrid>
    <asp:CustomValidator ID="cust" runat="server" />
</asp:Content>
