<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_ServiceDetailCargoRelease" %>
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
    <asp:Literal runat="server" Text="<%$ Resources:SupplyTrack, BLNumber %>" /> <uc:SupplyTrackSearchBL ID="sblBL" runat="server" OnValidated="sblBL_Validated" />
    <asp:Button ID="btnSearch" Text="<%$ Resources:SupplyTrack, Search %>" runat="server" OnClick="btnSearch_Click" />
    <asp:UpdatePanel ID="udpGrdCargoReleases" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <obougrid:Grid ID="grdCargoReleases" runat="server" AutoGenerateColumns="false" ClientSideEvents-OnClientSelect="grdCargoReleases_OnClientSelect">
      <Columns>
        <obougrid:Column Visible="false" DataField="IdCargoRelease" />
        <obougrid:Column DataField="Number" HeaderText="<%$ Resources:SupplyTrack, Number %>" />
        <obougrid:Column DataField="Date" HeaderText="<%$ Resources:SupplyTrack, Date %>" DataFormatString="{0:d}" />
        <obougrid:Column DataField="Location" HeaderText="<%$ Resources:SupplyTrack, Location %>" />
      </Columns>
    </obougrid:Grid>
    <obougrid:Grid ID="grdSelectedCargoReleases" runat="server" AutoGenerateColumns="false" OnUpdateCommand="grdSelectedCargoReleases_UpdateCommand">
      <Columns>
        <obougrid:Column Visible="false" DataField="IdCargoRelease"><TemplateSettings TemplateId="deleteSelectedCargoRelease" /></obougrid:Column>
        <obougrid:Column DataField="Number" HeaderText="<%$ Resources:SupplyTrack, Number %>"><TemplateSettings TemplateId="tplCargoReleaseNumber" /></obougrid:Column>
        <obougrid:Column DataField="Date" HeaderText="<%$ Resources:SupplyTrack, Date %>" DataFormatString="{0:d}" />
        <obougrid:Column DataField="Location" HeaderText="<%$ Resources:SupplyTrack, Location %>" />
      </Columns>
      <Templates>
        <obougrid:GridTemplate ID="tplCargoReleaseNumber" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="deleteSelectedCargoRelease" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
      </Templates>
    </obougrid:Grid>
    <asp:HiddenField ID="hdnSelectedCargoReleases" runat="server" />
    <asp:UpdatePanel ID="udpApply" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Button ID="btnAddAndClose" Text="<%$ Resources:SupplyTrack, AddAndClose %>" runat="server" OnClick="btnAdd_Click" />
    <asp:Button ID="btnAddAndClearFields" Text="<%$ Resources:SupplyTrack, AddAndClearFields %>" runat="server" OnClick="btnAdd_Click" />
    <ajax:ModalPopupExtender ID="ModalProgress" runat="server" />
    <asp:Panel ID="pnlPopup" runat="server" />
<script type="text/javascript">
// a release picked joins the selected ones (hdnSelectedCargoReleases, their ids by commas), which the selected grid's update
// command lists, as Obout's grid sends it
function grdCargoReleases_OnClientSelect(records) {
    var hidden = stControl('hdnSelectedCargoReleases'), ids = hidden.value.split(',').filter(function (id) { return id && id != '-1'; });
    if (ids.indexOf(String(records[0].IdCargoRelease)) < 0) ids.push(records[0].IdCargoRelease);
    hidden.value = ids.join(',');
    document.querySelector('input[name$="grdSelectedCargoReleases"]').value = 'update|Selected=' + encodeURIComponent(hidden.value);
    document.forms[0].submit();
}
</script>
</asp:Content>
