<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_ServiceDetailStorage" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<%@ Register TagPrefix="uc" TagName="ServiceDetailCommonControl" Src="~/WEB/UserControls/ServiceDetailCommonControl.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchLocation" Src="~/WEB/UserControls/SupplyTrackSearchLocation.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchWMSReception" Src="~/WEB/UserControls/SupplyTrackSearchWMSReception.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchInvoice" Src="~/WEB/UserControls/SupplyTrackSearchInvoice.ascx" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <ajax:ToolkitScriptManager ID="ToolkitScriptManager1" runat="server" />
    <asp:UpdatePanel ID="udpMessage" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblMessage" runat="server" />
    <uc:ServiceDetailCommonControl ID="common" runat="server" />
    <asp:UpdatePanel ID="udpStorageLocation" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, StorageLocation %>" /> <uc:SupplyTrackSearchLocation ID="slStorageLocation" runat="server" OnCleared="slStorageLocation_Cleared" OnValidated="slStorageLocation_Validated" />
    <asp:UpdatePanel ID="udpWMSReception" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Reception %>" /> <uc:SupplyTrackSearchWMSReception ID="swrReception" runat="server" OnValidated="swrReception_Validated" />
    <asp:UpdatePanel ID="udpInvoice" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Invoice %>" /> <uc:SupplyTrackSearchInvoice ID="siInvoice" runat="server" OnValidated="siInvoice_Validated" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, MerchandiseInStockOnly %>" /> <asp:CheckBox ID="ckbMerchandiseInStockOnly" runat="server" />
    <obougrid:Grid ID="grdReceivedWithoutPackage" runat="server" AutoGenerateColumns="false" OnRowDataBound="grdReceivedWithoutPackage_RowDataBound">
      <Columns>
      </Columns>
      <Templates>
        <obougrid:GridTemplate ID="tplReceptionNumber" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="tplAddReceptionDetail" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="tplStockText" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="tplQuantityToRelate" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
      </Templates>
    </obougrid:Grid>
    <asp:ObjectDataSource ID="odsReceivedWithoutPackage" runat="server" OnSelecting="odsReceivedWithoutPackage_Selecting" />
    <obougrid:Grid ID="grdReceivedPackages" runat="server" AutoGenerateColumns="false" OnRowDataBound="grdReceivedPackages_RowDataBound">
      <Columns>
      </Columns>
      <Templates>
        <obougrid:GridTemplate ID="tplPackageReceptionNumber" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="tplAddPackage" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="tplPackageContentHeader" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="tplPackageContent" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="tplPackagesToRelate" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
      </Templates>
    </obougrid:Grid>
    <asp:ObjectDataSource ID="odsReceivedPackages" runat="server" OnSelecting="odsReceivedPackages_Selecting" />
    <asp:UpdatePanel ID="udpAdd" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Button ID="btnAddAndClose" Text="<%$ Resources:SupplyTrack, AddAndClose %>" runat="server" OnClick="btnAdd_Click" />
    <asp:Button ID="btnAddAndClearFields" Text="<%$ Resources:SupplyTrack, AddAndClearFields %>" runat="server" OnClick="btnAdd_Click" />
    <asp:HiddenField ID="hdnWP" runat="server" />
    <asp:HiddenField ID="hdnP" runat="server" />
    <asp:HiddenField ID="hdnCWP" runat="server" />
    <asp:HiddenField ID="hdnCP" runat="server" />
    <asp:HiddenField ID="hdnInitialNationality" runat="server" />
<script type="text/javascript">
function storageSet(hiddenId, key, value) {
    var hidden = stControl(hiddenId), entries = hidden.value.split(';').filter(function (e) { return e && e.split('=')[0] != key; });
    if (value != null) entries.push(value === true ? key : key + '=' + value);
    hidden.value = entries.length ? entries.join(';') + ';' : '';
}
function valueChanged(id, stock, value, package) {
    var quantity = Math.min(parseFloat(value) || 0, parseFloat(stock) || 0);
    storageSet(package ? 'hdnP' : 'hdnWP', id, quantity);
}
function checkReceptionDetail(id, stock, idReception, checked, quantity) {
    storageSet('hdnCWP', id, checked ? true : null);
    valueChanged(id, stock, quantity, false);
}
function checkPackage(idPackageContent, idReception, packagesAmount, idsContent, checked, quantity) {
    storageSet('hdnCP', idPackageContent, checked ? true : null);
    valueChanged(idPackageContent, packagesAmount || quantity, quantity, true);
}
</script>
</asp:Content>
