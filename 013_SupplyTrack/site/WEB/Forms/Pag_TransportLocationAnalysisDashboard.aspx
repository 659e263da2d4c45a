<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_TransportLocationAnalysisDashboard" %>
<%@ Register TagPrefix="dundcharwebc" Namespace="Dundas.Charting.WebControl" Assembly="Dundas.Charting" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchEntity" Src="~/WEB/UserControls/SupplyTrackSearchEntity.ascx" %>
<%-- Pag_TransportLocationAnalysisDashboard (module 02): the freight of the company's location 1 in a month
     (ST_TransportAccumulated) by week (billed, quoted, overcharges), and in the year by carrier and month; btnUpdate
     (no field in the code: its handler btnUpdate_Click) reads the month, year and type of load again. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TransportSupplier %>" /> <uc:SupplyTrackSearchEntity ID="seTransportSupplier" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Months %>" /> <asp:DropDownList ID="ddlMonths" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Year %>" /> <asp:TextBox ID="txtYear" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, OperationType %>" /> <asp:RadioButtonList ID="rblOperationType" runat="server" AppendDataBoundItems="true" DataTextField="Name" DataValueField="IdCatalog" RepeatDirection="Horizontal">
        <asp:ListItem Value="-1" Selected="True" Text="<%$ Resources:SupplyTrack, All %>" />
    </asp:RadioButtonList>
    <asp:Button ID="btnUpdate" runat="server" Text="OK" OnClick="btnUpdate_Click" />
    <asp:GridView ID="grdFreightExpenses" runat="server" AutoGenerateColumns="false" OnRowDataBound="grdFreightExpenses_RowDataBound">
        <Columns>
            <asp:BoundField DataField="Date" DataFormatString="{0:d}" HeaderText="<%$ Resources:SupplyTrack, Date %>" />
            <asp:BoundField DataField="EstimatedTotal" DataFormatString="{0:N3}" HeaderText="<%$ Resources:SupplyTrack, EstimatedTotal %>" />
            <asp:BoundField DataField="Overcharges" DataFormatString="{0:N3}" HeaderText="<%$ Resources:SupplyTrack, Overcharges %>" />
            <asp:BoundField DataField="Total" DataFormatString="{0:N3}" HeaderText="<%$ Resources:SupplyTrack, Total %>" />
        </Columns>
    </asp:GridView>
    <asp:Label ID="lblEstimatedTotal" runat="server" /> <asp:Label ID="lblOverchargesTotal" runat="server" /> <asp:Label ID="lblTotal" runat="server" />
    <dundcharwebc:Chart ID="crtFreightExpenses" runat="server" />
    <dundcharwebc:Chart ID="crtOvercharges" runat="server" />
    <asp:Panel ID="pnlGrdGeneralContainer" runat="server">
        <asp:Panel ID="pnlGrdHdr1" runat="server"><table><tr><td id="tdGrdHdr1Center" runat="server"></td></tr></table></asp:Panel>
        <asp:Panel ID="pnlGrdHdr2" runat="server"><asp:Table ID="tblGrdCarrierAnalysisDetailHeader" runat="server"><asp:TableRow /></asp:Table></asp:Panel>
        <asp:Panel ID="pnlGrdCnt" runat="server">
            <table><tr>
                <td><asp:GridView ID="grdCarrierAnalysisDetail" runat="server" AutoGenerateColumns="false" ShowHeader="false" /></td>
                <td><asp:GridView ID="grdCarrierAnalysisTotals" runat="server" AutoGenerateColumns="false"><Columns><asp:BoundField DataField="TransportSupplierName" HeaderText="<%$ Resources:SupplyTrack, Carrier %>" /><asp:BoundField DataField="CarrierTotal" DataFormatString="{0:N3}" HeaderText="<%$ Resources:SupplyTrack, Total %>" /><asp:BoundField DataField="CarrierFillRate" HeaderText="<%$ Resources:SupplyTrack, FillRate %>" /><asp:BoundField DataField="CarrierTTEffectiveness" HeaderText="<%$ Resources:SupplyTrack, TransitTimeEffectiveness %>" /></Columns></asp:GridView></td>
            </tr></table>
        </asp:Panel>
        <asp:Panel ID="pnlGrdFtr" runat="server"><asp:Table ID="tblGrdCarrierAnalysisDetailFooter" runat="server"><asp:TableRow /></asp:Table></asp:Panel>
    </asp:Panel>
    <dundcharwebc:Chart ID="crtCarrierPerformance" runat="server" />
</asp:Content>
