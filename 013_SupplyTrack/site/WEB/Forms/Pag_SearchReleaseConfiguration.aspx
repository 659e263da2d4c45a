<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pag_SearchReleaseConfiguration" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchLocation" Src="~/WEB/UserControls/SupplyTrackSearchLocation.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchPartModel" Src="~/WEB/UserControls/SupplyTrackSearchPartModel.ascx" %>
<%@ Register TagPrefix="dramcale" Namespace="DrameTec.Calendar2" Assembly="DrameTec" %>
<%-- Pag_SearchReleaseConfiguration (module 08) --%>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="scriptManager1" runat="server" />
    <input type="button" id="btnNew" runat="server" />
    <asp:Button ID="btnClearFields" runat="server" OnClick="btnClearFields_Click" />
    <asp:UpdatePanel ID="udpSupplier" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <uc:SupplyTrackSearchLocation ID="slSupplierLocation" runat="server" />
    <asp:UpdatePanel ID="udpCustomer" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <uc:SupplyTrackSearchLocation ID="slCustomerLocation" runat="server" />
    <asp:UpdatePanel ID="udpOrigin" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <uc:SupplyTrackSearchLocation ID="slOriginLocation" runat="server" />
    <asp:UpdatePanel ID="udpDestination" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <uc:SupplyTrackSearchLocation ID="slDestinationLocation" runat="server" />
    <asp:UpdatePanel ID="udpPartModel" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <uc:SupplyTrackSearchPartModel ID="spmPartModel" runat="server" />
    <asp:TextBox ID="txtInitialDate1" runat="server" />
    <dramcale:Calendar ID="calInitialDate1" runat="server" />
    <ajaxToolkit:MaskedEditExtender ID="meeInitialDate1" runat="server" />
    <ajaxToolkit:MaskedEditValidator ID="mevInitialDate1" runat="server" />
    <asp:TextBox ID="txtEndDate1" runat="server" />
    <dramcale:Calendar ID="calEndDate1" runat="server" />
    <ajaxToolkit:MaskedEditExtender ID="meeEndDate1" runat="server" />
    <ajaxToolkit:MaskedEditValidator ID="mevEndDate1" runat="server" />
    <asp:Button ID="btnSearch" runat="server" OnClick="btnSearch_Click" />
    <asp:UpdatePanel ID="udpMessages" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblError" runat="server" />
    <asp:UpdatePanel ID="udpSearchResults" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:GridView ID="grdReleaseConfigurations" runat="server" AutoGenerateColumns="true" OnDataBound="grdReleaseConfigurations_DataBound" OnPageIndexChanging="grdReleaseConfigurations_PageIndexChanging" />
    <ajaxToolkit:ModalPopupExtender ID="ModalProgress" runat="server" />
    <asp:Panel ID="pnlPopup" runat="server" />
</asp:Content>
