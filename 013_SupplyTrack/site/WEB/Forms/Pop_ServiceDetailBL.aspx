<%@ Page Language="C#" AutoEventWireup="true" MasterPageFile="~/Masters/MasterDefault.master" Inherits="SupplyTrack.WEB.Forms.Pop_ServiceDetailBL" %>
<%@ Register TagPrefix="uc" TagName="ServiceDetailCommonControl" Src="~/WEB/UserControls/ServiceDetailCommonControl.ascx" %>
<%@ Register TagPrefix="uc" TagName="SupplyTrackSearchBL" Src="~/WEB/UserControls/SupplyTrackSearchBL.ascx" %>
<%@ Register TagPrefix="obougrid" Namespace="Obout.Grid" Assembly="Obout" %>
<asp:Content ID="Content1" ContentPlaceHolderID="ContentPlaceHolder1" runat="server">
    <asp:ScriptManager ID="ScriptManager1" runat="server" />
    <asp:UpdatePanel ID="udpMessage" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Label ID="lblMessage" runat="server" />
    <asp:UpdatePanel ID="udpService" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <uc:ServiceDetailCommonControl ID="common" runat="server" />
    <asp:UpdatePanel ID="udpBL" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:HiddenField ID="hdnIdDocumentoTransporte" runat="server" />
    BL <uc:SupplyTrackSearchBL ID="ssBL" runat="server" OnCleared="ssBL_Cleared" OnValidated="ssBL_Validated" />
    <asp:Image ID="imgDocumentRelatedToAnotherInvoice" runat="server" />
    <asp:CompareValidator ID="cvBL" runat="server" ControlToValidate="ssBL" Operator="GreaterThan" Type="Integer" ValueToCompare="0" Text="*" />
    <table id="tblBLsToRelate" runat="server"><tr><td></td></tr></table>
    <obougrid:Grid ID="grdBLsToRelate" runat="server" AutoGenerateColumns="false" OnUpdateCommand="grdBLsToRelate_update" OnDeleteCommand="grdBLsToRelate_delete" ClientSideEvents-OnClientCallbackError="grdBLsToRelate_OnCallbackError">
      <Columns>
        <obougrid:Column DataField="IdDocumentoTransporte" Visible="false" />
        <obougrid:Column DataField="Guia1" HeaderText="<%$ Resources:SupplyTrack, BLNumber %>"><TemplateSettings TemplateId="tplBLNumber" /></obougrid:Column>
        <obougrid:Column DataField="FechaSalida" HeaderText="<%$ Resources:SupplyTrack, DepartureDate %>" DataFormatString="{0:d}" />
      </Columns>
      <Templates>
        <obougrid:GridTemplate ID="tplBLNumber" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
        <obougrid:GridTemplate ID="tmpDeleteBL" runat="server"><Template><%# Container.Value %></Template></obougrid:GridTemplate>
      </Templates>
    </obougrid:Grid>
    <asp:HiddenField ID="hdnBLsToRelate" runat="server" />
<script type="text/javascript">
// the grid's answer to a BL added or deleted: "lst&=" and the BLs left, which the page keeps
function grdBLsToRelate_OnCallbackError(message) {
    if (message.indexOf('lst&=') != 0) { alert(message); return; }
    document.getElementById('<%= hdnBLsToRelate.ClientID %>').value = message.substring(5);
}
</script>
    <asp:UpdatePanel ID="udpApply" runat="server"><ContentTemplate></ContentTemplate></asp:UpdatePanel>
    <asp:Button ID="btnAddAndClose" Text="<%$ Resources:SupplyTrack, AddAndClose %>" runat="server" OnClick="btnAdd_Click" />
    <asp:Button ID="btnAddAndClearFields" Text="<%$ Resources:SupplyTrack, AddAndClearFields %>" runat="server" OnClick="btnAdd_Click" />
</asp:Content>
