<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Reports.OperacionesSinBOM" %>
<%@ Register TagPrefix="uc" TagName="AlternativeAbstractReport" Src="~/WEB/Controls/AlternativeAbstractReport.ascx" %>
<%@ Register TagPrefix="uc" TagName="ValoresTipoOperacionFilter" Src="~/WEB/UserControls/ValoresTipoOperacionFilter.ascx" %>
<%-- OperacionesSinBOM (module 06). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <uc:AlternativeAbstractReport ID="AbstractReport1" runat="server" />
    <uc:ValoresTipoOperacionFilter ID="vtpFilter" runat="server" />
    BOM <asp:RadioButtonList ID="rblBOM" runat="server"><asp:ListItem Value="0" Selected="True" Text="<%$ Resources:SupplyTrack, BOMStandard %>" /><asp:ListItem Value="1" Text="<%$ Resources:SupplyTrack, BOMActual %>" /></asp:RadioButtonList>
</asp:Content>
