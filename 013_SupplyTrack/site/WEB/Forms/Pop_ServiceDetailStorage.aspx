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
    <obougrid:Grid ID="grdReceivedWithoutPackage" runat="server" AutoGenerateColumns="false" DataSourceID="odsReceivedWithoutPackage" OnRowDataBound="grdReceivedWithoutPackage_RowDataBound">
      <Columns>
        <obougrid:Column DataField="IdReceptionDetail" Visible="false" />
        <obougrid:Column DataField="ReceptionNumber" HeaderText="<%$ Resources:SupplyTrack, ReceptionNumber %>"><TemplateSettings TemplateId="tplReceptionNumber" /></obougrid:Column>
        <obougrid:Column DataField="PartModelNumber" HeaderText="<%$ Resources:SupplyTrack, PartNumber %>" />
        <obougrid:Column DataField="PartModelDescription" HeaderText="<%$ Resources:SupplyTrack, Description %>" />
        <obougrid:Column DataField="Stock" HeaderText="<%$ Resources:SupplyTrack, Stock %>"><TemplateSettings TemplateId="tplStockText" /></obougrid:Column>
        <obougrid:Column DataField="Stock" HeaderText="<%$ Resources:SupplyTrack, Quantity %>"><TemplateSettings TemplateId="tplQuantityToRelate" /></obougrid:Column>
        <obougrid:Column HeaderText="<%$ Resources:SupplyTrack, Add %>"><TemplateSettings TemplateId="tplAddReceptionDetail" /></obougrid:Column>
      </Columns>
      <Templates>
        <obougrid:GridTemplate ID="tplReceptionNumber" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="tplAddReceptionDetail" runat="server"><Template><asp:CheckBox ID="ckbAddReceptionDetail" runat="server" /></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="tplStockText" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="tplQuantityToRelate" runat="server"><Template><asp:TextBox ID="txtQuantity" runat="server" /></Template></obougrid:GridTemplate>
      </Templates>
    </obougrid:Grid>
    <asp:ObjectDataSource ID="odsReceivedWithoutPackage" runat="server" TypeName="SupplyTrack.WEB.Forms.Pop_ServiceDetailStorage" SelectMethod="getReceivedWithoutPackage" OnSelecting="odsReceivedWithoutPackage_Selecting" />
    <obougrid:Grid ID="grdReceivedPackages" runat="server" AutoGenerateColumns="false" DataSourceID="odsReceivedPackages" OnRowDataBound="grdReceivedPackages_RowDataBound">
      <Columns>
        <obougrid:Column DataField="IdBLPackage" HeaderText="<%$ Resources:SupplyTrack, Package %>"><TemplateSettings TemplateId="tplPackageReceptionNumber" /></obougrid:Column>
        <obougrid:Column DataField="PackageType" HeaderText="<%$ Resources:SupplyTrack, PackageType %>" />
        <obougrid:Column HeaderText="<%$ Resources:SupplyTrack, Content %>"><TemplateSettings TemplateId="tplPackageContent" /></obougrid:Column>
        <obougrid:Column DataField="Stock" HeaderText="<%$ Resources:SupplyTrack, Stock %>" />
        <obougrid:Column DataField="Stock" HeaderText="<%$ Resources:SupplyTrack, Quantity %>"><TemplateSettings TemplateId="tplPackagesToRelate" /></obougrid:Column>
        <obougrid:Column HeaderText="<%$ Resources:SupplyTrack, Add %>"><TemplateSettings TemplateId="tplAddPackage" /></obougrid:Column>
        <obougrid:Column DataField="IdReception" Visible="false" />
        <obougrid:Column DataField="IdBLPackage" Visible="false" />
      </Columns>
      <Templates>
        <obougrid:GridTemplate ID="tplPackageReceptionNumber" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="tplAddPackage" runat="server"><Template><asp:CheckBox ID="ckbAddPackage" runat="server" /></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="tplPackageContentHeader" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
        <%-- the content grid sits two controls deeper than the cell's template, where grdPackageContent_DataBound finds its row (five Parents up, as Obout nests it) --%>
        <obougrid:GridTemplate ID="tplPackageContent" runat="server"><Template><asp:Panel runat="server"><asp:Panel runat="server">
          <obougrid:Grid ID="grdPackageContent" runat="server" AutoGenerateColumns="false" OnDataBound="grdPackageContent_DataBound">
            <Columns>
              <obougrid:Column DataField="PartModelNumber" HeaderText="<%$ Resources:SupplyTrack, PartNumber %>" />
              <obougrid:Column DataField="PartModelDescription" HeaderText="<%$ Resources:SupplyTrack, Description %>" />
              <obougrid:Column DataField="Total" HeaderText="<%$ Resources:SupplyTrack, Quantity %>" />
              <obougrid:Column DataField="IdBLPackage" Visible="false" />
              <obougrid:Column DataField="IdPackageContent" Visible="false" />
            </Columns>
          </obougrid:Grid></asp:Panel></asp:Panel></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="tplPackagesToRelate" runat="server"><Template><asp:HiddenField ID="hdnPackagesAmount" runat="server" Value="<%# Container.Value %>" /><asp:TextBox ID="txtPackagesAmount" runat="server" /></Template></obougrid:GridTemplate>
      </Templates>
    </obougrid:Grid>
    <asp:ObjectDataSource ID="odsReceivedPackages" runat="server" TypeName="SupplyTrack.WEB.Forms.Pop_ServiceDetailStorage" SelectMethod="getReceivedPackages" OnSelecting="odsReceivedPackages_Selecting" />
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
    // an entry of the field is "key", "key=value" or "key|..." (the line checked, as addServiceDetail reads it)
    var hidden = stControl(hiddenId), entries = hidden.value.split(';').filter(function (e) { return e && e.split(/[=|]/)[0] != key; });
    if (value != null) [].concat(value).forEach(function (v) { entries.push(v === true ? key : v.toString().indexOf('|') >= 0 ? v : key + '=' + v); });
    hidden.value = entries.length ? entries.join(';') + ';' : '';
}
function valueChanged(id, stock, value, package) {
    var quantity = Math.min(parseFloat(value) || 0, parseFloat(stock) || 0);
    storageSet(package ? 'hdnP' : 'hdnWP', id, quantity);
}
function checkReceptionDetail(id, stock, idReception, checked, quantity) {
    storageSet('hdnCWP', id, checked ? [true, id + '|' + stock + '|' + idReception] : null);
    valueChanged(id, stock, quantity, false);
}
function checkPackage(idPackageContent, idReception, packagesAmount, idsContent, checked, quantity) {
    storageSet('hdnCP', idPackageContent, checked ? [true, idPackageContent + '|' + idReception + '|' + packagesAmount + '|' + idsContent] : null);
    valueChanged(idPackageContent, packagesAmount || quantity, quantity, true);
}
</script>
</asp:Content>
