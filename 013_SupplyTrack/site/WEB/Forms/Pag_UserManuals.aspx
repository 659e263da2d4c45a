<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_UserManuals" %>
<%-- Pag_UserManuals (module 02): the user manuals page; its code only declares btnTest. The manual opens in
     Pop_ViewManual (the basic manual is IdManual=1). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Button ID="btnTest" Text="<%$ Resources:SupplyTrack, Test %>" runat="server" OnClientClick="window.open('Pop_ViewManual.aspx?IdManual=1'); return false;" />
</asp:Content>
