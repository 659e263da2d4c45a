<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Reports.OperacionesSinBOM" %>
<%@ Register TagPrefix="uc" TagName="ValoresTipoOperacionFilter" Src="~/WEB/UserControls/ValoresTipoOperacionFilter.ascx" %>
<%-- OperacionesSinBOM (module 06). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <%-- UNKNOWN TYPE WEB.Controls.AlternativeAbstractReport AbstractReport1 --%>
    <uc:ValoresTipoOperacionFilter ID="vtpFilter" runat="server" />
    <asp:RadioButtonList ID="rblBOM" runat="server" />
</asp:Content>
