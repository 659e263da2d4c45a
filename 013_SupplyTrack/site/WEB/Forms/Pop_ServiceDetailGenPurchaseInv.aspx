<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_ServiceDetailGenPurchaseInv" %>
<%@ Register TagPrefix="uc" TagName="ServiceDetailCommonControl" Src="~/WEB/UserControls/ServiceDetailCommonControl.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchInvoice" Src="~/WEB/UserControls/SupplyTrackSearchInvoice.ascx" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:UpdatePanel ID="udpMessage" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblMessage" runat="server" />
    <uc:ServiceDetailCommonControl ID="common" runat="server" />
    <asp:UpdatePanel ID="udpInvoice" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Invoice %>" /> <uc:SupplyTrackSearchInvoice ID="ssInvoice" runat="server" OnValidated="ssInvoice_Validated" />
    <asp:UpdatePanel ID="udpInvoices" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <obougrid:Grid ID="grdPIToRelate" runat="server" AutoGenerateColumns="false" OnUpdateCommand="grdPIToRelate_update" OnDeleteCommand="grdPIToRelate_delete" ClientSideEvents-OnClientCallbackError="grdPIToRelate_OnCallbackError">
      <Columns>
        <obougrid:Column Visible="false" DataField="IdFactura"><TemplateSettings TemplateId="tmpDeleteInvoice" /></obougrid:Column>
        <obougrid:Column DataField="NumeroFactura" HeaderText="<%$ Resources:SupplyTrack, InvoiceNumber %>"><TemplateSettings TemplateId="tplInvoiceNumber" /></obougrid:Column>
        <obougrid:Column DataField="FechaFactura" HeaderText="<%$ Resources:SupplyTrack, InvoiceDate %>" DataFormatString="{0:d}" />
        <obougrid:Column DataField="DProveedor" HeaderText="<%$ Resources:SupplyTrack, Supplier %>" />
        <obougrid:Column DataField="Total" HeaderText="<%$ Resources:SupplyTrack, Total %>" DataFormatString="{0:0.00}" />
      </Columns>
      <Templates>
        <obougrid:GridTemplate ID="tplInvoiceNumber" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="tmpDeleteInvoice" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
      </Templates>
    </obougrid:Grid>
    <asp:HiddenField ID="hdnPurchaseInvoices" runat="server" />
    <asp:HiddenField ID="hdnPurchaseInvoicesCount" runat="server" />
<script type="text/javascript">
// the grid's answer to an invoice added or deleted: "lst&=" and the invoices left, which the page keeps
function grdPIToRelate_OnCallbackError(message) {
    if (message.indexOf('lst&=') != 0) { alert(message); return; }
    document.getElementById('<%= hdnPurchaseInvoices.ClientID %>').value = message.substring(5);
    document.getElementById('<%= hdnPurchaseInvoicesCount.ClientID %>').value = JSON.parse(message.substring(5)).length;
}
</script>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, PurchaseInvoicesCount %>" /> <asp:TextBox ID="txtPurchaseInvoicesCount" runat="server" />
    <asp:CustomValidator ID="cusPurchaseInvoicesCount" runat="server" Text="*" />
    <asp:UpdatePanel ID="udpApply" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Button ID="btnAddAndClose" Text="<%$ Resources:SupplyTrack, AddAndClose %>" runat="server" OnClick="btnAdd_Click" />
    <asp:Button ID="btnAddAndClearFields" Text="<%$ Resources:SupplyTrack, AddAndClearFields %>" runat="server" OnClick="btnAdd_Click" />
</asp:Content>
