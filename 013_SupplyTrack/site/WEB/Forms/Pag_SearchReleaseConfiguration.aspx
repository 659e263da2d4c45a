<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_SearchReleaseConfiguration" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchLocation" Src="~/WEB/UserControls/SupplyTrackSearchLocation.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchPartModel" Src="~/WEB/UserControls/SupplyTrackSearchPartModel.ascx" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%-- Pag_SearchReleaseConfiguration (module 08) --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="scriptManager1" runat="server" />
    <input type="button" id="btnNew" value="<%$ Resources:SupplyTrack, New %>" runat="server" onclick="window.open('Pop_ReleaseConfiguration.aspx?Create=true&Type=' + (location.search.match(/[?&]Tipo=(\w)/) || [0, 'P'])[1])" />
    <asp:Button ID="btnClearFields" Text="<%$ Resources:SupplyTrack, ClearFields %>" runat="server" OnClick="btnClearFields_Click" />
    <asp:UpdatePanel ID="udpSupplier" runat="server"><ContentTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, SupplierLocation %>" /> <uc:SupplyTrackSearchLocation ID="slSupplierLocation" runat="server" OnValidated="locations_Validated" /></ContentTemplate></asp:UpdatePanel>
    <asp:UpdatePanel ID="udpCustomer" runat="server"><ContentTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CustomerLocation %>" /> <uc:SupplyTrackSearchLocation ID="slCustomerLocation" runat="server" OnValidated="locations_Validated" /></ContentTemplate></asp:UpdatePanel>
    <asp:UpdatePanel ID="udpOrigin" runat="server"><ContentTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, OriginLocation %>" /> <uc:SupplyTrackSearchLocation ID="slOriginLocation" runat="server" /></ContentTemplate></asp:UpdatePanel>
    <asp:UpdatePanel ID="udpDestination" runat="server"><ContentTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, DestinationLocation %>" /> <uc:SupplyTrackSearchLocation ID="slDestinationLocation" runat="server" /></ContentTemplate></asp:UpdatePanel>
    <asp:UpdatePanel ID="udpPartModel" runat="server"><ContentTemplate><uc:SupplyTrackSearchPartModel ID="spmPartModel" runat="server" /></ContentTemplate></asp:UpdatePanel>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, InitialDate %>" /> <asp:TextBox ID="txtInitialDate1" runat="server" />
    <dramcale:Calendar ID="calInitialDate1" runat="server" DatePickerMode="true" TextBoxId="txtInitialDate1" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajaxToolkit:MaskedEditExtender ID="meeInitialDate1" runat="server" TargetControlID="txtInitialDate1" Mask="99/99/9999" MaskType="Date" />
    <ajaxToolkit:MaskedEditValidator ID="mevInitialDate1" runat="server" ControlExtender="meeInitialDate1" ControlToValidate="txtInitialDate1" Text="*" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, EndDate %>" /> <asp:TextBox ID="txtEndDate1" runat="server" />
    <dramcale:Calendar ID="calEndDate1" runat="server" DatePickerMode="true" TextBoxId="txtEndDate1" DateFormat="<%$ Resources:SupplyTrack, DateFormat %>" />
    <ajaxToolkit:MaskedEditExtender ID="meeEndDate1" runat="server" TargetControlID="txtEndDate1" Mask="99/99/9999" MaskType="Date" />
    <ajaxToolkit:MaskedEditValidator ID="mevEndDate1" runat="server" ControlExtender="meeEndDate1" ControlToValidate="txtEndDate1" Text="*" />
    <asp:Button ID="btnSearch" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" OnClick="btnSearch_Click" />
    <asp:UpdatePanel ID="udpMessages" runat="server"><ContentTemplate><asp:Label ID="lblError" runat="server" /></ContentTemplate></asp:UpdatePanel>
    <asp:UpdatePanel ID="udpSearchResults" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <table id="tblSearchResults"><tr><td>
    <asp:GridView ID="grdReleaseConfigurations" runat="server" AutoGenerateColumns="false" AllowPaging="true" PageSize="20" DataSource='<%# SearchResults %>' DataKeyNames="IdReleaseConfiguration" OnDataBound="grdReleaseConfigurations_DataBound" OnPageIndexChanging="grdReleaseConfigurations_PageIndexChanging">
        <Columns>
            <asp:HyperLinkField HeaderText="<%$ Resources:SupplyTrack, Number %>" DataTextField="IdReleaseConfiguration" DataNavigateUrlFields="IdReleaseConfiguration,Type" DataNavigateUrlFormatString="Pop_ReleaseConfiguration.aspx?Id={0}&amp;Type={1}" />
            <asp:BoundField DataField="Supplier" HeaderText="<%$ Resources:SupplyTrack, SupplierLocation %>" />
            <asp:BoundField DataField="Customer" HeaderText="<%$ Resources:SupplyTrack, CustomerLocation %>" />
            <asp:BoundField DataField="Origin" HeaderText="<%$ Resources:SupplyTrack, OriginLocation %>" />
            <asp:BoundField DataField="Destination" HeaderText="<%$ Resources:SupplyTrack, DestinationLocation %>" />
            <asp:BoundField DataField="PartModelNumberDescription" />
            <asp:BoundField DataField="InitialDate" HeaderText="<%$ Resources:SupplyTrack, InitialDate %>" DataFormatString="{0:d}" />
            <asp:BoundField DataField="FinalDate" HeaderText="<%$ Resources:SupplyTrack, FinalDate %>" DataFormatString="{0:d}" />
            <asp:BoundField DataField="NumberFirmEvents" HeaderText="<%$ Resources:SupplyTrack, NumberFirmEvents %>" />
            <asp:BoundField DataField="QuantityPerEvent" HeaderText="<%$ Resources:SupplyTrack, QuantityPerEvent %>" />
        </Columns>
    </asp:GridView>
    </td></tr></table>
    <ajaxToolkit:ModalPopupExtender ID="ModalProgress" runat="server" TargetControlID="pnlPopup" />
    <asp:Panel ID="pnlPopup" runat="server" style="display: none" />
</asp:Content>
