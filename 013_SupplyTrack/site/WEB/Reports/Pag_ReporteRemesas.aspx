<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Reports.Pag_ReporteRemesas" %>
<%@ Register TagPrefix="uc" TagName="AbstractReport" Src="~/WEB/Controls/AbstractReport.ascx" %>
<%@ Register TagPrefix="uc" TagName="ReporteRemesasFiltros" Src="~/WEB/UserControls/ReporteRemesasFiltros.ascx" %>
<%@ Register TagPrefix="dundcharwebc" Namespace="Dundas.Charting.WebControl" Assembly="Dundas.Charting" %>
<%-- Pag_ReporteRemesas (module 03). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <uc:AbstractReport ID="AbstractReport1" runat="server" />
    <uc:ReporteRemesasFiltros ID="RVFilter" runat="server" />
    <asp:GridView ID="grdRemesas" runat="server" AutoGenerateColumns="true" />
    <dundcharwebc:Chart ID="Chart1" runat="server" />
</asp:Content>
