<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_PackagesConfiguration" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchPrePackingList" Src="~/WEB/UserControls/SupplyTrackSearchPrePackingList.ascx" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:UpdatePanel ID="udpPage" runat="server" UpdateMode="Conditional"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:HiddenField ID="hdnIdPrePackingList" runat="server" />
    <table><tr id="trPrePackingOptions" runat="server"><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PackageSearch %>" /> <asp:RadioButtonList ID="rblPackageSearch" runat="server" AutoPostBack="true" OnSelectedIndexChanged="rblPackageSearch_SelectedIndexChanged"><asp:ListItem Value="0" Text="<%$ Resources:SupplyTrack, New %>" Selected="True" /><asp:ListItem Value="1" Text="<%$ Resources:SupplyTrack, Search %>" /></asp:RadioButtonList>
    <table><tr id="trPrePackingSearch" runat="server"><td></td></tr></table>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PrePackingList %>" /> <uc:SupplyTrackSearchPrePackingList ID="stsPrePackingList" runat="server" OnValidated="stsPrePackingList_Validated" />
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
    <asp:GridView ID="grdMerchandise" runat="server" AutoGenerateColumns="false" DataKeyNames="IdSupplier,IdPart,IdPrePackageDetail,IdInvoiceDetail,IdReleaseDetail,IdInvoice" OnRowDataBound="grdMerchandise_RowDataBound">
        <Columns>
            <asp:BoundField DataField="Destiny" HeaderText="<%$ Resources:SupplyTrack, Destination %>" /><asp:BoundField DataField="InvoiceNumber" HeaderText="<%$ Resources:SupplyTrack, InvoiceNumber %>" /><asp:BoundField DataField="Item" HeaderText="<%$ Resources:SupplyTrack, Item %>" />
            <asp:BoundField DataField="ReleaseNumber" HeaderText="<%$ Resources:SupplyTrack, ReleaseNumber %>" /><asp:BoundField DataField="FinalConfirmedReleaseDate" /><asp:BoundField DataField="PartModel" HeaderText="<%$ Resources:SupplyTrack, PartModel %>" />
            <asp:BoundField /><asp:BoundField DataField="Description" HeaderText="<%$ Resources:SupplyTrack, Description %>" /><asp:BoundField DataField="NetWeight" HeaderText="<%$ Resources:SupplyTrack, NetWeight %>" />
            <asp:BoundField DataField="Quantity" HeaderText="<%$ Resources:SupplyTrack, Quantity %>" /><asp:BoundField DataField="CUM" HeaderText="<%$ Resources:SupplyTrack, CUM %>" />
            <asp:TemplateField><ItemTemplate><asp:DropDownList ID="ddlPackage" runat="server" DataTextField="Description" DataValueField="IdPackage" /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Quantity %>"><ItemTemplate><asp:TextBox ID="txtAdjust" runat="server" Text='<%# Eval("Quantity", "{0:0.#####}") %>' /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate><asp:CheckBox ID="cbPack" runat="server" /></ItemTemplate></asp:TemplateField>
        </Columns>
    </asp:GridView>
    <asp:Button ID="btnGeneratePackages" Text="<%$ Resources:SupplyTrack, GeneratePackages %>" runat="server" OnClick="btnGeneratePackages_Click" />
    <asp:Button ID="btnAddSelectPackage" Text="<%$ Resources:SupplyTrack, AddSelectedPackage %>" runat="server" OnClick="btnAddSelectPackage_Click" />
    <asp:Button ID="btnNewPackage" Text="<%$ Resources:SupplyTrack, NewPackage %>" runat="server" OnClick="btnNewPackage_Click" />
    <asp:Label ID="lblPackages" runat="server" />
    <asp:Label ID="LabelQuantity" runat="server" />
    <table id="PackagesTable" runat="server"><tr><td></td></tr></table>
    <asp:GridView ID="grdPackages" runat="server" AutoGenerateColumns="false" DataKeyNames="IdPreBLPackage,IdPackage,IdPrePackageDetail,IdInvoice,IdRelease" OnRowDataBound="grdPackages_RowDataBound">
        <Columns>
            <asp:BoundField DataField="PackageQty" HeaderText="<%$ Resources:SupplyTrack, PackQuantity %>" /><asp:BoundField DataField="Description" HeaderText="<%$ Resources:SupplyTrack, Description %>" /><asp:BoundField DataField="InvoiceNumber" HeaderText="<%$ Resources:SupplyTrack, InvoiceNumber %>" />
            <asp:BoundField DataField="Capacity" HeaderText="<%$ Resources:SupplyTrack, Capacity %>" /><asp:BoundField DataField="NetWeight" HeaderText="<%$ Resources:SupplyTrack, NetWeight %>" /><asp:BoundField DataField="GrossWeight" HeaderText="<%$ Resources:SupplyTrack, GrossWeight %>" />
            <asp:TemplateField><ItemTemplate><asp:Label ID="lblIdPrepackage" runat="server" Text='<%# Eval("IdPrePackage") %>' /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate><asp:GridView ID="grdContent" runat="server" AutoGenerateColumns="false">
                <Columns><asp:BoundField DataField="Description" HeaderText="<%$ Resources:SupplyTrack, Description %>" /><asp:BoundField HeaderText="<%$ Resources:SupplyTrack, QuantityPerPackage %>" DataField="QtyCUM" /></Columns></asp:GridView></ItemTemplate></asp:TemplateField>
            <asp:TemplateField HeaderText="<%$ Resources:SupplyTrack, Closed %>"><ItemTemplate><asp:Label ID="lblClosed" runat="server" Text='<%# Eval("Closed") %>' /><asp:Label ID="lblInvoice" runat="server" Text='<%# Eval("IdInvoice") %>' /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate><asp:CheckBox ID="cbSelectPackage" runat="server" /></ItemTemplate></asp:TemplateField>
            <asp:TemplateField><ItemTemplate><asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Delete %>" /> <asp:CheckBox ID="cbDelete" runat="server" /></ItemTemplate></asp:TemplateField>
        </Columns>
    </asp:GridView>
    <asp:Button ID="btnApply" Text="<%$ Resources:SupplyTrack, Apply %>" runat="server" OnClick="btnApply_Click" />
    <asp:Button ID="btnDelete" Text="<%$ Resources:SupplyTrack, Delete %>" runat="server" OnClick="btnDelete_Click" />
    <asp:Button ID="btnClose" Text="<%$ Resources:SupplyTrack, Close %>" runat="server" OnClick="btnClose_Click" />
    <asp:Button ID="btnReload" Text="<%$ Resources:SupplyTrack, Reload %>" runat="server" OnClick="btnReload_Click" />
    <ajax:ModalPopupExtender ID="ModalProgress" runat="server" />
    <asp:Panel ID="pnlPopup" runat="server" />
</asp:Content>
