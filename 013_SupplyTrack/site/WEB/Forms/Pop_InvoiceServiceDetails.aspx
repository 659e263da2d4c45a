<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_InvoiceServiceDetails" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<%@ Register TagPrefix="dramcomb" Namespace="DrameTec.Combobox" Assembly="DrameTec" %>
<%@ Register TagPrefix="dramwind" Namespace="DrameTec.Window" Assembly="DrameTec" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="sm" runat="server" />
    <input type="button" id="btnClose" value="<%$ Resources:SupplyTrack, Close %>" runat="server" />
    <asp:Label ID="lblMessage" runat="server" />
    <obougrid:Grid ID="grdServiceItems" runat="server" AutoGenerateColumns="false" OnUpdateCommand="grdServiceItems_update" OnDeleteCommand="grdServiceItems_delete" OnRowDataBound="grdServiceItems_OnRowDataBound">
      <Columns>
        <obougrid:Column DataField="IdInvoiceServiceDetail" Visible="false" />
        <obougrid:Column DataField="Item" HeaderText="<%$ Resources:SupplyTrack, Item %>" />
        <obougrid:Column DataField="Quantity" HeaderText="<%$ Resources:SupplyTrack, Quantity %>" />
        <obougrid:Column DataField="UnitaryPrice" HeaderText="<%$ Resources:SupplyTrack, UnitaryPrice %>" />
        <obougrid:Column DataField="Amount" HeaderText="<%$ Resources:SupplyTrack, Amount %>" />
        <obougrid:Column DataField="Tax" HeaderText="<%$ Resources:SupplyTrack, Tax %>"><TemplateSettings TemplateId="tmpTaxes" /></obougrid:Column>
        <obougrid:Column DataField="Total" HeaderText="<%$ Resources:SupplyTrack, Total %>" />
        <obougrid:Column DataField="Comments" HeaderText="<%$ Resources:SupplyTrack, Comments %>" />
        <obougrid:Column HeaderText="<%$ Resources:SupplyTrack, ContractDescription %>" DataField="ContractDescription"><TemplateSettings TemplateId="tmpContract" /></obougrid:Column>
      </Columns>
      <Templates>
        <%-- the line's taxes: its id in hdnIdInvoiceServiceDetail, then Editar impuestos (btnEditTaxes_Click: fillTaxes) --%>
        <obougrid:GridTemplate ID="tmpTaxes" runat="server"><Template><%# Container.Value %> <input type="button" value="<%# GetGlobalResourceObject("SupplyTrack", "EditTaxes") %>" onclick="document.getElementById('<%# hdnIdInvoiceServiceDetail.ClientID %>').value='<%# Eval("IdInvoiceServiceDetail") %>';document.getElementById('<%# btnEditTaxes.ClientID %>').click();" /></Template></obougrid:GridTemplate>
        <%-- the line's contract: lnkContract, which grdServiceItems_OnRowDataBound has open the contract (OpenContract) --%>
        <obougrid:GridTemplate ID="tmpContract" runat="server"><Template><input type="button" id="lnkContract" runat="server" value='<%# Container.Value %>' /></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="tmpDeleteService" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="tmpComment" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
      </Templates>
    </obougrid:Grid>
    <dramcomb:Combobox ID="cmbMethodType" runat="server" />
<script type="text/javascript">
// the method picked (LoadCombo's options) opens its service-line popup for the invoice; the popups call Update() when they store a line
var serviceDetailPopups = { '1': 'Pop_ServiceDetailManually.aspx', '3': 'Pop_ServiceDetailTPSInvoice.aspx', '4': 'Pop_ServiceDetailBLDetail.aspx',
    '5': 'Pop_ServiceDetailBL.aspx', '6': 'Pop_ServiceDetailPedimentoDetail.aspx', '7': 'Pop_ServiceDetailPedimento.aspx',
    '8': 'Pop_ServiceDetailGenPurchaseInv.aspx', '9': 'Pop_ServiceDetailPurchaseInvDet.aspx', '10': 'Pop_ServiceDetailGeneralStorage.aspx',
    '11': 'Pop_ServiceDetailStorage.aspx', '12': 'Pop_ServiceDetailCargoRelease.aspx', '13': 'Pop_ServiceDetailCargoReleaseDetail.aspx' };
document.getElementById('<%= cmbMethodType.ClientID %>').onchange = function () {
    var page = serviceDetailPopups[this.value], sale = new URLSearchParams(location.search).get('Sale');
    if (!page) return;
    window.open(page + '?IdInvoice=' + document.getElementById('<%= hdnIdInvoice.ClientID %>').value + (sale != null ? '&Sale=' + encodeURIComponent(sale) : ''),
        null, 'width=800,height=600,location=no,menubar=no,status=yes,toolbar=no,scrollbars=yes,resizable=yes');
};
function Update() { location.href = location.href; }
</script>
    <asp:HiddenField ID="hdnIdInvoice" runat="server" />
    <asp:HiddenField ID="hdnIdLocationSupplier" runat="server" />
    <asp:HiddenField ID="hdnIdLocationCustomer" runat="server" />
    <asp:HiddenField ID="hdnInvoiceDate" runat="server" />
    <asp:HiddenField ID="hdnIdSupplier" runat="server" />
    <asp:HiddenField ID="hdnIdCustomer" runat="server" />
    <asp:UpdatePanel ID="udpEditTaxes" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Button ID="btnEditTaxes" Text="<%$ Resources:SupplyTrack, EditTaxes %>" runat="server" OnClick="btnEditTaxes_Click" />
    <asp:DropDownList ID="ddl" runat="server" />
    <dramwind:Window ID="wdwTaxes" runat="server" />
    <asp:UpdatePanel ID="udpTaxes" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <obougrid:Grid ID="grdTaxes" runat="server" AutoGenerateColumns="false" OnUpdateCommand="grdTaxes_update" OnDeleteCommand="grdTaxes_delete">
      <Columns>
        <obougrid:Column DataField="IdTax" Visible="false" />
        <obougrid:Column DataField="Name" HeaderText="<%$ Resources:SupplyTrack, Name %>" />
        <obougrid:Column DataField="Rate" HeaderText="<%$ Resources:SupplyTrack, Rate %>" />
        <obougrid:Column DataField="TaxOverTax" HeaderText="<%$ Resources:SupplyTrack, TaxOverTax %>" />
      </Columns>
      <Templates>
        <obougrid:GridTemplate ID="EditTaxOverTaxNormalView" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="EditTaxOverTaxEditView" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="editBtnTemplate" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="updateBtnTemplate" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
      </Templates>
    </obougrid:Grid>
    <asp:HiddenField ID="hdnIdInvoiceServiceDetail" runat="server" />
    <input type="button" id="btnCloseTaxes" value="<%$ Resources:SupplyTrack, CloseTaxes %>" runat="server" />
</asp:Content>
