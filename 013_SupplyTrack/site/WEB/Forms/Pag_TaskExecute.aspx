<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_TaskExecute" %>
<%-- Pag_TaskExecute (module 18) --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Label ID="lblInfo" runat="server" />
    <asp:Literal ID="output" runat="server" />
</asp:Content>
