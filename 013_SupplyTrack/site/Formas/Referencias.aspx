<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.Formas.Referencias" %>
<%-- Referencias (module 21). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:DataGrid ID="grdReferencia" runat="server" OnSelectedIndexChanged="grdReferencia_SelectedIndexChanged" />
    <asp:DataGrid ID="grdDocumentosTransporte" runat="server" OnSelectedIndexChanged="grdDocumentosTransporte_SelectedIndexChanged" />
    <asp:CustomValidator ID="cust" runat="server" />
    <asp:ValidationSummary ID="ValidationSummary" runat="server" />
</asp:Content>
