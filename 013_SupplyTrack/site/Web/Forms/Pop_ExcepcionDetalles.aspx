<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_ExcepcionDetalles" %>
<%-- Pop_ExcepcionDetalles: the open exceptions of a pedimento the Prepedimento page authorizes (?IdPedimento=N&DocType=GALDARIO). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:GridView ID="grdExceptions" runat="server" AutoGenerateColumns="false">
        <Columns>
            <asp:BoundField Visible="false" DataField="IdException" />
            <asp:BoundField DataField="Fecha" HeaderText="<%$ Resources:SupplyTrack, Date %>" />
            <asp:BoundField DataField="Description" HeaderText="<%$ Resources:SupplyTrack, Description %>" />
            <asp:BoundField DataField="Observaciones" HeaderText="<%$ Resources:SupplyTrack, Observations %>" />
            <asp:BoundField DataField="Status" HeaderText="<%$ Resources:SupplyTrack, Status %>" />
            <asp:BoundField DataField="Login" HeaderText="<%$ Resources:SupplyTrack, User %>" />
        </Columns>
    </asp:GridView>
</asp:Content>
