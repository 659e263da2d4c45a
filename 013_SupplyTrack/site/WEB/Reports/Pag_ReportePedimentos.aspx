<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Reports.Pag_ReportePedimentos" %>
<%@ Register TagPrefix="uc" TagName="AbstractReport" Src="~/WEB/Controls/AbstractReport.ascx" %>
<%@ Register TagPrefix="uc" TagName="ReportePedimentosFilter" Src="~/WEB/UserControls/ReportePedimentosFilter.ascx" %>
<%@ Register TagPrefix="dundcharwebc" Namespace="Dundas.Charting.WebControl" Assembly="Dundas.Charting" %>
<%-- Pag_ReportePedimentos (module 03). --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <uc:AbstractReport ID="AbstractReport1" runat="server" />
    <uc:ReportePedimentosFilter ID="RPFilter" runat="server" />
    <table id="Table1" runat="server"><tr><td></td></tr></table>
    <dundcharwebc:Chart ID="Chart1" runat="server"><ChartAreas><dundcharwebc:ChartArea Name="Default" /></ChartAreas></dundcharwebc:Chart>
    <dundcharwebc:Chart ID="Chart2" runat="server"><ChartAreas><dundcharwebc:ChartArea Name="Default" /></ChartAreas></dundcharwebc:Chart>
    <dundcharwebc:Chart ID="Chart3" runat="server"><ChartAreas><dundcharwebc:ChartArea Name="Default" /></ChartAreas></dundcharwebc:Chart>
    <dundcharwebc:Chart ID="Chart4" runat="server"><ChartAreas><dundcharwebc:ChartArea Name="Default" /></ChartAreas></dundcharwebc:Chart>
    <asp:GridView ID="grdPedimentosReport" runat="server" AutoGenerateColumns="true" AllowPaging="true" PageSize="20" OnPageIndexChanging="GridOnPageIndexChanging" />
</asp:Content>
