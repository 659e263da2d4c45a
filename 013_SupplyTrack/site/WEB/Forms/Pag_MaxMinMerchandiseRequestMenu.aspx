<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_MaxMinMerchandiseRequestMenu" %>
<%-- Pag_MaxMinMerchandiseRequestMenu (module 09): the menu of the max/min merchandise requests; its button opens the
     search (Pag_SearchMaxMinMerchandiseRequest). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Label ID="lblTitulo" runat="server" />
    <asp:Button ID="ButtonConsultar" runat="server" Text="OK" OnClick="ButtonConsultar_Click" />
</asp:Content>
