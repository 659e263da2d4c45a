<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_ServiceDetailTPSInvoice" %>
<%@ Register TagPrefix="uc" TagName="ServiceDetailCommonControl" Src="~/WEB/UserControls/ServiceDetailCommonControl.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchTPSInvoice" Src="~/WEB/UserControls/SupplyTrackSearchTPSInvoice.ascx" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:UpdatePanel ID="udpMessage" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblMessage" runat="server" />
    <uc:ServiceDetailCommonControl ID="common" runat="server" />
    <asp:UpdatePanel ID="udpInvoice" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Invoice %>" /> <uc:SupplyTrackSearchTPSInvoice ID="ssInvoice" runat="server" OnValidated="ssInvoice_Validated" />
    <asp:UpdatePanel ID="udpInvoices" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <obougrid:Grid ID="grdRelatedTPSInvoice" runat="server" AutoGenerateColumns="false" OnUpdateCommand="grdRelatedTPSInvoice_update" OnDeleteCommand="grdRelatedTPSInvoice_delete">
      <Columns>
        <obougrid:Column DataField="IdTPSInvoice" Visible="false" />
        <obougrid:Column DataField="NumeroFactura" HeaderText="<%$ Resources:SupplyTrack, Bill %>" />
        <obougrid:Column DataField="FechaFactura" HeaderText="<%$ Resources:SupplyTrack, Date %>" />
        <obougrid:Column DataField="ProveedorNombre" HeaderText="<%$ Resources:SupplyTrack, Vendor %>" />
        <obougrid:Column DataField="ValorServicios" HeaderText="<%$ Resources:SupplyTrack, ServicesValue %>" />
      </Columns>
      <Templates>
        <obougrid:GridTemplate ID="tplInvoiceNumber" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="tmpToRelateSupplier" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="tmpDeleteService" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
      </Templates>
    </obougrid:Grid>
    <asp:HiddenField ID="hdnTPSInvoices" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, TPSInvoicesCount %>" /> <asp:TextBox ID="txtTPSInvoicesCount" runat="server" />
    <asp:HiddenField ID="hdnTPSInvoicesCount" runat="server" />
    <asp:CustomValidator ID="cusTPSInvoicesCount" runat="server" Text="*" />
    <asp:UpdatePanel ID="udpApply" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Button ID="btnAddAndClose" Text="<%$ Resources:SupplyTrack, AddAndClose %>" runat="server" OnClick="btnAdd_Click" />
    <asp:Button ID="btnAddAndClearFields" Text="<%$ Resources:SupplyTrack, AddAndClearFields %>" runat="server" OnClick="btnAdd_Click" />
    <asp:Button ID="btnTPSNationality" Text="<%$ Resources:SupplyTrack, TPSNationality %>" runat="server" OnClick="btnTPSNationality_Click" />
<script type="text/javascript">
function adjustNationality(value) {
    var national = stControl('rdbNational'), international = stControl('rdbInternational');
    national.checked = value == 2;
    international.checked = value == 3;
    national.disabled = international.disabled = value != 1;
}
</script>
</asp:Content>
