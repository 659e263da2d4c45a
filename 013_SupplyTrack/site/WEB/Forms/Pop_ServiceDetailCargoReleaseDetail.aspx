<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_ServiceDetailCargoReleaseDetail" %>
<%@ Register TagPrefix="uc" TagName="ServiceDetailCommonControl" Src="~/WEB/UserControls/ServiceDetailCommonControl.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchLocation" Src="~/WEB/UserControls/SupplyTrackSearchLocation.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchInvoice" Src="~/WEB/UserControls/SupplyTrackSearchInvoice.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchBL" Src="~/WEB/UserControls/SupplyTrackSearchBL.ascx" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<%@ Register TagPrefix="ajax" Namespace="AjaxControlToolkit" Assembly="AjaxControlToolkit" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:UpdatePanel ID="udpErrors" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblMessage" runat="server" />
    <asp:HiddenField ID="hdnIdCargoRelease" runat="server" />
    <asp:HiddenField ID="hdnInvoiceDate" runat="server" />
    <uc:ServiceDetailCommonControl ID="common" runat="server" />
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, CargoReleaseNumber %>" /> <asp:TextBox ID="txtCargoReleaseNumber" runat="server" />
    <asp:UpdatePanel ID="udpStorageLocation" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Location %>" /> <uc:SupplyTrackSearchLocation ID="slLocation" runat="server" OnValidated="slLocation_Validated" />
    <asp:UpdatePanel ID="udpInvoice" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, Invoice %>" /> <uc:SupplyTrackSearchInvoice ID="siInvoice" runat="server" OnValidated="siInvoice_Validated" />
    <asp:UpdatePanel ID="udpBL" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, BLGuide %>" /> <uc:SupplyTrackSearchBL ID="sblBL" runat="server" OnValidated="sblBL_Validated" />
    <asp:Button ID="btnSearch" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" OnClick="btnSearch_Click" />
    <asp:UpdatePanel ID="udpGrdCargoReleases" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <obougrid:Grid ID="grdCargoReleases" runat="server" AutoGenerateColumns="false" ClientSideEvents-OnClientSelect="grdCargoReleases_OnClientSelect">
      <Columns>
        <obougrid:Column Visible="false" DataField="IdCargoRelease" />
        <obougrid:Column DataField="Number" HeaderText="<%$ Resources:SupplyTrack, Number %>"><TemplateSettings TemplateId="tplCargoReleaseNumber" /></obougrid:Column>
        <obougrid:Column DataField="Date" HeaderText="<%$ Resources:SupplyTrack, Date %>" DataFormatString="{0:d}" />
        <obougrid:Column DataField="Location" HeaderText="<%$ Resources:SupplyTrack, Location %>" />
      </Columns>
      <Templates>
        <obougrid:GridTemplate ID="tplCargoReleaseNumber" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
      </Templates>
    </obougrid:Grid>
    <obougrid:Grid ID="grdCargoReleaseDetails" runat="server" AutoGenerateColumns="false" OnUpdateCommand="grdCargoReleaseDetails_UpdateCommand">
      <Columns>
        <obougrid:Column Visible="false" DataField="IdInvoiceDetail" />
        <obougrid:Column DataField="Item" HeaderText="<%$ Resources:SupplyTrack, Item %>"><TemplateSettings TemplateId="CheckTemplate" /></obougrid:Column>
        <obougrid:Column DataField="PartNumber" HeaderText="<%$ Resources:SupplyTrack, PartNumber %>" />
        <obougrid:Column DataField="PartModelDescription" HeaderText="<%$ Resources:SupplyTrack, Description %>" />
        <obougrid:Column DataField="ShippedQuantity" HeaderText="<%$ Resources:SupplyTrack, ShippedQuantity %>" DataFormatString="{0:0.####}" />
      </Columns>
      <Templates>
        <obougrid:GridTemplate ID="CheckTemplate" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
      </Templates>
    </obougrid:Grid>
    <asp:UpdatePanel ID="udpApply" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Button ID="btnAddAndClose" Text="<%$ Resources:SupplyTrack, AddAndClose %>" runat="server" OnClick="btnAdd_Click" />
    <asp:Button ID="btnAddAndClearFields" Text="<%$ Resources:SupplyTrack, AddAndClearFields %>" runat="server" OnClick="btnAdd_Click" />
    <ajax:ModalPopupExtender ID="ModalProgress" runat="server" />
    <asp:Panel ID="pnlPopup" runat="server" />
<script type="text/javascript">
// a release picked is the grid's selected record, and its lines are listed (the lines grid's update command with the
// release's IdCargoRelease, by the grid's callback, as Obout's grid sends it); a line clicked is the line selected
function grdCargoReleases_OnClientSelect(records) {
    document.querySelector('input[name$="grdCargoReleases"]').value = 'select|IdCargoRelease=' + encodeURIComponent(records[0].IdCargoRelease);
    obGridCall(document.querySelector('table[id$="grdCargoReleaseDetails"]').id, document.querySelector('input[name$="grdCargoReleaseDetails"]').name,
        'update|IdCargoRelease=' + encodeURIComponent(records[0].IdCargoRelease));
}
</script>
</asp:Content>
