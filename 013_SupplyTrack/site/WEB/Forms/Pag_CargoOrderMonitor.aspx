<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_CargoOrderMonitor" %>
<%-- Pag_CargoOrderMonitor (module 16): the open cargo orders and the last ones scanned --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <img id="imgLogo" runat="server" alt="" />
    <asp:Timer ID="ctlTimer" runat="server" OnTick="OnTimerIntervalElapse" />
    <asp:UpdatePanel ID="pnlUpdate" runat="server"><ContentTemplate>
    <asp:Label ID="Label1" runat="server" />
    <input type="button" id="btnFullScreen" value="<%$ Resources:SupplyTrack, FullScreen %>" runat="server" />
    <input type="button" id="btnExitFullScreen" value="<%$ Resources:SupplyTrack, ExitFullScreen %>" runat="server" />
    <asp:DataGrid ID="grdCOM" runat="server" AutoGenerateColumns="false" OnItemDataBound="grdCOM_ItemDataBound">
        <Columns>
            <asp:BoundColumn DataField="Office" HeaderText="<%$ Resources:SupplyTrack, Office %>" />
            <asp:BoundColumn Visible="false" HeaderText="<%$ Resources:SupplyTrack, ID %>" DataField="IdCargoOrder" />
            <asp:TemplateColumn HeaderText="<%$ Resources:SupplyTrack, CargoOrderNumber %>"><ItemTemplate><asp:LinkButton ID="lkbCargoOrderNumber" runat="server" Text='<%# Eval("CargoOrderNumber") %>' /></ItemTemplate></asp:TemplateColumn>
            <asp:BoundColumn DataField="Carrier" HeaderText="<%$ Resources:SupplyTrack, Carrier %>" />
            <asp:BoundColumn DataField="Customer" HeaderText="<%$ Resources:SupplyTrack, Customer %>" />
            <asp:BoundColumn DataField="FinalDestination" HeaderText="<%$ Resources:SupplyTrack, FinalDestination %>" />
            <asp:BoundColumn DataField="TotalBulks" HeaderText="<%$ Resources:SupplyTrack, TotalBulks %>" />
            <asp:BoundColumn DataField="PendingBulks" HeaderText="<%$ Resources:SupplyTrack, PendingBulks %>" />
            <asp:BoundColumn DataField="GrossWeightKg" HeaderText="<%$ Resources:SupplyTrack, GrossWeightKg %>" />
            <asp:BoundColumn DataField="GrossWeightLb" HeaderText="<%$ Resources:SupplyTrack, GrossWeightLb %>" />
            <asp:TemplateColumn HeaderText="<%$ Resources:SupplyTrack, DepartureDate %>"><ItemTemplate><asp:Label ID="lblDepartureDate" runat="server" Text='<%# Eval("DepartureDate") %>' /></ItemTemplate></asp:TemplateColumn>
            <asp:BoundColumn DataField="Customer" Visible="false" />
            <asp:TemplateColumn HeaderText="<%$ Resources:SupplyTrack, CargoOrderNumber %>"><ItemTemplate><asp:Button ID="btnScan" runat="server" Text='<%# Eval("CargoOrderNumber") %>' /></ItemTemplate></asp:TemplateColumn>
        </Columns>
    </asp:DataGrid>
    <asp:Label ID="lblNoCOM" runat="server" />
    <asp:Label ID="lblLastOrders" runat="server" />
    <asp:DataGrid ID="grdScan" runat="server" AutoGenerateColumns="false" OnItemDataBound="grdScan_ItemDataBound">
        <Columns>
            <asp:BoundColumn DataField="Office" HeaderText="<%$ Resources:SupplyTrack, Office %>" />
            <asp:BoundColumn Visible="false" HeaderText="<%$ Resources:SupplyTrack, ID %>" DataField="IdCargoOrder" />
            <asp:TemplateColumn HeaderText="<%$ Resources:SupplyTrack, CargoOrderNumber %>"><ItemTemplate><asp:LinkButton ID="lkbCargoOrderNumber" runat="server" Text='<%# Eval("CargoOrderNumber") %>' /></ItemTemplate></asp:TemplateColumn>
            <asp:BoundColumn DataField="Carrier" HeaderText="<%$ Resources:SupplyTrack, Carrier %>" />
            <asp:BoundColumn DataField="Customer" HeaderText="<%$ Resources:SupplyTrack, Customer %>" />
            <asp:BoundColumn DataField="FinalDestination" HeaderText="<%$ Resources:SupplyTrack, FinalDestination %>" />
            <asp:BoundColumn DataField="TotalBulks" HeaderText="<%$ Resources:SupplyTrack, TotalBulks %>" />
            <asp:BoundColumn DataField="PendingBulks" HeaderText="<%$ Resources:SupplyTrack, PendingBulks %>" />
            <asp:BoundColumn DataField="GrossWeightKg" HeaderText="<%$ Resources:SupplyTrack, GrossWeightKg %>" />
            <asp:BoundColumn DataField="GrossWeightLb" HeaderText="<%$ Resources:SupplyTrack, GrossWeightLb %>" />
            <asp:TemplateColumn HeaderText="<%$ Resources:SupplyTrack, DepartureDate %>"><ItemTemplate><asp:Label ID="lblDepartureDate" runat="server" Text='<%# Eval("DepartureDate") %>' /></ItemTemplate></asp:TemplateColumn>
        </Columns>
    </asp:DataGrid>
    <asp:Label ID="lblNoPend" runat="server" />
    <asp:Label ID="lblLastUpdateT" runat="server" />
    <asp:Label ID="lblLastUpdate" runat="server" />
    <asp:Label ID="lblNextUpdateT" runat="server" />
    <asp:Label ID="lblNextUpdate" runat="server" />
    </ContentTemplate></asp:UpdatePanel>
</asp:Content>
