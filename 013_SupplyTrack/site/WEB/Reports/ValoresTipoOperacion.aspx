<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Reports.ValoresTipoOperacion" %>
<%@ Register TagPrefix="uc" TagName="AbstractReport" Src="~/WEB/Controls/AbstractReport.ascx" %>
<%@ Register TagPrefix="uc" TagName="ValoresTipoOperacionFilter" Src="~/WEB/UserControls/ValoresTipoOperacionFilterMMdd.ascx" %>
<%-- ValoresTipoOperacion (module 20): customs catalogue page --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <uc:AbstractReport ID="abstractReport" runat="server" />
    <uc:ValoresTipoOperacionFilter ID="vtpFilter" runat="server" />
</asp:Content>
