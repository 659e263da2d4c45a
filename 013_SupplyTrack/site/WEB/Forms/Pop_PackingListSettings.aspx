<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_PackingListSettings" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%@ Register TagPrefix="dramflyo" Namespace="DrameTec.Flyout2" Assembly="DrameTec" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:UpdatePanel ID="udpPage" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <div id="lblTitulo" runat="server"></div>
    <input type="button" id="btnClose" runat="server" />
    <asp:Label ID="lblPackingListNumber" runat="server" />
    <asp:Label ID="lblTransportDocument" runat="server" />
    <asp:TextBox ID="txtPackingListNumber" runat="server" />
    <asp:Label ID="lbl_TransportDocument" runat="server" />
    <asp:Label ID="lblEquipmentNumber" runat="server" />
    <asp:Label ID="lbl_EquipmentNumber" runat="server" />
    <asp:Label ID="lblEquipment" runat="server" />
    <asp:Label ID="lbl_Equipment" runat="server" />
    <asp:Label ID="lblPackagelessMerchandize" runat="server" />
    <table id="PackageslessTable" runat="server"><tr><td></td></tr></table>
    <asp:GridView ID="grdPackagelessMerchandise" runat="server" AutoGenerateColumns="false" OnPageIndexChanging="grdPackagelessMerchandise_PageIndexChanging" OnRowDataBound="grdPackagelessMerchandise_RowDataBound" OnRowUpdating="grdPackagelessMerchandise_RowUpdating">
        <Columns><asp:BoundField /><asp:BoundField /><asp:BoundField /><asp:BoundField /><asp:BoundField /><asp:BoundField /><asp:BoundField /><asp:BoundField /><asp:BoundField /><asp:BoundField /><asp:BoundField /></Columns>
    </asp:GridView>
    <asp:Button ID="btnGenPackages" runat="server" OnClick="btnGenPackages_Click" />
    <asp:Button ID="btnAddToSelectedPackage" runat="server" OnClick="btnAddToSelectedPackage_Click" />
    <asp:Label ID="lblMessage" runat="server" />
    <asp:Label ID="lblPackages" runat="server" />
    <asp:Panel ID="pnlPackages" runat="server" />
    <table id="PackagesTable" runat="server"><tr><td></td></tr></table>
    <asp:GridView ID="grdPackages" runat="server" AutoGenerateColumns="false" OnRowDataBound="grdPackages_RowDataBound" OnRowCommand="grdPackages_RowCommand" OnPageIndexChanging="grdPackages_PageIndexChanging" OnRowUpdating="grdPackages_RowUpdating">
        <Columns><asp:BoundField /><asp:BoundField /><asp:BoundField /><asp:BoundField /><asp:BoundField /><asp:BoundField /><asp:BoundField /><asp:BoundField /><asp:BoundField /><asp:BoundField /><asp:BoundField /><asp:BoundField /><asp:BoundField /><asp:BoundField /></Columns>
    </asp:GridView>
    <asp:Button ID="btnUpdate" runat="server" OnClick="btnUpdate_Click" />
    <asp:Button ID="btnNewPackage" runat="server" OnClick="btnNewPackage_Click" />
    <asp:Button ID="btnDelete" runat="server" OnClick="btnDelete_Click" />
    <asp:DropDownList ID="ddl" runat="server" />
    <asp:Button ID="btnReload" runat="server" OnClick="btnReload_Click" />
    <ajax:ModalPopupExtender ID="ModalProgress" runat="server" />
    <asp:Panel ID="pnlPopup" runat="server" />
    <dramflyo:Flyout ID="Flyout" runat="server" />
    <asp:Panel ID="Temp" runat="server" />
</asp:Content>
