<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Reports.Pag_ReporteVolumetrico" %>
<%@ Register TagPrefix="uc" TagName="AbstractReport" Src="~/WEB/Controls/AbstractReport.ascx" %>
<%@ Register TagPrefix="uc" TagName="ReporteVolumetricoFilter" Src="~/WEB/Controls/ReporteVolumetricoFilter.ascx" %>
<%@ Register TagPrefix="dundcharwebc" Namespace="Dundas.Charting.WebControl" Assembly="Dundas.Charting" %>
<%-- Pag_ReporteVolumetrico (module 06): the volume of operations of a year (pedimentos by month, counted and valued,
     imports and exports) in two grids and two charts. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <uc:AbstractReport ID="AbstractReport1" runat="server" />
    <uc:ReporteVolumetricoFilter ID="RVFilter" runat="server" />
    <table id="Table1" runat="server"><tr><td>
    <asp:Label ID="lblCovesCreados" runat="server" />
    <dundcharwebc:Chart ID="Chart1" runat="server" />
    <asp:Label ID="lblFacturasProcesadas" runat="server" />
    <dundcharwebc:Chart ID="Chart2" runat="server" />
    <asp:Label ID="lblCantidadOperaciones" runat="server" />
    <asp:GridView ID="grdCantidadOperaciones" runat="server" AutoGenerateColumns="false">
        <Columns><asp:BoundField DataField="Month" HeaderText="<%$ Resources:SupplyTrack, Month %>" /><asp:BoundField DataField="Import" HeaderText="<%$ Resources:SupplyTrack, Import %>" /><asp:BoundField DataField="Export" HeaderText="<%$ Resources:SupplyTrack, Export %>" /></Columns>
    </asp:GridView>
    <asp:Label ID="lblValorOperaciones" runat="server" />
    <asp:GridView ID="grdValoresOperaciones" runat="server" AutoGenerateColumns="false">
        <Columns><asp:BoundField DataField="Month" HeaderText="<%$ Resources:SupplyTrack, Month %>" /><asp:BoundField DataField="Import" HeaderText="<%$ Resources:SupplyTrack, Import %>" /><asp:BoundField DataField="Export" HeaderText="<%$ Resources:SupplyTrack, Export %>" /></Columns>
    </asp:GridView>
    </td></tr></table>
</asp:Content>
