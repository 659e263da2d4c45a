<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_ExcepcionDetalles" %>
<%-- Pop_ExcepcionDetalles: the open exceptions of a pedimento the Prepedimento page authorizes (?IdPedimento=N&DocType=GALDARIO). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:GridView ID="grdExceptions" runat="server" AutoGenerateColumns="false">
        <Columns>
            <asp:BoundField DataField="IdException" />
            <asp:BoundField DataField="Fecha" />
            <asp:BoundField DataField="Description" />
            <asp:BoundField DataField="Observaciones" />
            <asp:BoundField DataField="Status" />
            <asp:BoundField DataField="Login" />
        </Columns>
    </asp:GridView>
</asp:Content>
