<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_CarrierAnalysisDashboard" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchEntity" Src="~/WEB/UserControls/SupplyTrackSearchEntity.ascx" %>
<%@ Register TagPrefix="dundcharwebc" Namespace="Dundas.Charting.WebControl" Assembly="Dundas.Charting" %>
<%-- Pag_CarrierAnalysisDashboard (module 02): a carrier's freight (ST_TransportAccumulated) in a month, by week
     (billed, quoted, overcharges), and in the year by route and equipment. The months' list starts with an empty item:
     the code takes the selected index as the month number. --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="scriptManager" runat="server" />
    <script type="text/javascript">function equalEquipmentRouteRowsHeights() { }</script>
    <h1 id="h1" runat="server"></h1>
    <%-- Full screen: the page shown as it is (its carrier, month and totals: the code reads no query string), without the menu; Esc leaves it --%>
    <style type="text/css">:fullscreen .Header, :fullscreen .Menu, :fullscreen #<%= btnFullScreen.ClientID %> { display: none; }</style>
    <input type="button" id="btnFullScreen" value="<%$ Resources:SupplyTrack, FullScreen %>" runat="server" onclick="document.documentElement.requestFullscreen();" />
    <input type="button" id="btnExitFullScreen" runat="server" visible="false" onclick="location.href = location.pathname;" />
    <asp:UpdatePanel ID="udpTransportSupplier" runat="server"><ContentTemplate>
        <uc:SupplyTrackSearchEntity ID="seTransportSupplier" runat="server" ReferenceNumberLabelText="<%$ Resources:SupplyTrack, Carrier %>" />
    </ContentTemplate></asp:UpdatePanel>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Months %>" /> <asp:DropDownList ID="ddlMonths" runat="server" AppendDataBoundItems="true"><asp:ListItem Value="" /></asp:DropDownList>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Year %>" /> <asp:TextBox ID="txtYear" runat="server" />
    <asp:RequiredFieldValidator ID="rfvYear" runat="server" ControlToValidate="txtYear" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, OperationType %>" /> <asp:RadioButtonList ID="rblOperationType" runat="server" AppendDataBoundItems="true" DataTextField="Name" DataValueField="IdCatalog" RepeatDirection="Horizontal">
        <asp:ListItem Value="-1" Selected="True" Text="<%$ Resources:SupplyTrack, All %>" />
    </asp:RadioButtonList>
    <asp:Button ID="btnUpdate" runat="server" Text="OK" OnClick="btnUpdate_Click" />
    <asp:UpdatePanel ID="udpDashboard" runat="server"><ContentTemplate>
        <asp:GridView ID="grdFreightBilling" runat="server" AutoGenerateColumns="false" OnRowDataBound="grdFreightBilling_RowDataBound">
            <Columns>
                <asp:BoundField DataField="Date" DataFormatString="{0:d}" HeaderText="<%$ Resources:SupplyTrack, Date %>" />
                <asp:BoundField DataField="EstimatedTotal" DataFormatString="{0:N3}" HeaderText="<%$ Resources:SupplyTrack, EstimatedTotal %>" />
                <asp:BoundField DataField="Overcharges" DataFormatString="{0:N3}" HeaderText="<%$ Resources:SupplyTrack, Overcharges %>" />
                <asp:BoundField DataField="Total" DataFormatString="{0:N3}" HeaderText="<%$ Resources:SupplyTrack, Total %>" />
            </Columns>
        </asp:GridView>
        <asp:Label ID="lblEstimatedTotal" runat="server" /> <asp:Label ID="lblOverchargesTotal" runat="server" /> <asp:Label ID="lblTotal" runat="server" />
        <dundcharwebc:Chart ID="crtFreightBilling" runat="server" />
        <dundcharwebc:Chart ID="crtOvercharges" runat="server" />
        <asp:GridView ID="grdFreightAnalysis" runat="server" AutoGenerateColumns="false" OnRowDataBound="grdFreightAnalysis_RowDataBound">
            <Columns>
                <asp:BoundField DataField="LogisticRouteNumber" HeaderText="<%$ Resources:SupplyTrack, LogisticRoute %>" />
                <asp:BoundField DataField="EquipmentName" HeaderText="<%$ Resources:SupplyTrack, Equipment %>" />
                <asp:BoundField DataField="JanuaryOperationsCount" HeaderText="<%$ Resources:SupplyTrack, January %>" />
                <asp:BoundField DataField="FebruaryOperationsCount" HeaderText="<%$ Resources:SupplyTrack, February %>" />
                <asp:BoundField DataField="MarchOperationsCount" HeaderText="<%$ Resources:SupplyTrack, March %>" />
                <asp:BoundField DataField="AprilOperationsCount" HeaderText="<%$ Resources:SupplyTrack, April %>" />
                <asp:BoundField DataField="MayOperationsCount" HeaderText="<%$ Resources:SupplyTrack, May %>" />
                <asp:BoundField DataField="JuneOperationsCount" HeaderText="<%$ Resources:SupplyTrack, June %>" />
                <asp:BoundField DataField="JulyOperationsCount" HeaderText="<%$ Resources:SupplyTrack, July %>" />
                <asp:BoundField DataField="AugustOperationsCount" HeaderText="<%$ Resources:SupplyTrack, August %>" />
                <asp:BoundField DataField="SeptemberOperationsCount" HeaderText="<%$ Resources:SupplyTrack, September %>" />
                <asp:BoundField DataField="OctoberOperationsCount" HeaderText="<%$ Resources:SupplyTrack, October %>" />
                <asp:BoundField DataField="NovemberOperationsCount" HeaderText="<%$ Resources:SupplyTrack, November %>" />
                <asp:BoundField DataField="DecemberOperationsCount" HeaderText="<%$ Resources:SupplyTrack, December %>" />
                <asp:BoundField DataField="OperationsTotal" HeaderText="<%$ Resources:SupplyTrack, TotalOfOperations %>" />
                <asp:BoundField DataField="EstimatedAverage" DataFormatString="{0:N3}" HeaderText="<%$ Resources:SupplyTrack, EstimatedAverage %>" />
                <asp:BoundField DataField="OverchargesAverage" DataFormatString="{0:N3}" HeaderText="<%$ Resources:SupplyTrack, OverchargesAverage %>" />
                <asp:BoundField DataField="TotalAverage" DataFormatString="{0:N3}" HeaderText="<%$ Resources:SupplyTrack, TotalAverage %>" />
                <asp:BoundField DataField="Total" DataFormatString="{0:N3}" HeaderText="<%$ Resources:SupplyTrack, Total %>" />
            </Columns>
        </asp:GridView>
        <asp:Label ID="lblTotalOperationsJan" runat="server" /> <asp:Label ID="lblTotalOperationsFeb" runat="server" /> <asp:Label ID="lblTotalOperationsMar" runat="server" />
        <asp:Label ID="lblTotalOperationsApr" runat="server" /> <asp:Label ID="lblTotalOperationsMay" runat="server" /> <asp:Label ID="lblTotalOperationsJun" runat="server" />
        <asp:Label ID="lblTotalOperationsJul" runat="server" /> <asp:Label ID="lblTotalOperationsAug" runat="server" /> <asp:Label ID="lblTotalOperationsSep" runat="server" />
        <asp:Label ID="lblTotalOperationsOct" runat="server" /> <asp:Label ID="lblTotalOperationsNov" runat="server" /> <asp:Label ID="lblTotalOperationsDec" runat="server" />
        <asp:Label ID="lblTotalOperations" runat="server" /> <asp:Label ID="lblFreightAnalysisTotal" runat="server" />
        <dundcharwebc:Chart ID="crtCarrierPerformance" runat="server" />
        <asp:Panel ID="pnlGrdGeneralContainer" runat="server">
            <asp:Panel ID="pnlGrdHdr1" runat="server"><table><tr><td id="tdGrdHdr1Center" runat="server"></td></tr></table></asp:Panel>
            <asp:Panel ID="pnlGrdHdr2" runat="server">
                <asp:Table ID="tblGrdRouteEquipmentDetailHeader" runat="server"><asp:TableRow /><asp:TableRow /></asp:Table>
            </asp:Panel>
            <asp:Panel ID="pnlGrdCnt" runat="server">
                <table><tr>
                    <td><asp:DataList ID="dlRoutes" runat="server"><ItemTemplate><%# Eval("LogisticRouteNumber") %></ItemTemplate></asp:DataList></td>
                    <td><asp:GridView ID="grdRouteEquipmentDetail" runat="server" AutoGenerateColumns="false" ShowHeader="false" /></td>
                    <td><asp:GridView ID="grdRouteTotals" runat="server" AutoGenerateColumns="true" ShowHeader="false" /></td>
                </tr></table>
            </asp:Panel>
            <asp:Panel ID="pnlGrdFtr" runat="server">
                <asp:Table ID="tblGrdRouteEquipmentDetailFooter" runat="server"><asp:TableRow /></asp:Table>
                <asp:Label ID="lblEquipmentRouteTotalOperations" runat="server" /> <asp:Label ID="lblEquipmentRouteTotalByRoute" runat="server" />
            </asp:Panel>
        </asp:Panel>
        <dundcharwebc:Chart ID="crtEquipmentAnalysis" runat="server" />
    </ContentTemplate></asp:UpdatePanel>
</asp:Content>
