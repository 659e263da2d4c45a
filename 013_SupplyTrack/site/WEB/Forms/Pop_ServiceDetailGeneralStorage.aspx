<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_ServiceDetailGeneralStorage" %>
<%@ Register TagPrefix="uc" TagName="ServiceDetailCommonControl" Src="~/WEB/UserControls/ServiceDetailCommonControl.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchLocation" Src="~/WEB/UserControls/SupplyTrackSearchLocation.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchWMSReception" Src="~/WEB/UserControls/SupplyTrackSearchWMSReception.ascx" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:UpdatePanel ID="udpMessage" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblMessage" runat="server" />
    <uc:ServiceDetailCommonControl ID="common" runat="server" />
    <asp:UpdatePanel ID="udpStorageLocation" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, StorageLocation %>" /> <uc:SupplyTrackSearchLocation ID="slStorageLocation" runat="server" OnCleared="slStorageLocation_Cleared" OnValidated="slStorageLocation_Validated" />
    <asp:UpdatePanel ID="udpWMSReception" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Reception %>" /> <uc:SupplyTrackSearchWMSReception ID="swrReception" runat="server" OnValidated="swrReception_Validated" />
    <asp:UpdatePanel ID="udpReceptions" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <obougrid:Grid ID="grdWHRToRelate" runat="server" AutoGenerateColumns="false" OnUpdateCommand="grdWHRToRelate_update" OnDeleteCommand="grdWHRToRelate_delete" ClientSideEvents-OnClientCallbackError="grdWHRToRelate_OnCallbackError">
      <Columns>
        <obougrid:Column Visible="false" DataField="IdReception"><TemplateSettings TemplateId="tmpDeleteInvoiceDetail" /></obougrid:Column>
        <obougrid:Column DataField="Number" HeaderText="<%$ Resources:SupplyTrack, Number %>"><TemplateSettings TemplateId="tplReceptionNumber" /></obougrid:Column>
        <obougrid:Column DataField="Date" HeaderText="<%$ Resources:SupplyTrack, Date %>" DataFormatString="{0:d}" />
      </Columns>
      <Templates>
        <obougrid:GridTemplate ID="tplReceptionNumber" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="tmpDeleteInvoiceDetail" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
      </Templates>
    </obougrid:Grid>
    <asp:HiddenField ID="hdnReceptions" runat="server" />
    <asp:HiddenField ID="hdnReceptionsCount" runat="server" />
<script type="text/javascript">
// the grid's answer to a reception added or deleted: "lst&=" and the receptions left, which the page keeps
function grdWHRToRelate_OnCallbackError(message) {
    if (message.indexOf('lst&=') != 0) { alert(message); return; }
    document.getElementById('<%= hdnReceptions.ClientID %>').value = message.substring(5);
    document.getElementById('<%= hdnReceptionsCount.ClientID %>').value = JSON.parse(message.substring(5)).length;
}
</script>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, ReceptionsCount %>" /> <asp:TextBox ID="txtReceptionsCount" runat="server" />
    <asp:CustomValidator ID="cusReceptionsCount" runat="server" Text="*" />
    <asp:UpdatePanel ID="udpApply" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Button ID="btnAddAndClose" Text="<%$ Resources:SupplyTrack, AddAndClose %>" runat="server" OnClick="btnAdd_Click" />
    <asp:Button ID="btnAddAndClearFields" Text="<%$ Resources:SupplyTrack, AddAndClearFields %>" runat="server" OnClick="btnAdd_Click" />
</asp:Content>
