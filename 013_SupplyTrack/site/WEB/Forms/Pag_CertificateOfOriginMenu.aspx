<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_CertificateOfOriginMenu" %>
<%-- Pag_CertificateOfOriginMenu (module 23): the documents of origin manager's start, which opens the certificates' search. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Label ID="lblTitulo" runat="server" />
    <asp:Button ID="ButtonConsultar" Text="<%$ Resources:SupplyTrack, Query %>" runat="server" OnClick="ButtonConsultar_Click" />
</asp:Content>
