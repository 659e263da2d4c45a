<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_PackagesConfiguration" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchPrePackingList" Src="~/WEB/UserControls/SupplyTrackSearchPrePackingList.ascx" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:UpdatePanel ID="udpPage" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:HiddenField ID="hdnIdPrePackingList" runat="server" />
    <table><tr id="trPrePackingOptions" runat="server"><td></td></tr></table>
    <asp:RadioButtonList ID="rblPackageSearch" runat="server" OnSelectedIndexChanged="rblPackageSearch_SelectedIndexChanged" />
    <table><tr id="trPrePackingSearch" runat="server"><td></td></tr></table>
    <uc:SupplyTrackSearchPrePackingList ID="stsPrePackingList" runat="server" OnValidated="stsPrePackingList_Validated" />
    <table><tr id="trPrePackingNumber" runat="server"><td></td></tr></table>
    <asp:Label ID="lblPrePackingList" runat="server" />
    <asp:Literal ID="Literal1" runat="server" />
    <asp:Label ID="lblPrePackingListNumber" runat="server" />
    <table><tr id="trStatus" runat="server"><td></td></tr></table>
    <asp:Label ID="lblStatusTitle" runat="server" />
    <asp:Literal ID="Literal2" runat="server" />
    <asp:Label ID="lblStatus" runat="server" />
    <asp:Label ID="lblMessage" runat="server" />
    <asp:Label ID="lblMerchandise" runat="server" />
    <table id="MerchandiseTable" runat="server"><tr><td></td></tr></table>
    <asp:GridView ID="grdMerchandise" runat="server" AutoGenerateColumns="false" OnRowDataBound="grdMerchandise_RowDataBound">
        <Columns><asp:BoundField /><asp:BoundField /><asp:BoundField /><asp:BoundField /><asp:BoundField /></Columns>
    </asp:GridView>
    <asp:Button ID="btnGeneratePackages" runat="server" OnClick="btnGeneratePackages_Click" />
    <asp:Button ID="btnAddSelectPackage" runat="server" OnClick="btnAddSelectPackage_Click" />
    <asp:Button ID="btnNewPackage" runat="server" OnClick="btnNewPackage_Click" />
    <asp:Label ID="lblPackages" runat="server" />
    <asp:Label ID="LabelQuantity" runat="server" />
    <table id="PackagesTable" runat="server"><tr><td></td></tr></table>
    <asp:GridView ID="grdPackages" runat="server" AutoGenerateColumns="false" OnRowDataBound="grdPackages_RowDataBound">
        <Columns><asp:BoundField /><asp:BoundField /><asp:BoundField /><asp:BoundField /><asp:BoundField /><asp:BoundField /><asp:BoundField /><asp:BoundField /><asp:BoundField /><asp:BoundField /><asp:BoundField /></Columns>
    </asp:GridView>
    <asp:Button ID="btnApply" runat="server" OnClick="btnApply_Click" />
    <asp:Button ID="btnDelete" runat="server" OnClick="btnDelete_Click" />
    <asp:Button ID="btnClose" runat="server" OnClick="btnClose_Click" />
    <asp:Button ID="btnReload" runat="server" OnClick="btnReload_Click" />
    <ajax:ModalPopupExtender ID="ModalProgress" runat="server" />
    <asp:Panel ID="pnlPopup" runat="server" />
</asp:Content>
