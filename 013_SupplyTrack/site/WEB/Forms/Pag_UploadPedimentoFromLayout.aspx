<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_UploadPedimentoFromLayout" %>
<%-- Pag_UploadPedimentoFromLayout (module 03). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Label ID="lblTitle" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, File %>" /> <asp:FileUpload ID="uplFile" runat="server" />
    <asp:RequiredFieldValidator ID="rfvuplFile" runat="server" ControlToValidate="uplFile" Text="*" />
    <asp:Label ID="lblMessage" runat="server" />
    <asp:Button ID="btnUpload" Text="<%$ Resources:SupplyTrack, Upload %>" runat="server" OnClick="btnUpload_Click" />
    <asp:Label ID="lblCount" runat="server" />
    <asp:Label ID="lblUpdated" runat="server" />
    <asp:Label ID="lblViewUpdated" runat="server" />
    <asp:HyperLink ID="hlViewUpdated" runat="server" Text="<%$ Resources:SupplyTrack, ClickHere %>" />
</asp:Content>
