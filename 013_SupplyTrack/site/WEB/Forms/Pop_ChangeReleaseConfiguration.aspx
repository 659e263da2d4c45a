<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_ChangeReleaseConfiguration" %>
<%-- Pop_ChangeReleaseConfiguration (module 08) --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="scriptManager1" runat="server" />
    <asp:UpdatePanel ID="udpMessage" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblMessage" runat="server" />
    <asp:UpdatePanel ID="udpSelectedConfiguration" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:HiddenField ID="hdnSelectedConfigurationId" runat="server" />
    <asp:Label ID="lblSupplierLocation" runat="server" />
    <asp:Label ID="lblCustomerLocation" runat="server" />
    <asp:Label ID="lblOriginLocation" runat="server" />
    <asp:Label ID="lblDestinationLocation" runat="server" />
    <asp:Label ID="lblPartModel" runat="server" />
    <asp:Label ID="lblPackageSetting" runat="server" />
    <asp:Label ID="lblFirmEvents" runat="server" />
    <asp:Label ID="lblForecastEvents" runat="server" />
    <asp:Label ID="lblMaxTimeBetweenEvents" runat="server" />
    <asp:Label ID="lblQuantityPerEvent" runat="server" />
    <asp:Label ID="lblGenerateConsecutiveNumbers" runat="server" />
    <asp:Label ID="lblQuantityPerPackage" runat="server" />
    <asp:Label ID="lblGenerateFromInvoice" runat="server" />
    <asp:Label ID="lblValidFrom" runat="server" />
    <asp:Label ID="lblValidTo" runat="server" />
    <table id="tblReleaseConfigurations" runat="server"><tr><td></td></tr></table>
    <asp:UpdatePanel ID="udpReleaseConfigurations" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:GridView ID="grdReleaseConfigurations" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="10" DataSource='<%# SearchResults %>' OnSelectedIndexChanged="grdReleaseConfiguration_SelectedIndexChanged" OnPageIndexChanging="grdReleaseConfigurations_PageIndexChanging">
        <Columns>
            <asp:CommandField ShowSelectButton="true" SelectText="<%$ Resources:SupplyTrack, Select %>" />
            <asp:BoundField Visible="false" DataField="IdReleaseConfiguration" />
            <asp:BoundField DataField="InitialDate" HeaderText="<%$ Resources:SupplyTrack, InitialDate %>" DataFormatString="{0:d}" />
            <asp:BoundField DataField="NumberFirmEvents" HeaderText="<%$ Resources:SupplyTrack, NumberFirmEvents %>" />
            <asp:BoundField DataField="QuantityPerEvent" HeaderText="<%$ Resources:SupplyTrack, QuantityPerEvent %>" />
        </Columns>
    </asp:GridView>
    <ajaxToolkit:ModalPopupExtender ID="ModalProgress" runat="server" TargetControlID="pnlPopup" />
    <asp:Panel ID="pnlPopup" runat="server" style="display: none" />
</asp:Content>
