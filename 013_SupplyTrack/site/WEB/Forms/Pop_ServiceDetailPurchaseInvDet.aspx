<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_ServiceDetailPurchaseInvDet" %>
<%@ Register TagPrefix="uc" TagName="ServiceDetailCommonControl" Src="~/WEB/UserControls/ServiceDetailCommonControl.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchInvoice" Src="~/WEB/UserControls/SupplyTrackSearchInvoice.ascx" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:UpdatePanel ID="udpMessage" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblMessage" runat="server" />
    <uc:ServiceDetailCommonControl ID="common" runat="server" />
    <asp:UpdatePanel ID="udpInvoice" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Invoice %>" /> <uc:SupplyTrackSearchInvoice ID="ssInvoice" runat="server" OnCleared="ssInvoice_Cleared" OnValidated="ssInvoice_Validated" />
    <asp:Image ID="imgDocumentRelatedToAnotherInvoice" runat="server" />
    <asp:UpdatePanel ID="udpInvoices" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <obougrid:Grid ID="grdPIParts" runat="server" AutoGenerateColumns="false" OnUpdateCommand="grdPIParts_update" OnDeleteCommand="grdPIParts_delete" ClientSideEvents-OnClientCallbackError="grdPIParts_OnCallbackError">
      <Columns>
        <obougrid:Column Visible="false" DataField="IdDetalleFactura"><TemplateSettings TemplateId="tmpDeleteInvoiceDetail" /></obougrid:Column>
        <obougrid:Column DataField="Item" HeaderText="<%$ Resources:SupplyTrack, Item %>" />
        <obougrid:Column DataField="NumeroParteCompania" HeaderText="<%$ Resources:SupplyTrack, PartNumber %>" />
        <obougrid:Column DataField="Descripcion" HeaderText="<%$ Resources:SupplyTrack, Description %>" />
        <obougrid:Column DataField="CantidadUMC" HeaderText="<%$ Resources:SupplyTrack, Quantity %>" DataFormatString="{0:0.####}" />
        <obougrid:Column DataField="UMC" HeaderText="<%$ Resources:SupplyTrack, UMC %>" />
        <obougrid:Column DataField="PrecioUnitario" HeaderText="<%$ Resources:SupplyTrack, UnitPrice %>" DataFormatString="{0:0.00##}" />
        <obougrid:Column DataField="Total" HeaderText="<%$ Resources:SupplyTrack, Total %>" DataFormatString="{0:0.00}" />
      </Columns>
      <Templates>
        <obougrid:GridTemplate ID="tmpDeleteInvoiceDetail" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
      </Templates>
    </obougrid:Grid>
    <asp:HiddenField ID="hdnPurchaseInvoices" runat="server" />
    <asp:HiddenField ID="hdnPurchaseInvoicesCount" runat="server" />
<script type="text/javascript">
// the grid's answer to a line deleted: "lst&=" and the invoice's lines left, which the page keeps
function grdPIParts_OnCallbackError(message) {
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
