<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_Fracciones" %>
<%-- Pop_Fracciones (module 07): a tariff fraction (Fraccion) and what the tariff service says of it. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <table id="tblGrdPartidas" runat="server"><tr><td></td></tr></table>
    <div id="lblTitle" runat="server"></div>
    <input type="button" id="btnClose" value="<%$ Resources:SupplyTrack, Close %>" runat="server" />
    <asp:Label ID="lblMensajes" runat="server" />
    <asp:PlaceHolder ID="phTariffAccessInfo" runat="server" />
</asp:Content>
